using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa dos tipos de grupo
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class TipoGrupos
    {
        /// <summary>
        /// Código do tipo de grupo
        /// </summary>
        [DataMember]
        public int? Codigo { get; set; }

        /// <summary>
        /// Descrição Etiquetada do Tipo
        /// </summary>
        [DataMember]
        public string DescricaoEtiq { get; set; }

        /// <summary>
        /// Flag que indica se é um agrupador
        /// </summary>
        [DataMember]
        public bool? StAgrupador { get; set; }
    }
}
