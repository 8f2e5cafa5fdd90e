/*
 * Ends a WCF client's life from a using block: Dispose closes a client that is not faulted and
 * aborts a faulted one, then sets Client to null so later Dispose calls return at once.
 */
using System;
using System.ServiceModel;

namespace Centaur.Client.Wcf
{
	/// <summary>
	/// Wrapper okolo WCF clienta, pro bezpeční dispozici pomoci using
	/// </summary>
	public class WcfServiceWrapperDisposable<T, TInterface> : IDisposable
		where T : ClientBase<TInterface>
		where TInterface : class
	{
		public T Client { get; private set; }

		public WcfServiceWrapperDisposable(T service)
		{
			Client = service;
		}

		#region IDisposable Members

		public void Dispose()
		{
			if (Client == null)
				return;
			try
			{
				if (Client.State != CommunicationState.Faulted)
					Client.Close();
				else
					Client.Abort();
			}
			catch (CommunicationException)
			{
				// A failed Close leaves the channel unusable, so Abort releases it; communication
				// and timeout errors are swallowed here.
				Client.Abort();
			}
			catch (TimeoutException)
			{
				Client.Abort();
			}
			catch (Exception)
			{
				Client.Abort();
				// Any other exception still aborts the client but is rethrown to the caller.
				throw;
			}
			finally
			{
				Client = null;
			}
		}
		#endregion
	}
}
