using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Centaur.Client.Wcf
{
	/// <summary>
	/// Client endpoint behaviour that puts Centaur SOAP headers (namespace <see cref="HeaderNamespace"/>)
	/// into every request the client sends.
	/// </summary>
	public abstract class CentaurMessageHeaderEndpointBehavior : IEndpointBehavior, IClientMessageInspector
	{
		/// <summary>
		/// Namespace of the Centaur headers, the same as of the Centaur SOAP service.
		/// </summary>
		public const string HeaderNamespace = "http://dalrovia.cz/centaur/";

		/// <summary>
		/// Called before each request is sent.
		/// </summary>
		protected abstract void AddHeaders(MessageHeaders aHeaders);

		protected static void AddHeader(MessageHeaders aHeaders, string aName, string aValue)
		{
			aHeaders.Add(MessageHeader.CreateHeader(aName, HeaderNamespace, aValue));
		}

		#region IEndpointBehavior Members

		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
			// no binding parameters
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
			clientRuntime.MessageInspectors.Add(this);
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
		{
			// client side only
		}

		public void Validate(ServiceEndpoint endpoint)
		{
			// nothing to validate
		}

		#endregion

		#region IClientMessageInspector Members

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			AddHeaders(request.Headers);
			return null;
		}

		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
			// replies are not inspected
		}

		#endregion
	}
}
