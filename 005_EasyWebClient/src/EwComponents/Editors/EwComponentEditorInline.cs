/*
 * Edits only the Float value of an EwComponentData, copying it between the data and the float
 * editor on load and save.
 */
using EasyWeb.Interfaces.EwComponents;

namespace EasyWeb.Client.EwComponents.Editors
{
  public partial class EwComponentEditorInline : Zenrilin.Windows.Forms.RefsUserControl, IEwComponentEditorControl
  {
    public EwComponentEditorInline()
    {
      InitializeComponent();
    }

    public void LoadFromData(EwComponentData aData)
    {
      // The float editor holds the value until SaveToData copies it back.
      editFloat.Float = aData.Float;
    }

    public void SaveToData(EwComponentData aData)
    {
      aData.Float = editFloat.Float;
    }

    public event DataChangedHandler OnDataChanged;
    protected void DoDataChanged()
    {
      if (OnDataChanged != null)
        OnDataChanged(this);
    }
  }
}
