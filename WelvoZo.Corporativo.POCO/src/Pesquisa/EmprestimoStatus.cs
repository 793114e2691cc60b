/*
 * Same shape as EmprestimoPrioridade: an int code that is 0 when unset and a descricao string
 * serialized under that lowercase name.
 */
using System;
using WelvoZo.Corporativo.POCO;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference= true)]
    [Serializable]
    public class EmprestimoStatus
    {
        [DataMember]
        public int Codigo { get; set; }
        [DataMember]
        public string descricao { get; set; }
    }
}
