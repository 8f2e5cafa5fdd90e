/*
 * Field editor reported under the edit type name EasyWeb.EwTemplate, with no parameters.
 */
namespace EasyWeb.Client.Hyper
{
    using Hyperion.Schema;
    using System;

    public class EditEwTemplate : FieldEditBase
    {
        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "EasyWeb.EwTemplate";
        }
    }
}
