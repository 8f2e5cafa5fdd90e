/*
 * Field editor of type EasyWeb.OnlinePaymentsProvider whose Nullable setting is written straight
 * into Params under the Nullable key.
 */
namespace EasyWeb.Client.Hyper
{
    using System;
    using System.ComponentModel;
    using Hyperion.Schema;


    public class EditOnlinePaymentsProvider : FieldEditBase
    {
        private bool _Nullable;

        [Category( "Behaviour" )]
        public bool Nullable
        {
            get
            {
                return _Nullable;
            }

            set
            {
                _Nullable = value;
                Params[ "Nullable" ] = _Nullable;
            }
        }


        protected override object GetEditTypeNameOrDirectImpl()
        {
            return "EasyWeb.OnlinePaymentsProvider";
        }
    }
}
