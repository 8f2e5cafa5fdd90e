/*
 * Editor control contract: load from component data, save back into it, and raise OnDataChanged,
 * passing the control.
 */
using EasyWeb.Interfaces.EwComponents;

namespace EasyWeb.Client.EwComponents
{
    public interface IEwComponentEditorControl
    {
        void LoadFromData(EwComponentData aData);

        void SaveToData(EwComponentData aData);

        event DataChangedHandler OnDataChanged;
    }

    public delegate void DataChangedHandler(IEwComponentEditorControl aEditor);
}
