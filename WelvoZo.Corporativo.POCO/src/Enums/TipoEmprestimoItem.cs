namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Enumerador de Tipo de emprestimo
    /// </summary>
    public enum TipoEmprestimoItem
    {
        /// <summary>
        /// Tipo Sisdoc.
        /// </summary>
        [StringValue("SisDoc")]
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
        CAIXA_ADMINISTRATIVA = 5
    }
}
