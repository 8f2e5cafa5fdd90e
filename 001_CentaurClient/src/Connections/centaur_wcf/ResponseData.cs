namespace Centaur.Client.Connections.centaur_wcf
{
 using System.CodeDom.Compiler;
 using System.Diagnostics;
 using System.Runtime.Serialization;
 using System.ServiceModel;

 [DebuggerStepThrough]
 [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
 [DataContract(Name="ResponseData", Namespace="http://schemas.datacontract.org/2004/07/Centaur.ApplicationInterface")]
 internal class ResponseData : object, IExtensibleDataObject {
     
     private ExtensionDataObject extensionDataField;
     
     private bool CompressedField;

     private byte[] DataField;

     private string MessageField;

     private int RetCodeField;

     public ExtensionDataObject ExtensionData {
         get {
             return this.extensionDataField;
         }
         set {
             this.extensionDataField = value;
         }
     }

     [DataMember]
     internal bool Compressed {
         get {
             return this.CompressedField;
         }
         set {
             this.CompressedField = value;
         }
     }

     [DataMember]
     internal byte[] Data {
         get {
             return this.DataField;
         }
         set {
             this.DataField = value;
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
     internal int RetCode {
         get {
             return this.RetCodeField;
         }
         set {
             this.RetCodeField = value;
         }
     }
 }
}
