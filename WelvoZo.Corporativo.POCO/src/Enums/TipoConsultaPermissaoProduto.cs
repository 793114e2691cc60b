namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;
    
    /// <summary>
    /// Enumerador que define os tipos de permissões de produto.
    /// </summary>
    public enum TipoConsultaPermissaoProduto
    {
        /// <summary>
        /// Consulta SIGB por todos
        /// </summary>
        [StringValue("Todos")]
        TODOS = 0,

        /// <summary>
        /// Consulta SIGB por propriedade
        /// </summary>
        [StringValue("Permissões por propriedade")]
        PROPRIEDADE = 1,

        /// <summary>
        /// Consulta SIGB por permissões concedidas a usuários/unidades.
        /// </summary>
        [StringValue("Permissões concedidas")]
        CONCEDIDAS = 2,

        // Spelling used by the unit permission screen.
        Propriedade = PROPRIEDADE
    }
}
