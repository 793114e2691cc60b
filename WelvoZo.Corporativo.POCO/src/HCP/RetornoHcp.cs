/*
 * Replies with a single numeric document code as a data-contract object.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.HCP
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RetornoHcp
    {
        [DataMember]
        public long CodigoDocumento { get; set; }
    }
}
