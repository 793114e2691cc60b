namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Enumerador de Tipo de emprestimo de documento.
    /// </summary>
    public enum TipoEmprestimo
    {
        /// <summary>
        /// Tipo de empréstimo por Documento
        /// </summary>
        [StringValue("Documento")]
        DOCUMENTO = 0,

        /// <summary>
        /// Tipo de empréstimo por Microfilme
        /// </summary>
        [StringValue("Microfilme")]
        MICROFILME = 1,

        /// <summary>
        /// Tipo de empréstimo por Volume
        /// </summary>
        [StringValue("Caixa")]
        CAIXA = 2,

        /// <summary>
        /// Tipo de empréstimo por Caixa Administrativa - Card 8488
        /// </summary>
        [StringValue("Caixa Administrativa")]
        CAIXAADMINISTRATIVA = 8
    }
}
