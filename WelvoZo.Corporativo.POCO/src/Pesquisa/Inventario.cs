/*
 * Keeps an inventory code with a numeric Status and opening and closing dates, all nullable, so
 * any of them can be left unset.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Inventario
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public int? Status { get; set; }
        [DataMember]
        public DateTime? DataAbertura { get; set; }
        [DataMember]
        public DateTime? DataFechamento { get; set; }

    }
}
