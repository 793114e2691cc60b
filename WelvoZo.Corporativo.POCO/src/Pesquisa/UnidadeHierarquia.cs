/*
 * Describes a tree of units, where each node holds three text fields and a list of child nodes of
 * the same type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Without IsReference, a node reached twice is written out twice.
    /// </summary>
    [DataContract]
    public class UnidadeHierarquia
    {
        [DataMember]
        public List<UnidadeHierarquia> UnidadesFilhas { get; set; }

        [DataMember]
        public string NomeUnidade { get; set; }

        [DataMember]
        public string SiglaUnidade { get; set; }

        [DataMember]
        public string TipoUnidade { get; set; }

    }
}
