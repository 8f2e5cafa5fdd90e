// Stand-in for the DevExpress WinForms suite: PanelControl, a container panel with a frame.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A container for other controls, framed as BorderStyle says (BaseControl draws it); the
    /// Appearance colours are kept only.
    /// </summary>
    [ToolboxItem(true)]
    public class PanelControl : BaseStyleControl, ISupportInitialize
    {
        public PanelControl()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        /// <summary>Whether the panel scrolls the focused child into view (the panel does not scroll; kept only).</summary>
        [DefaultValue(true)]
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

        /// <summary>The layout of the children waits until the designer has set everything up.</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        /// <summary>The inner area, inside the frame, where docked children are laid out.</summary>
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get
            {
                System.Drawing.Rectangle r = ClientRectangle;
                int border = BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? 0 : 1;
                r.Inflate(-border, -border);
                return r;
            }
        }
    }
}
