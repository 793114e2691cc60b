using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa dos documentos dos produtos
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Usuario))]
    [KnownType(typeof(Pesquisa.Produto))]
    [Serializable]
    public class PermissaoProduto
    {
        /// <summary>
        /// Data da solicitação
        /// </summary>
        [DataMember]
        public DateTime? DataSolicitacaoInicial { get; set; }
        /// <summary>
        /// Upper bound of the request date range begun by DataSolicitacaoInicial; either end can be
        /// left null.
        /// </summary>
        [DataMember]
        public DateTime? DataSolicitacaoFinal { get; set; }

        /// <summary>
        /// Data de avaliação do solicitação
        /// </summary>
        [DataMember]
        public DateTime? DataPermissaoInicial { get; set; }
        /// <summary>
        /// Upper bound of the evaluation date range begun by DataPermissaoInicial; either end can
        /// be left null.
        /// </summary>
        [DataMember]
        public DateTime? DataPermissaoFinal { get; set; }

        /// <summary>
        /// Usuário que solicitou a permissão ao produto.
        /// </summary>
        [DataMember]
        public Usuario UsuarioSolicitante { get; set; }

        /// <summary>
        /// Avaliador da solicitação
        /// </summary>
        [DataMember]
        public Usuario UsuarioPermissionario { get; set; }

        /// <summary>
        /// Produto a ser permitido ou negado
        /// </summary>
        [DataMember]
        public Produto Produto { get; set; }

        /// <summary>
        /// Unidade
        /// </summary>
        [DataMember]
        public Unidade Unidade { get; set; }

        /// <summary>
        /// Flag informando se o avaliador permitiu ou negou a solicitação.
        /// </summary>
        [DataMember]
        public bool? Status { get; set; }

        /// <summary>
        /// Tipo da permissão
        /// </summary>
        [DataMember]
        public TipoPermissaoProduto? Tipo { get; set; }

        /// <summary>
        /// Flag que indica se a permissão está ativa ou se está desativada (Lixeira).
        /// </summary>
        [DataMember]
        public bool? Ativo { get; set; }
    }
}
