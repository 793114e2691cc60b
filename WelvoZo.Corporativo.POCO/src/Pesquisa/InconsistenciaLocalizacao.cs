/*
 * Pairs a byte code, limited to 0 to 255 and 0 when unset, with a text description.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class InconsistenciaLocalizacao
    {
        [DataMember]
        public byte Codigo { get; set;}
        [DataMember]
        public string Descricao { get; set; }
        
    }
}
