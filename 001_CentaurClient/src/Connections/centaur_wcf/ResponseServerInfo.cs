namespace Centaur.Client.Connections.centaur_wcf
{
 using System;
 using System.CodeDom.Compiler;
 using System.Diagnostics;
 using System.Runtime.Serialization;
 using System.ServiceModel;

 [DebuggerStepThrough]
 [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
 [DataContract(Name="ResponseServerInfo", Namespace="http://schemas.datacontract.org/2004/07/Centaur.ApplicationInterface")]
 internal class ResponseServerInfo : object, IExtensibleDataObject {
     
     private ExtensionDataObject extensionDataField;
     
     private string CompanyField;

     private string NameField;

     private InfoParam[] ParamsField;

     private string VersionField;

     public ExtensionDataObject ExtensionData {
         get {
             return this.extensionDataField;
         }
         set {
             this.extensionDataField = value;
         }
     }

     [DataMember]
     internal string Company {
         get {
             return this.CompanyField;
         }
         set {
             this.CompanyField = value;
         }
     }

     [DataMember]
     internal string Name {
         get {
             return this.NameField;
         }
         set {
             this.NameField = value;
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
     internal string Version {
         get {
             return this.VersionField;
         }
         set {
             this.VersionField = value;
         }
     }
 }
}
