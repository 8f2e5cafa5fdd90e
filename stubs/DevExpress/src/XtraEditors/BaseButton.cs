// Stand-in for the DevExpress WinForms suite: BaseButton, the base class of the suite's push buttons (SimpleButton).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class BaseButton : Button
    {
        DevExpress.XtraEditors.Controls.BorderStyles _ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

        /// <summary>The frame of the button: Flat, HotFlat and UltraFlat draw it flat, the others as a push button.</summary>
        [System.ComponentModel.DefaultValue(DevExpress.XtraEditors.Controls.BorderStyles.Default)]
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle
        {
            get { return _ButtonStyle; }
            set
            {
                _ButtonStyle = value;
                FlatStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.Flat || value == DevExpress.XtraEditors.Controls.BorderStyles.HotFlat
                    || value == DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>A Windows Forms button raises no double-click: this one raises MouseDoubleClick on the second press of one.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Clicks == 2) OnMouseDoubleClick(e);
        }
    }
}
