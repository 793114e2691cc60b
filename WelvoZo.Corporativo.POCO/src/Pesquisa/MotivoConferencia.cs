/*
 * Pairs a reason code and description with the code of a conference type, each nullable or text.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class MotivoConferencia
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public string Descricao { get; set; }
        [DataMember]
        public int? CodigoTipoConferencia { get; set; }
    }
}
