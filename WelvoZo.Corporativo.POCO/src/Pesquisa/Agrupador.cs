/*
 * Describes a grouping as a data contract whose members can point to other contract objects,
 * including a parent of its own type, so one instance can head a chain of nested groupings.
 * Reference tracking is on, so a shared or cyclic object graph is written once with ids rather
 * than copied.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Unidade))]
    [KnownType(typeof(Metadata))]
    [KnownType(typeof(Produto))]
    [KnownType(typeof(Agrupador))]
    public class Agrupador
    {   
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Agrupador AgrupadorPai { get; set; }
        [DataMember]
        public TipoGrupo? TipoGrupo { get; set; }
        [DataMember]
        public bool? Microfilmado { get; set; }
        [DataMember]
        public DateTime? DtCriacaoInicio { get; set; }
        [DataMember]
        public DateTime? DtCriacaoFinal { get; set; }
        [DataMember]
        public List<Metadata> Metadatas { get; set; }
        [DataMember]
        public Unidade Unidade { get; set; }
        /// <summary>
        /// Unlike the other value members, this flag is not nullable, so it serializes as true or
        /// false and is false when never set.
        /// </summary>
        [DataMember]
        public bool IsRevisor { get; set; }
        [DataMember]
        public Produto Produto { get; set; }
        [DataMember]
        public bool? Processado { get; set; }
        [DataMember]
        public GrupoDados GrupoDados { get; set; }
        [DataMember]
        public int? UnidadeEtiqueta { get; set; }
        [DataMember]
        public Tramite Tramite { get; set; }
    }
}
