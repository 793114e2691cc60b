namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;

    /// <summary>
    /// Enumerador que define os tipos de permissões de produto.
    /// </summary>
    public enum TipoPermissaoProduto
    {
        /// <summary>
        /// Permissão por usuario
        /// </summary>
        [StringValue("Usuário")]
        USUARIO = 0,

        /// <summary>
        /// Permissão por unidade
        /// </summary>
        [StringValue("Unidade")]
        UNIDADE = 1,

        /// <summary>
        /// Permissão por ramo de atividade
        /// </summary>
        [StringValue("Ramo")]
        RAMO = 2,

        // Names the permission screens use: a unit grant (unchecked "somente visualização", 1) and
        // a view-only grant (checked, 2).
        Renovar = UNIDADE,
        Permitir = RAMO
    }
}
