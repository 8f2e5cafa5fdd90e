/*
 * Multi-line text editor of type Basic.Memo whose EditHeight and UrlClickable settings are copied
 * into the edit parameters on every set.
 */
namespace EasyWeb.Client.Hyper
{
    using Hyperion.Schema;
    using System;
    using System.ComponentModel;


    public class EditMemoText : FieldEditBase
    {
        /// <summary>
        /// Defaults go through the setters, so both parameters exist from construction: height 100,
        /// links not clickable.
        /// </summary>
        public EditMemoText()
        {
            EditHeight = 100;
            UrlClickable = false;
        }


        protected override Object GetEditTypeNameOrDirectImpl()
        {
            return "Basic.Memo";
        }


        private int _EditHeight;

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


        private bool _UrlClickable;

        [Category( "Behaviour" )]
        public bool UrlClickable
        {
            get { return _UrlClickable; }
            set
            {
                _UrlClickable = value;
                SetEditParam( "UrlClickable", _UrlClickable );
            }
        }
    }
}
