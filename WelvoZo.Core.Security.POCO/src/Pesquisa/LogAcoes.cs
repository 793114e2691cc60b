using System;

#pragma warning disable 1591

namespace WelvoZo.Core.Security.POCO.Pesquisa
{
    /// <summary>
    /// Classe que representa um log de ações feitas pelo usuário
    /// </summary>
    public class LogAções
    {
        /// <summary>
        /// Propriedade que representa a chave primária da tabela do Banco de Dados
        /// 
        /// Obs: decimal?
        /// </summary>
        public decimal? Codigo { get; set; }

        /// <summary>
        /// Propriedade que representa o código referente ao usuário da ação
        /// 
        /// Obs: decimal?
        /// </summary>
        public decimal? CodigoUsuario { get; set; }

        /// <summary>
        /// Campo que representa o código referente ao Sistema
        /// 
        /// Obs: int?
        /// </summary>
        public int? CodigoSistema { get; set; }

        /// <summary>
        /// Campo que representa a descrição da ação
        /// 
        /// Obs: string
        /// </summary>
        public string Ação { get; set; }

        /// <summary>
        /// Campo que representa a data/hora da ação
        /// 
        /// Obs: DateTime?
        /// </summary>
        public DateTime? DataAção { get; set; }

    }
}
