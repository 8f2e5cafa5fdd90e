/*
 * Extends CentaurRequestException with a second Params set, unpacked from the user_params entry of
 * the exception parameters; UserType and UserRetCode are read from this set.
 */
using System;
using Centaur.Data;

namespace Centaur.Client
{
    /// <summary>
    /// Exception raised, when server returns error with additional data.
    /// </summary>
    public class CentaurRequestUserException : CentaurRequestException
    {
        public Params Params
        {
            get { return _Params; }
            set { _Params = value; }
        }

        public string UserType
        {
            // Returns an empty string when there is no user_type parameter.
            get
            {
                var sUserType = string.Empty;
                var param = Params.FindParam("user_type");
                if (param != null)
                    sUserType = Convert.ToString(param.Value);
                return sUserType;
            }
        }

        public int UserRetCode
        {
            // Returns 0 when there is no user_ret_code parameter; a value that Convert.ToInt32
            // cannot convert throws.
            get
            {
                var iUserRetCode = 0;
                var param = Params.FindParam("user_ret_code");
                if (param != null)
                    iUserRetCode = Convert.ToInt32(param.Value);
                return iUserRetCode;
            }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so this is already a fresh Params
        /// when the constructor body deserializes into it.
        /// </summary>
        private Params _Params = new Params();

        public CentaurRequestUserException()
        {
        }

        public CentaurRequestUserException(string message)
            : base(message)
        {
        }

        public CentaurRequestUserException(string message, int aResponseCode, string aResponseMessage)
            : base(message, aResponseCode, aResponseMessage)
        {
        }

        public CentaurRequestUserException(string message, int aResponseCode, string aResponseMessage, Params aExceptionParams)
            : base(message, aResponseCode, aResponseMessage, aExceptionParams)
        {
            // The user_params entry must hold a byte array; a value of another type makes the cast
            // throw InvalidCastException.
            _Params.Deserialize((byte[])ExceptionParams["user_params"]);
        }

        public CentaurRequestUserException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
