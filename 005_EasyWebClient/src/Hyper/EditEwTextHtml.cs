/*
 * Field editor of type EasyWeb.TextHtml whose EditHeight is copied into the edit parameters on
 * every set, starting at 100.
 */
namespace EasyWeb.Client.Hyper
{
    using Hyperion.Schema;
    using System;
    using System.ComponentModel;


    public class EditEwTextHtml : FieldEditBase
    {
        public EditEwTextHtml()
        {
            // Goes through the setter so the parameter is written too, not just the field.
            EditHeight = 100;
        }


        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "EasyWeb.TextHtml";
        }


        private int _EditHeight;

        /// <summary> HTML-редактора по умолчанию </summary>
        [Category( "Visual" )]
        public int EditHeight
        {
            get { return _EditHeight; }
            set
            {
                _EditHeight = value;
                SetEditParam( "EditHeight", _EditHeight );
            }
        }
    }
}
