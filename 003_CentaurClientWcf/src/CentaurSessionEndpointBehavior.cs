using System.ServiceModel.Channels;

namespace Centaur.Client.Wcf
{
	/// <summary>
	/// Sends the Centaur session id of a logged-in connection (header SessionId).
	/// </summary>
	public class CentaurSessionEndpointBehavior : CentaurMessageHeaderEndpointBehavior
	{
		private readonly string _Session;

		public CentaurSessionEndpointBehavior(string aSession)
		{
			_Session = aSession;
		}

		protected override void AddHeaders(MessageHeaders aHeaders)
		{
			AddHeader(aHeaders, "SessionId", _Session);
		}
	}
}
