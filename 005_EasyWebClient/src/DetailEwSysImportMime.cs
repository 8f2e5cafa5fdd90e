/*
 * Registers a detail editor form for EwSysImportMime records keyed by Id; its designer part binds
 * the extension, MIME, name and direct-download editors to one data record.
 */
using System.Windows.Forms;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;
using Centaur.Client.Qx;
using EasyWeb.Client.Icons;

namespace EasyWeb.Client
{
  [DetailEditor("ew_system:EwSysImportMime", typeof(Properties.Resources), "EwSysImportMime_DetailEwSysImportMime_DisplayName", "Id")]
  [PluginActionIcon("icon_mime", typeof(ResourceIcons))]
  [PluginForm(Singleton = true)]
  public partial class DetailEwSysImportMime : DetailEditorFormValidation
    {

    public DetailEwSysImportMime()
      {
      InitializeComponent();
      }

    #region DetailDelete

    public static void DetailDelete(DetailEditorInfo aEditorInfo, Zenrilin.NamedParams aFields)
      {
      // Deletes through the module directly, passing the editor's key fields with aFields, so no
      // form instance is needed.
      QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwSysImportMime", aFields, aEditorInfo.KeyFields, null);
      }

    #endregion
    }
  }
