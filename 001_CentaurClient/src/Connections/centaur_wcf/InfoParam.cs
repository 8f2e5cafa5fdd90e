namespace Centaur.Client.Connections.centaur_wcf
{
 using System.CodeDom.Compiler;
 using System.Diagnostics;
 using System.Runtime.Serialization;
 using System.ServiceModel;

 [DebuggerStepThrough]
 [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
 [DataContract(Name="InfoParam", Namespace="http://schemas.datacontract.org/2004/07/Centaur.ApplicationInterface")]
 internal class InfoParam : object, IExtensibleDataObject {
     
     private ExtensionDataObject extensionDataField;
     
     private string NameField;

     private string ValueField;

     public ExtensionDataObject ExtensionData {
         get {
             return this.extensionDataField;
         }
         set {
             this.extensionDataField = value;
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
     internal string Value {
         get {
             return this.ValueField;
         }
         set {
             this.ValueField = value;
         }
     }
 }
}
