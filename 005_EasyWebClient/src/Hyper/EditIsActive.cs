/*
 * Field editor that reports the built-in edit type Basic.CheckBox.
 */
namespace EasyWeb.Client.Hyper
{
    using System;
    using Hyperion.Schema;


    public class EditIsActive : FieldEditBase
    {
        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "Basic.CheckBox";
        }
    }
}
