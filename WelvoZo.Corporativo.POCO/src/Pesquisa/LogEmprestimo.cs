/*
 * Keeps a log entry code and the loan code it refers to, both long?.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class LogEmprestimo
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public long? CodigoEmprestimo { get; set; }
    }
}
