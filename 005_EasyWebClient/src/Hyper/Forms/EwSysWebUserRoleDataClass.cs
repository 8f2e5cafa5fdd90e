using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using Hyperion;
using Hyperion.Core.WinCross;
using Hyperion.DataQx.Schema;
using Hyperion.EM.CentaurClient.RegisterClient.DataClasses;
using Hyperion.Schema;
using Qx.Controller.ClientTypes;
using Qx.DataClient;
using Zenrilin;
using Zenrilin.DevExpressSchema.Grid;
using Qx.Elements;
using Qx.ClientElements;
using Hyperion.DataQx.Schema.Grid;
using Zenrilin.Generic;
using Qx.DataFilter;
using Hyperion.DataQx.Schema.FormFilter;
using Qx.Query;
using Hyperion.UserInterface;
using Zenrilin.FilterMeta;
using Zenrilin.FilterMeta.Generic;
using Zenrilin.DevExpressSchema;


namespace EasyWeb.Client.Hyper.Forms
{
    /// <summary>
    /// Registered as a data class through the attribute; the user role lookup finds this instance
    /// by the key "ew_system:EwSysWebUserRole".
    /// </summary>
    [HyperDataClass()]
    public sealed class EwSysWebUserRoleDataClass : QxDataClass
    {
        public EwSysWebUserRoleDataClass()
        {
            this.DisplayName = global::EasyWeb.Client.Properties.Resources.EwSysWebUserRoleDataClass_EwSysWebUserRoleDataClass_DisplayName;
            // Detail form type that opens for a single role record of this class.
            this.FormDetailDataType = typeof(FormDetailEwSysWebUserRole);
        }

    }
}
