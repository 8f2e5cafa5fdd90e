namespace Centaur.Client.Connections.centaur_wcf
{
 using System;
 using System.CodeDom.Compiler;
 using System.Diagnostics;
 using System.ServiceModel;
 using System.ServiceModel.Channels;

 [DebuggerStepThrough]
 [GeneratedCode("System.ServiceModel", "3.0.0.0")]
 internal class CentaurApplicationInterfaceClient : ClientBase<ICentaurApplicationInterface>, ICentaurApplicationInterface {
     
     public CentaurApplicationInterfaceClient() {
     }
     
     public CentaurApplicationInterfaceClient(string endpointConfigurationName) : 
             base(endpointConfigurationName) {
     }
     
     public CentaurApplicationInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
             base(endpointConfigurationName, remoteAddress) {
     }
     
     public CentaurApplicationInterfaceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
             base(endpointConfigurationName, remoteAddress) {
     }
     
     public CentaurApplicationInterfaceClient(Binding binding, EndpointAddress remoteAddress) : 
             base(binding, remoteAddress) {
     }
     
     public ResponseLogin CentaurLogin(string UserName, string Password, InfoParam[] Params) {
         return base.Channel.CentaurLogin(UserName, Password, Params);
     }
     
     public void CentaurLogout(string SessionId) {
         base.Channel.CentaurLogout(SessionId);
     }
     
     public ResponseData CentaurRequest(string SessionId, string Action, byte[] Data, bool Compressed) {
         return base.Channel.CentaurRequest(SessionId, Action, Data, Compressed);
     }
     
     public ResponseServerInfo GetServerInfo() {
         return base.Channel.GetServerInfo();
     }
 }
}
