/*
 * Value kinds a component parameter can take, numbered from one, so a default zero matches no
 * member.
 */
using System;
using DevExpress.XtraEditors;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    #region Common

    public enum EwComponentParamType
    {
        String = 1,
        Integer = 2,
        Decimal = 3,
        Double = 4,
        Boolean = 5,
        DateTime = 6,
        Enum = 7,
    }

    #endregion
}
