/*
 * Pairs a parent and a child grouping as one link record, keeping the group type as text instead
 * of the TipoGrupo enum that Agrupador uses; both ends can share objects with the rest of the
 * graph.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Agrupador))]
    public class AgrupadorHierarquia
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public string NumeroFormatado { get; set; }
        [DataMember]
        public string TipoGrupo { get; set; }
        [DataMember]
        public Agrupador AgrupadorPai { get; set; }
        [DataMember]
        public Agrupador AgrupadorFilho { get; set; }
        [DataMember]
        public Nullable<bool> Ativo { get; set; }

    }
}
