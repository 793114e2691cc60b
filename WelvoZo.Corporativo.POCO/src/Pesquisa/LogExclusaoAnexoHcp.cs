/*
 * Keeps a log entry code and a document code, both long? and null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class LogExclusaoAnexoHcp
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public long? CodigoDocumento { get; set; }
    }
}
