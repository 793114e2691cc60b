namespace WelvoZo.Corporativo.Module.Protocolo.Properties
{
    /// <summary>
    /// Module settings read by the grids (page size of the paged lists).
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// Rows per page; the size most of the module's paged grids use.
        /// </summary>
        internal const int CL_NU_REGISTROS_POR_PAGINA = 25;
    }
}
