/*
 * Holds one summary row as a data contract: four text columns and three double? figures, covering
 * documents received, P and a value.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_FaturaDocumentosProtocoladosPorProdutoGESAH_Result
    {
        [DataMember]
        public string EMPRESA { get; set; }

        [DataMember]
        public string CENTRO_CUSTO_UNIDADE { get; set; }

        [DataMember]
        public string PRODUTO { get; set; }

        [DataMember]
        public string UNIDADE { get; set; }

        /// <summary>
        /// A double? rather than an integer type, so whole counts come back as floating-point
        /// numbers; for example, 12 is 12.0.
        /// </summary>
        [DataMember]
        public double? DOCUMENTOS_RECEBIDOS { get; set; }

        [DataMember]
        public double? P { get; set; }

        /// <summary>
        /// A binary floating-point value, so sums may not be exact; 0.1 plus 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        [DataMember]
        public double? VALOR { get; set; }
    }
}
