// Stand-in for the DevExpress WinForms suite: IPopupColorEdit, what the colour picker parts ask of the drop-down window that holds them.
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    public interface IPopupColorEdit
    {
        RepositoryItemColorEdit Properties { get; }

        UserLookAndFeel LookAndFeel { get; }

        bool IsPopupOpen { get; }

        void ClosePopup();

        Color Color { get; }

        object EditValue { get; }

        void OnColorChanged();

        ColorEditTabControlBase CreateTabControl();

        ColorListBox CreateColorListBox();
    }
}
