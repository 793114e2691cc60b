namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Define o tipo de Item Requisição Empréstimo
    /// </summary>
    public enum TipoItemEmprestimo
    {
        /// <summary>
        /// Tipo SISDOC.
        /// </summary>
        [StringValue("SISDOC")]
        SISDOC = 1,

        /// <summary>
        /// Tipo Documento.
        /// </summary>
        [StringValue("Documento")]
        DOCUMENTO = 2,

        /// <summary>
        /// Tipo Volume.
        /// </summary>
        [StringValue("Caixa")]
        CAIXA = 3,

        /// <summary>
        /// Tipo Pacote.
        /// </summary>
        [StringValue("Pacote")]
        PACOTE = 4,

        /// <summary>
        /// Tipo Caixa Administrativa.
        /// Card 8488
        /// </summary>
        [StringValue("Caixa Administrativa")]
        CAIXA_ADMINISTRATIVA = 5,

        /// <summary>
        /// Tipo Pasta para os processos judiciais - Card 26504
        /// </summary>
        [StringValue("Pasta")]
        PASTA = 6
    }
}
