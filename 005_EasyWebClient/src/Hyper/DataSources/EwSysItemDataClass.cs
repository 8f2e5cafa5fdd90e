using DevExpress.Xpf.Grid.LookUp;
using Hyperion;
using Hyperion.DataQx.Schema;
using Hyperion.EM.CentaurClient.RegisterClient.DataClasses;
using Hyperion.Schema;
using Qx.Controller.ClientTypes;
using Qx.DataClient;
using Zenrilin;
using Zenrilin.DevExpressSchema.Grid;
using Qx.Elements;
using Hyperion.DataQx.Schema.Grid;
using Zenrilin.Generic;
using Qx.DataFilter;
using Hyperion.DataQx.Schema.FormFilter;
using Qx.Query;
using Hyperion.UserInterface;
using DevExpress.Xpf.Grid;
using Hyperion.Core.WinCross;
using Zenrilin.FilterMeta;
using Zenrilin.FilterMeta.Generic;
using Zenrilin.DevExpressSchema;


namespace EasyWeb.Client.Hyper.DataSources
{
    /// <summary>
    /// Item data class with only a display name; no detail form type is set.
    /// </summary>
    [HyperDataClass()]
    public sealed class EwSysItemDataClass : QxDataClass
    {
        public EwSysItemDataClass()
        {
            this.DisplayName = global::EasyWeb.Client.Properties.Resources.EwSysItemDataClass_EwSysItemDataClass_DisplayName;
        }

    }
}
