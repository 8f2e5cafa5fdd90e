/*
 * Edits one "EwNwsCategory" record: the designer part binds the name, description and page-style
 * editors to a typed record, and the static DetailDelete removes a record by its key fields
 * without opening the form.
 */
using Centaur;
using Centaur.Client.Qx;
using Centaur.Data;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;
using System.Windows.Forms;
using Zenrilin;
using DevExpress.XtraTab;
using EasyWeb.Client.News.Properties;

namespace EasyWeb.Client.News
{
    [DetailEditorAttribute("ew_news:EwNwsCategory", typeof(Resources), "EwNwsCategory_DetailEwNwsCategory_DisplayName", "Id")]
    [PluginForm( Singleton=true)]
    public partial class DetailEwNwsCategory : DetailEditorFormValidation
    {
        public DetailEwNwsCategory()
        {
            // Builds the bound record and its editors; must run before any data is loaded.
            InitializeComponent();
        }

        public static void DetailDelete(DetailEditorInfo aEditorInfo, NamedParams aFields)
        {
            // Uses the same record type string as the designer's record.RecordType, taking key
            // values from aFields via aEditorInfo.KeyFields.
            QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwNwsCategory", aFields, aEditorInfo.KeyFields, (Params)null);
        }
    }
}
