namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Tipo de item ordenacao.
    /// </summary>
    public enum TipoItemOrdenacao
    {     
        /// <summary>
        /// Propriedade.
        /// </summary>
        [StringValue("Propriedade")]
        Propriedade = 0,

        /// <summary>
        /// Metadado.
        /// </summary>
        [StringValue("Metadado")]
        Metadado = 1
    }
}
