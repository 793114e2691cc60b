/*
 * Ties a grouping to a metadata item and can point to a parent of its own type, so entries nest;
 * reference tracking keeps such chains from being duplicated.
 */
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Agrupador))]
    [KnownType(typeof(Metadata))]
    public class AgrupadorMetadata
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Agrupador Agrupador { get; set; }
        [DataMember]
        public AgrupadorMetadata AgrupadorMetadataPai { get; set; }
        [DataMember]
        public Metadata Metadata { get; set; }
    }
}
