/*
 * Gives a named record with depth, width and height for a TipoGrupo, each a nullable int; the
 * class is a data contract but not marked Serializable.
 */
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    public class Dimensao
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public Enums.TipoGrupo? TipoGrupo { get; set; }
        [DataMember]
        public int? Profundidade { get; set; }
        [DataMember]
        public int? Largura { get; set; }
        [DataMember]
        public int? Altura { get; set; }
        [DataMember]
        public string Nome { get; set; }
    }
}
