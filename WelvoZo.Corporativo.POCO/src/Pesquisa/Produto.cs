using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa dos produtos
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Unidade))]
    [KnownType(typeof(Pesquisa.TipoDocumento))]
    [KnownType(typeof(Pesquisa.TipoProduto))]
    [Serializable]
    public class Produto
    {
        /// <summary>
        /// Código do produto
        /// </summary>
        [DataMember]
        public short? Codigo { get; set; }

        /// <summary>
        /// Código do Produto na aplicação parceira
        /// </summary>
        [DataMember]
        public int? CodigoCliente { get; set; }

        /// <summary>
        /// Flag que indica se o produto está ativo ou desativo
        /// </summary>
        [DataMember]
        public bool? Ativo { get; set; }

        /// <summary>
        /// Nome do produto
        /// </summary>
        [DataMember]
        public string Nome { get; set; }

        /// <summary>
        /// Data de criação do produto.
        /// </summary>
        [DataMember]
        public DateTime? DataCriacao { get; set; }

        /// <summary>
        /// Data de desativação do produto.
        /// </summary>
        [DataMember]
        public DateTime? DataDesativacao { get; set; }

        /// <summary>
        /// Unidade do produto
        /// </summary>
        [DataMember]
        public Unidade Unidade { get; set; }

        /// <summary>
        /// Tipo de documento utilizado pelo produto
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// Tipo de produto
        /// </summary>
        [DataMember]
        public TipoProduto TipoProduto { get; set; }

        /// <summary>
        /// Flag que indica se o produto possui Tipos de Documento na hierarquia de produtos.
        /// </summary>
        [DataMember]
        public bool? TemTiposDeDocumento { get; set; }
    }
}
