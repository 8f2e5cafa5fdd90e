/*
 * The images editor takes its language from the context controller, and binds to a parent object
 * only when given exactly one identifier. A null, empty or multi-id array returns false and leaves
 * the view unchanged.
 */
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Interfaces.SubViews;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.EwImages {
    public partial class EwImagesEditorSubViewControl : ISelectedContextSubViewControl {
        void ISelectedContextSubViewControl.InitView(ILangContextController langContextController) {
            Lang = langContextController.Lang;
        }

        bool ISelectedContextSubViewControl.SetViewContext(string[] subViewEwObjIdArray) {
            if(subViewEwObjIdArray != null && subViewEwObjIdArray.Length == 1) {
                SetViewParentObject(new EwObjectIdentifier(subViewEwObjIdArray[0]));
                return true;
            }

            return false;
        }
    }
}
