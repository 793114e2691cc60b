/*
 * Keeps a non-nullable int code and three text fields, NumeroItem, PosicaoCaixa and Enderecamento,
 * so even the item number is stored as a string.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]

    public class ItemDevolucaoEmprestimo
    {
        [DataMember]
        public int Codigo { get; set; }
        [DataMember]
        public string NumeroItem { get; set; }
        [DataMember]
        public string PosicaoCaixa { get; set; }
        [DataMember]
        public string Enderecamento { get; set; }
    }
}
