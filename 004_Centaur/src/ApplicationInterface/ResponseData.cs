/*
 * Carries a service reply as a data contract: a numeric return code, a message, a byte payload and
 * a flag saying whether that payload is compressed.
 */
using System;
using System.Runtime.Serialization;

namespace Centaur.ApplicationInterface {
    [Serializable]
    [DataContract]
    public class ResponseData {
        public ResponseData() {
            RetCode = 0;
            Message = string.Empty;
            Compressed = false;
        }

        [DataMember]
        public int RetCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public bool Compressed { get; set; }
    }
}
