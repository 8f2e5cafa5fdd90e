// Stand-in for the Centaur application server: an error meant for the user (return codes
// 10000-19999), answered with its params (user_type, and what that type carries).
using Centaur.Data;

namespace CentaurServer
{
    /// <summary>
    /// The client reads the params of such an answer into CentaurRequestUserException; a
    /// "validation" error carries the validation XML that QxDataRecord shows by the fields.
    /// </summary>
    public class ServerUserException : ServerException
    {
        public const int RetUserError = 10000;

        public ServerUserException(string userType, string message, Params userParams) : base(RetUserError, message)
        {
            UserParams = userParams ?? new Params();
            UserParams.Add("user_type", DataType.String, userType);
        }

        public Params UserParams { get; private set; }

        /// <summary>The answer's data: user_params, the user params serialized.</summary>
        public Params AnswerParams()
        {
            var answer = new Params();
            answer.Add("user_params", DataType.Blob, UserParams.Serialize());
            return answer;
        }
    }
}
