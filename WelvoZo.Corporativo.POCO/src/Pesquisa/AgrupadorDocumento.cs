/*
 * Links a grouping to a document in one contract with nullable flags and paired dates; reference
 * tracking lets the same Agrupador or Documento appear elsewhere in a message and be written only
 * once.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Agrupador))]
    public class AgrupadorDocumento
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Agrupador Agrupador { get; set; }
        [DataMember]
        public Documento Documento { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; is the same type as bool?, so Ativo and ExisteProposta take null,
        /// true or false like the bool? members of sibling types.
        /// </summary>
        [DataMember]
        public Nullable<bool> Ativo { get; set; }
        [DataMember]
        public DateTime? DtRemocaoInicio { get; set; }
        [DataMember]
        public DateTime? DtRemocaoFinal { get; set; }
        [DataMember]
        public DateTime? DtEntradaInicio { get; set; }
        [DataMember]
        public DateTime? DtEntradaFinal { get; set; }
        [DataMember]
        public Nullable<bool> ExisteProposta { get; set; }
    }
}
