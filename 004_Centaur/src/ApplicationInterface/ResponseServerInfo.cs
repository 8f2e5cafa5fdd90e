/*
 * Defines data-contract types that describe a server: its name, company and version, plus a list
 * of InfoParam name/value pairs whose Name is annotated as never null while Value may be null.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace Centaur.ApplicationInterface
{
    [Serializable]
    [DataContract]
    public class InfoParam {
        [NotNull]
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ResponseServerInfo {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public InfoParam[] Params { get; set; }
    }
}
