/*
 * Links a Produto to its Hcp product code and description, with SiglaBu, Ramo, an insertion time
 * and a BtAtual flag.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(Produto))]
    public class ProdutoHcp
    {
        /// <summary>
        /// CoSeqProdutoHcp, DtInsercao and BtAtual are not nullable, so when unset they hold 0,
        /// DateTime.MinValue and false and are still serialized.
        /// </summary>
        [DataMember]
        public int CoSeqProdutoHcp { get; set; }
        [DataMember]
        public int? CoProdutoProver { get; set; }
        [DataMember]
        public Produto Produto { get; set; }
        [DataMember]
        public string CoProdutoHcp { get; set; }
        [DataMember]
        public string DsProdutoHcp { get; set; }
        [DataMember]
        public string SiglaBu { get; set; }
        [DataMember]
        public string Ramo { get; set; }
        [DataMember]
        public System.DateTime DtInsercao { get; set; }
        [DataMember]
        public bool BtAtual { get; set; }
    }
}
