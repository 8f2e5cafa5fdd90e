using System;
using Centaur.ApplicationInterface;

namespace Centaur.RemotingObjects {
	/// <summary>
	/// Singleton remoting object designed to be used within Zenrilin framework.
	/// </summary>
	public class CentaurRemotingInterfaceObject : MarshalByRefObject, ICentaurApplicationInterface {
		/// <summary>
		/// Constructor.
		/// </summary>
		public CentaurRemotingInterfaceObject() {
		}

		/// <inheritdoc />
		public ResponseLogin CentaurLogin(string UserName, string Password, InfoParam[] Params) {
			// Every member forwards to the static CentaurRemotingInterface.RemotingInterface,
			// which has to be assigned before the first client call. While it is null, each call
			// throws NullReferenceException.
			return CentaurRemotingInterface.RemotingInterface.CentaurLogin(UserName, Password, Params);
		}

		/// <inheritdoc />
		public void CentaurLogout(string SessionId) {
			CentaurRemotingInterface.RemotingInterface.CentaurLogout(SessionId);
		}

		/// <inheritdoc />
		public ResponseData CentaurRequest(string SessionId, string Action, byte[] Data, bool Compressed) {
			return CentaurRemotingInterface.RemotingInterface.CentaurRequest(SessionId, Action, Data, Compressed);
		}

		/// <inheritdoc />
		public ResponseServerInfo GetServerInfo() {
			return CentaurRemotingInterface.RemotingInterface.GetServerInfo();
		}

		/// <summary>
		/// Allows the remoting object to live as long as server runs, unless the object
		/// has been closed or when returning it to the client.
		/// </summary>
		/// <returns>null means that the object won't ever expire.</returns>
		public override object InitializeLifetimeService() {
			// A null lease keeps the singleton alive for the whole process, instead of letting it
			// be disconnected when the default remoting lease expires.
			return null;
		}
	}
}
