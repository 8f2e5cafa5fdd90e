/*
 * Sub-view data control initialised with its parent object id and a language context controller.
 */
using EasyWeb.Client.Components.Edits;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface IDetailEditorSubViewControl : ISubViewDataControl
    {
        void InitView(string subViewParentEwObjId, ILangContextController langContextController);
    }
}
