// Stand-in for the DevExpress WinForms suite: IStyleController, what an editor takes its shared style from.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A source of shared appearance; ApplyTo gives a control the colours and font in use.</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }

        AppearanceObject AppearanceFocused { get; }

        UserLookAndFeel LookAndFeel { get; }

        BorderStyles BorderStyle { get; }

        void ApplyTo(Control control);
    }
}
