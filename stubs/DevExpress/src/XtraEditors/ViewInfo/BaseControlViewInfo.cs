// Stand-in for the DevExpress WinForms suite: BaseControlViewInfo and BaseStyleControlViewInfo, the computed layout of a control.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// The bounds and appearance a control was laid out with. Controls here lay themselves out
    /// with Windows Forms; the view info keeps what they computed for code that reads it.
    /// </summary>
    public class BaseControlViewInfo
    {
        readonly AppearanceObject _PaintAppearance = new AppearanceObject();

        protected BaseControlViewInfo()
        {
        }

        protected BaseControlViewInfo(Control owner)
        {
            OwnerControlCore = owner;
        }

        internal Control OwnerControlCore { get; set; }

        public Rectangle Bounds { get; set; }

        public bool IsReady { get; protected set; }

        /// <summary>Colours the control is drawn with, taken from the control.</summary>
        public AppearanceObject PaintAppearance
        {
            get
            {
                if (OwnerControlCore != null)
                {
                    _PaintAppearance.ForeColor = OwnerControlCore.ForeColor;
                    _PaintAppearance.BackColor = OwnerControlCore.BackColor;
                    _PaintAppearance.Font = OwnerControlCore.Font;
                }
                return _PaintAppearance;
            }
        }

        public virtual void CalcViewInfo(Graphics g)
        {
            if (OwnerControlCore != null) Bounds = OwnerControlCore.ClientRectangle;
            IsReady = true;
        }

        public virtual void Reset()
        {
            IsReady = false;
        }
    }

    public class BaseStyleControlViewInfo : BaseControlViewInfo
    {
        protected BaseStyleControlViewInfo()
        {
        }

        public BaseStyleControlViewInfo(Control owner)
            : base(owner)
        {
        }
    }
}
