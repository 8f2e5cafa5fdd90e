namespace Centaur.Client.Connections.centaur_wcf
{
 using System.CodeDom.Compiler;
 using System.Diagnostics;
 using System.Runtime.Serialization;
 using System.ServiceModel;

 [DebuggerStepThrough]
 [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
 [DataContract(Name="ResponseLogin", Namespace="http://schemas.datacontract.org/2004/07/Centaur.ApplicationInterface")]
 internal class ResponseLogin : object, IExtensibleDataObject {
     
     private ExtensionDataObject extensionDataField;
     
     private string LoginNameField;

     private string MessageField;

     private InfoParam[] ParamsField;

     private int RetCodeField;

     private string SessionIdField;

     private string UserNameField;

     public ExtensionDataObject ExtensionData {
         get {
             return this.extensionDataField;
         }
         set {
             this.extensionDataField = value;
         }
     }

     [DataMember]
     internal string LoginName {
         get {
             return this.LoginNameField;
         }
         set {
             this.LoginNameField = value;
         }
     }

     [DataMember]
     internal string Message {
         get {
             return this.MessageField;
         }
         set {
             this.MessageField = value;
         }
     }

     [DataMember]
     internal InfoParam[] Params {
         get {
             return this.ParamsField;
         }
         set {
             this.ParamsField = value;
         }
     }

     [DataMember]
     internal int RetCode {
         get {
             return this.RetCodeField;
         }
         set {
             this.RetCodeField = value;
         }
     }

     [DataMember]
     internal string SessionId {
         get {
             return this.SessionIdField;
         }
         set {
             this.SessionIdField = value;
         }
     }

     [DataMember]
     internal string UserName {
         get {
             return this.UserNameField;
         }
         set {
             this.UserNameField = value;
         }
     }
 }
}
