/*
 * Integer editor of type Basic.Int whose Nullable and MinValue settings are written into Params by
 * their setters.
 */
namespace EasyWeb.Client.Hyper
{
    using Hyperion.Schema;


    public class EditPosIndex : FieldEditBase
    {
        protected override object GetEditTypeNameOrDirectImpl()
        {
            return "Basic.Int";
        }

        /// <summary>
        /// Presets the parameters to non-nullable with a minimum of 1 without touching the backing
        /// fields, which stay false and 0.
        /// </summary>
        public EditPosIndex()
        {
            SetEditParam( "Nullable", false );
            SetEditParam( "MinValue", 1 );
        }


        private bool _Nullable;

        public bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                Params[ "Nullable" ] = _Nullable;
            }
        }


        private int _MinValue;

        public int MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                Params[ "MinValue" ] = _MinValue;
            }
        }
    }
}
