using System.ServiceModel.Channels;

namespace Centaur.Client.Wcf
{
	/// <summary>
	/// Sends a login name and password hash (StdPasswordHash) with each request (headers LoginName
	/// and PasswordHash), for services called without a session.
	/// </summary>
	public class CentaurAuthEndpointBehavior : CentaurMessageHeaderEndpointBehavior
	{
		private readonly string _LoginName;
		private readonly string _PasswordHash;

		public CentaurAuthEndpointBehavior(string aLoginName, string aPasswordHash)
		{
			_LoginName = aLoginName;
			_PasswordHash = aPasswordHash;
		}

		protected override void AddHeaders(MessageHeaders aHeaders)
		{
			AddHeader(aHeaders, "LoginName", _LoginName);
			AddHeader(aHeaders, "PasswordHash", _PasswordHash);
		}
	}
}
