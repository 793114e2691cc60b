/*
 * Returns two numeric codes, one for a contract and one for a document.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.EntregaDoBem
{
    [DataContract (IsReference = true)]
    [Serializable]
    public class Retorno
    {
        [DataMember]
        public long CodigoContrato { get; set; }

        [DataMember]
        public long CodigoDocumento { get; set; }
    }
}
