/*
 * Pairs a nullable int code with a description, as a reference-tracked data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class MotivoAcao
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public string Descricao { get; set; }

    }
}
