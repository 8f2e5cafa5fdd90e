using System.ServiceModel.Channels;
using System.Threading;

namespace Centaur.Client.Wcf
{
	/// <summary>
	/// Sends the client's UI culture (header CultureName, as the CultureName login parameter of the
	/// Centaur connections), read at each request.
	/// </summary>
	public class CultureEndpointBehavior : CentaurMessageHeaderEndpointBehavior
	{
		protected override void AddHeaders(MessageHeaders aHeaders)
		{
			AddHeader(aHeaders, "CultureName", Thread.CurrentThread.CurrentUICulture.Name);
		}
	}
}
