/*
 * Field editor reported under the edit type name EasyWeb.Tags, with no parameters.
 */
namespace EasyWeb.Client.Hyper
{
    using System;
    using Hyperion.Schema;


    public class EditTags : FieldEditBase
    {
        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "EasyWeb.Tags";
        }
    }
}
