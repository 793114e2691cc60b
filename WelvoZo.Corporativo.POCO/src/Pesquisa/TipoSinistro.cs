using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de tipo de sinistro
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class TipoSinistro
    {
        /// <summary>
        /// Código do tipo de sinistro
        /// </summary>
        [DataMember]
        public int? CodigoTipoSinistro { get; set; }

        /// <summary>
        /// Nome do tipo de sinistro
        /// </summary>
        [DataMember]
        public string Nome { get; set; }

        /// <summary>
        /// Flag que indica se o tipo de sinistro está ativado ou desativado
        /// </summary>
        [DataMember]
        public bool? Situacao { get; set; }
    }
}
