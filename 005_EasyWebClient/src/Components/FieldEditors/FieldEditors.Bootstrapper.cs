/*
 * Registers each EasyWeb field editor with FieldEditorsRegister under a string key such as
 * "EasyWeb.WebUserRole", pairing that key with the control type that edits it. PluginInitialize is
 * static and holds no state, so nothing is registered until it has been called.
 */
using EasyWeb.Client.Dialogs;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.FieldEditors
{
    public class PluginFieldEditors
    {
        public static void PluginInitialize()
        {
            FieldEditorsRegister.Register("EasyWeb.Lang", typeof(FieldEditLanguage));
            FieldEditorsRegister.Register("EasyWeb.EwTemplate", typeof(FieldEditEwTemplate));
            FieldEditorsRegister.Register("EasyWeb.ItemTemplateName", typeof(FieldEditItemTemplateName));
            FieldEditorsRegister.Register("EasyWeb.LangContext", typeof(FieldEditLangContext));
            FieldEditorsRegister.Register("EasyWeb.HtmlLangContext", typeof(FieldEditHtmlLangContext));
            FieldEditorsRegister.Register("EasyWeb.TextHtml", typeof(FieldEditBasicTextHtml));
            FieldEditorsRegister.Register("EasyWeb.WebUserRole", typeof(FieldEditWebUserRole));
            FieldEditorsRegister.Register("EasyWeb.Tags", typeof(FieldEditTags));
            FieldEditorsRegister.Register("EasyWeb.OnlinePaymentsProvider", typeof(FieldEditOnlinePaymentsProvider));
            // This key maps to a control from the Edits namespace rather than the FieldEditors
            // one.
            FieldEditorsRegister.Register("EasyWeb.ProjectItemOfTypeTree", typeof(EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree));
        }
    }
}
