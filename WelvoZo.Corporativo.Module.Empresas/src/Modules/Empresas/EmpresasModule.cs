namespace WelvoZo.Corporativo.Modules.Empresas
{
    /// <summary>
    /// Módulo de empresas
    /// </summary>
    public class EmpresasModule
    {
        /// <summary>
        /// Método construtor da classe
        /// </summary>
        public EmpresasModule()
        {
        }
    }
}
