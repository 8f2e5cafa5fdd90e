/*
 * Defines the WCF service contract with four operations: login with user name, password and extra
 * parameters, logout and requests keyed by a SessionId string, and server information.
 */
using System.ServiceModel;

namespace Centaur.ApplicationInterface
{
    /// <summary>
    /// poskytuje Login, Logout a Request.
    /// </summary>
    [ServiceContract]
    public interface ICentaurApplicationInterface
	{
        [OperationContract()]
        ResponseLogin CentaurLogin(string UserName, string Password, InfoParam[] Params);

        [OperationContract()]
        void CentaurLogout(string SessionId);

        /// <summary>
        /// Data is a raw byte payload, and Compressed tells the receiver whether that payload is
        /// compressed.
        /// </summary>
        [OperationContract()]
        ResponseData CentaurRequest(string SessionId, string Action, byte[] Data, bool Compressed);

        [OperationContract()]
        ResponseServerInfo GetServerInfo();
	}
}
