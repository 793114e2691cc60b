namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Define o tipo de malote
    /// </summary>
    public enum TipoMalote
    {
        /// <summary>
        /// Caixa Economica
        /// </summary>
        [StringValue("Caixa Econômica")]
        CAIXA = 1,

        /// <summary>
        /// ExtraCaixa
        /// </summary>
        [StringValue("Extra Caixa")]
        EXTRACAIXA = 2
    }
}
