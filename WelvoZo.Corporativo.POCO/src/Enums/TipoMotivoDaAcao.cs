namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Define a lista de tipos de Motivo da ação (solicitada no SCIHist)
    /// </summary>
    public enum TipoMotivoDaAcao
    {
        /// <summary>
        /// Atualização de Cadastro.
        /// </summary>
        [StringValue("Atualização do cadastro")]
        ATUALIZACAO_CADASTRO = 1,

        /// <summary>
        /// Exclusão de Cadastro.
        /// </summary>
        [StringValue("Exclusão de cadastro")]
        EXCLUSAO_CADASTRO = 2,

        /// <summary>
        /// Cadastro divergente
        /// </summary>
        [StringValue("Cadastro divergente")]
        CADASTRO_DIVERGENTE = 3,

        /// <summary>
        /// Registro duplicado.
        /// </summary>
        [StringValue("Registro duplicado")]
        REGISTRO_DUPLICADO = 4,

        /// <summary>
        /// Cadastro Inompleto.
        /// </summary>
        [StringValue("Cadastro incompleto")]
        CADASTRO_INCONPLETO = 5,

        /// <summary>
        /// Outras opções.
        /// </summary>
        [StringValue("Outros")]
        OUTROS = 6,

        /// <summary>
        /// Alteração de Unidade.
        /// </summary>
        [StringValue("Alteração Unidade")]
        ALTERACAO_UNIDADE_MALOTE = 7,

        /// <summary>
        /// Alteração de Situação.
        /// </summary>
        [StringValue("Alteração Situação")]
        ALTERACAO_SITUACAO_MALOTE = 8,

        /// <summary>
        /// Outras Justificativas.
        /// </summary>
        [StringValue("Outros")]
        OUTROS_MALOTE = 9
    }
}
