namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Define a lista de tipos de conferência
    /// </summary>
    public enum TipoConferencia
    {
        /// <summary>
        /// Proposta não encontrada na base SIVPF
        /// </summary>
        [StringValue("Proposta não encontrada na base SIVPF")]
        PROPOSTANAOSIVPF = 1,

        /// <summary>
        /// CPF/CNPJ inválido
        /// </summary>
        [StringValue("CPF/CNPJ inválido")]
        CPFCNPJINVALIDO = 2,

        /// <summary>
        /// Agência sem malote para vincular
        /// </summary>
        [StringValue("Sem malote para vincular")]
        AGENCIASEMMALOTE = 3,

        /// <summary>
        /// Emissão de Proposta no SIATC
        /// </summary>
        [StringValue("Emissão de Proposta no SIATC")]
        PROPOSTAS_SIATC = 4,

        /// <summary>
        /// Solicitação de Transferência de Titularidade
        /// </summary>
        [StringValue("Solicitação de Transferência de Titularidade")]
        TRANSFERENCIA_TITULARIDADE = 5,

        /// <summary>
        /// Validação SETIP
        /// </summary>
        [StringValue("Validação SETIP")]
        VALIDACAO_SETIP = 6,

        /// <summary>
        /// Conferência Propostas SIAS - Emissão
        /// </summary>
        [StringValue("Conferência Propostas SIAS - Emissão")]
        SIAS_EMISSAO = 7,

        /// <summary>
        /// Conferência Propostas SIAS - Cadastro
        /// </summary>
        [StringValue("Conferência Propostas SIAS - Cadastro")]
        SIAS_CADASTRO = 8,

        /// <summary>
        /// Controle Emissão PREVE
        /// </summary>
        [StringValue("Controle Emissão PREVE")]
        EMISSAO_PREVE = 9,

        /// <summary>
        /// Controle Transferência PREVE
        /// </summary>
        [StringValue("Controle Transferência PREVE")]
        TRANSFERENCIA_PREVE = 10,

        /// <summary>
        /// Análise de Malote - Prev
        /// </summary>
        [StringValue("Análise de Malote - Prev")]
        ANALISE_MALOTE_PREV = 11,

        /// <summary>
        /// Análise de Malote - Vida
        /// </summary>
        [StringValue("Análise de Malote - Vida")]
        ANALISE_MALOTE_VIDA = 12
    }
}
