using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de filas
    /// </summary>
    public class Fila
    {
        /// <summary>
        /// Código da fila
        /// </summary>
        public int? Codigo { get; set; }
    }
}
