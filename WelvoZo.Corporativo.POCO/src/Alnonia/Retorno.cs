/*
 * Serializable reply that carries only the long code of a stored document.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Alnonia
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Retorno
    {
        [DataMember]
        public long CodigoDocumento { get; set; }

    }
}
