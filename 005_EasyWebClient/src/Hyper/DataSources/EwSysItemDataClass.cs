/*
 * Hyperion data class whose only setup is a localized display name, read from the client's string
 * resources.
 */
using Hyperion;
using Hyperion.DataQx.Schema;
using Hyperion.Schema;
using Zenrilin;


namespace EasyWeb.Client.Hyper.DataSources
{
    [HyperDataClass()]
    public sealed class EwSysItemDataClass : QxDataClass
    {
        public EwSysItemDataClass()
        {
            this.DisplayName = global::EasyWeb.Client.Properties.Resources.EwSysItemDataClass_EwSysItemDataClass_DisplayName;
        }

    }
}
