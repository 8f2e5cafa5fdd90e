/*
 * Opens the registered editor for a component's type and returns whether the user accepted the
 * edit. Returns false without opening anything when the type is not registered, has no editor,
 * cannot edit through editor controls, or creates no controls, so callers cannot tell these apart
 * from a cancelled edit.
 */
using EasyWeb.Client.EwComponents.Editors;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html;

namespace EasyWeb.Client.EwComponents
{
    public static class EwComponentsHelper
    {
        public static bool ExecuteComponentEditor(EwComponentData aComponentData)
        {
            EwComponentTypeInfo cinfo = EwComponentsTypesRegister.FindComponentInfo(aComponentData.ComponentType);
            if (cinfo != null)
            {
                IEwComponentEditor editor = cinfo.Editor;
                if (editor != null)
                {
                    if (editor.CanEditByEditorControl)
                    {
                        IEwComponentEditorControl[] eds = editor.CreateComponentEditorControls(aComponentData);
                        if (eds != null && eds.Length != 0)
                        {
                            return EwComponentEditorWrapper.Execute(eds, aComponentData);
                        }
                    }
                }
            }
            return false;
        }

    }
}
