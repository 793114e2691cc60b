/*
 * Serializable record pairing a position string with two integer codes, CoTgGrupoDados and
 * CoMetadata; it holds data only.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true)]
    public class MetasAgrupadorPai
    {
        [DataMemberAttribute]
        public string Posicao { get; set; }
        [DataMemberAttribute]
        public int CoTgGrupoDados { get; set; }
        [DataMemberAttribute]
        public int CoMetadata { get; set; }
    }
}
