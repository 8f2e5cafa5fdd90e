// Stand-in for the DevExpress WinForms suite: StyleController, shared appearance settings that editors and buttons take over.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Controls whose StyleController is set take its Appearance: the back colour, fore colour and
    /// font whose Options.Use... flag is on.
    /// </summary>
    [ToolboxItem(true)]
    public class StyleController : Component, ISupportInitialize, IStyleController
    {
        readonly AppearanceObject _Appearance = new AppearanceObject();
        readonly AppearanceObject _AppearanceDisabled = new AppearanceObject();
        readonly AppearanceObject _AppearanceFocused = new AppearanceObject();
        readonly AppearanceObject _AppearanceReadOnly = new AppearanceObject();
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();

        public StyleController()
        {
        }

        public StyleController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public AppearanceObject AppearanceDisabled
        {
            get { return _AppearanceDisabled; }
        }

        public AppearanceObject AppearanceFocused
        {
            get { return _AppearanceFocused; }
        }

        public AppearanceObject AppearanceReadOnly
        {
            get { return _AppearanceReadOnly; }
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        [DefaultValue(BorderStyles.Default)]
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Border style of the editors' buttons (kept only).</summary>
        [DefaultValue(BorderStyles.Default)]
        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>Frame of the editors' drop-down windows (kept only).</summary>
        [DefaultValue(PopupBorderStyles.Default)]
        public PopupBorderStyles PopupBorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Gives the control the colours and font of Appearance that are in use.</summary>
        public void ApplyTo(Control control)
        {
            if (control == null) return;
            if (_Appearance.Options.UseBackColor && !_Appearance.BackColor.IsEmpty) control.BackColor = _Appearance.BackColor;
            if (_Appearance.Options.UseForeColor && !_Appearance.ForeColor.IsEmpty) control.ForeColor = _Appearance.ForeColor;
            if (_Appearance.Options.UseFont && _Appearance.Font != null) control.Font = _Appearance.Font;
        }
    }
}
