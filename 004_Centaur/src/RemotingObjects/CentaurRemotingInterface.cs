using Centaur.ApplicationInterface;

namespace Centaur.RemotingObjects {
	/// <summary>
	/// Remoting object designed to be used with binary TCP channel.
	/// </summary>
	public class CentaurRemotingInterface {
		/// <summary>
		/// Remoting interface implementation must be
		/// set upon service start-up!
		/// </summary>
		public static ICentaurApplicationInterface RemotingInterface;
	}
}
