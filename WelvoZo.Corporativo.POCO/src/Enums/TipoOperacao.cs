namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Define os tipos possíveis de operações (que incluem alterações) de um objeto
    /// </summary>
    public enum TipoOperacao
    {
        /// <summary>
        /// Inclusão
        /// </summary>
        [StringValue("Inclusão")]
        INCLUSAO = 1,

        /// <summary>
        /// Alteração
        /// </summary>
        [StringValue("Alteração")]
        ALTERACAO = 2,

        /// <summary>
        /// Exclusão Lógica
        /// </summary>
        [StringValue("Exclusão Lógica")]
        EXCLUSAO_LOGICA = 3,

        /// <summary>
        /// Exclusão Física
        /// </summary>
        [StringValue("Exclusão Física")]
        EXCLUSAO_FISICA = 4,

        /// <summary>
        /// Restauração
        /// </summary>
        [StringValue("Restauração")]
        RESTAURACAO = 5,
    }
}
