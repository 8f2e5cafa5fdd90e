using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Tortadex.SharedItems {
  public partial class SharedResources {

    #region Methods

    /// <summary>
    /// Gives the DevExpress editors and buttons of the container that have no style controller the
    /// shared ones: check boxes StyleControllerCheckBoxes, buttons StyleControllerButtons, other
    /// editors StyleControllerEdits. With aRecurse the controls inside child controls are styled
    /// too. A null container is ignored.
    /// </summary>
    public static void SetDefaultStyle(Control aControlContainer, bool aRecurse) {
      if (aControlContainer == null) return;
      foreach (Control control in aControlContainer.Controls) {
        if (control is CheckEdit) {
          var edit = (CheckEdit)control;
          if (edit.StyleController == null) edit.StyleController = Instance.StyleControllerCheckBoxes;
        } else if (control is TextEdit) {
          var edit = (TextEdit)control;
          if (edit.StyleController == null) edit.StyleController = Instance.StyleControllerEdits;
        } else if (control is SimpleButton) {
          var button = (SimpleButton)control;
          if (button.StyleController == null) button.StyleController = Instance.StyleControllerButtons;
        }
        if (aRecurse && control.HasChildren) SetDefaultStyle(control, true);
      }
    }

    #endregion Methods
  }
}
