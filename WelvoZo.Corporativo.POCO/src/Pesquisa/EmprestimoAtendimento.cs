/*
 * Keeps a single nullable CodigoAtendimento as a reference-tracked data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class EmprestimoAtendimento
    {
        [DataMember]
        public long? CodigoAtendimento { get; set; }
    }
}
