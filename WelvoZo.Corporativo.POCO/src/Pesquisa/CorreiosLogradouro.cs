/*
 * Wraps a single CEP string in a reference-tracked data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class CorreiosLogradouro
    {
        [DataMember]
        public string CEP { get; set; }
    }
}
