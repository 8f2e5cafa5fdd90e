/*
 * An HTTP RPC client for the server's Application service. Each method posts to
 * baseUrl/centaur/rpc/Application/<method> through RpcServiceClient. Arguments are written in a
 * fixed order by a WriteRequestDelegate, and the server must read them in that same order. The
 * reply body is read back as a serializable response object. The session id comes from a callback
 * on every request, so it follows the current login without rebuilding the client.
 */
namespace Centaur.Client.Connections.centaur_rpc
{
 using System;
 using Centaur.Client.Rpc;
 using Centaur.Rpc;
 using JetBrains.Annotations;
 using Zenrilin.Data.Transport;

 internal sealed class CentaurApplicationInterface : RpcServiceClient, ICentaurApplicationInterface
 {
  private readonly Func<string> _GetSessionId;

  public CentaurApplicationInterface(string baseUrl, Func<string> getSessionId) : base(baseUrl, "Application")
  {
   _GetSessionId = getSessionId;
  }

  protected override string SessionId
  {
   // The base class reads this each time it builds a request. A null or empty id sends no
   // Authorization header.
   get { return _GetSessionId(); }
  }

  /// <method path="/centaur/rpc/Application/CentaurLogin" />
  [PublicAPI("/centaur/rpc/Application/CentaurLogin")]
  public ResponseLogin CentaurLogin(string userName, string password, InfoParam[] @params)
  {
   WriteRequestDelegate writeRequest = writer =>
   {
    writer.WriteString(userName);
    writer.WriteString(password);
    writer.WriteSerializableArray(@params);
   };
   return Query(writeRequest, "CentaurLogin").ReadSerializable<ResponseLogin>();
  }

  /// <method path="/centaur/rpc/Application/CentaurLogout" />
  [PublicAPI("/centaur/rpc/Application/CentaurLogout")]
  public void CentaurLogout(string sessionId)
  {
   WriteRequestDelegate writeRequest = writer =>
   {
    writer.WriteString(sessionId);
   };
   // Command only checks for an OK status and ignores the reply body.
   Command(writeRequest, "CentaurLogout");
  }

  /// <method path="/centaur/rpc/Application/CentaurRequest" />
  [PublicAPI("/centaur/rpc/Application/CentaurRequest")]
  public ResponseData CentaurRequest(string sessionId, string action, byte[] data, bool compressed)
  {
   WriteRequestDelegate writeRequest = writer =>
   {
    writer.WriteString(sessionId);
    writer.WriteString(action);
    writer.WriteByteArray(data);
    writer.WriteBoolean(compressed);
   };
   return Query(writeRequest, "CentaurRequest").ReadSerializable<ResponseData>();
  }

  /// <method path="/centaur/rpc/Application/GetServerInfo" />
  [PublicAPI("/centaur/rpc/Application/GetServerInfo")]
  public ResponseServerInfo GetServerInfo()
  {
   // Uses the Query overload without a writer. Only WriteRequest switches a request to POST, so
   // this one goes out with the default method and no body.
   return Query("GetServerInfo").ReadSerializable<ResponseServerInfo>();
  }
 }
}
