namespace Centaur.Client.Connections.centaur_wcf {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Centaur.Client.Connections.centaur_wcf.ICentaurApplicationInterface")]
    internal interface ICentaurApplicationInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICentaurApplicationInterface/CentaurLogin", ReplyAction="http://tempuri.org/ICentaurApplicationInterface/CentaurLoginResponse")]
        Centaur.Client.Connections.centaur_wcf.ResponseLogin CentaurLogin(string UserName, string Password, Centaur.Client.Connections.centaur_wcf.InfoParam[] Params);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICentaurApplicationInterface/CentaurLogout", ReplyAction="http://tempuri.org/ICentaurApplicationInterface/CentaurLogoutResponse")]
        void CentaurLogout(string SessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICentaurApplicationInterface/CentaurRequest", ReplyAction="http://tempuri.org/ICentaurApplicationInterface/CentaurRequestResponse")]
        Centaur.Client.Connections.centaur_wcf.ResponseData CentaurRequest(string SessionId, string Action, byte[] Data, bool Compressed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICentaurApplicationInterface/GetServerInfo", ReplyAction="http://tempuri.org/ICentaurApplicationInterface/GetServerInfoResponse")]
        Centaur.Client.Connections.centaur_wcf.ResponseServerInfo GetServerInfo();
    }
}
