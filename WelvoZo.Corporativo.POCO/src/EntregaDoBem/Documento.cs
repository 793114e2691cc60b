/*
 * Pairs a file's raw bytes with its extension in one serializable data-contract object.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.EntregaDoBem
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Documento
    {
        [DataMember]
        public byte[] BytesArr { get; set; }

        [DataMember]
        public string Extension { get; set; }
    }
}
