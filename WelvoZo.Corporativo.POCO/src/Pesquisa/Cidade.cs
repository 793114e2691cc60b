/*
 * Keeps a city code and its UF text as a reference-tracked data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Cidade
    {
        [DataMember]
        public long? Codigo { get; set; }//Id da Cidade
        [DataMember]
        public string UF { get; set; }
    }
}
