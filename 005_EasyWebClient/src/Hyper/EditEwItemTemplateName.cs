/*
 * Field editor of type EasyWeb.ItemTemplateName; setting Folders also copies the value into the
 * edit parameters under the Folders key.
 */
namespace EasyWeb.Client.Hyper
{
    using Hyperion.Schema;
    using System;
    using System.ComponentModel;


    public class EditEwItemTemplateName : FieldEditBase
    {
        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "EasyWeb.ItemTemplateName";
        }


        private string _Folders;

        [Category( "EasyWeb" )]
        public string Folders
        {
            get
            {
                return _Folders;
            }
            set
            {
                _Folders = value;
                SetEditParam( "Folders", _Folders );
            }
        }
    }
}
