#pragma warning disable 1591

namespace WelvoZo.Core.Security.POCO.Pesquisa
{
    /// <summary>
    /// Classe que representa uma instancia de Domínio
    /// </summary>
    public class Dominio
    {


        /// <summary>
        /// Propriedade que representa o Código da classe
        /// 
        /// obs: short?
        /// </summary>
        public short? Codigo { get; set; }

        /// <summary>
        /// Propriedade que representa o Nome do Domínio
        /// 
        /// obs: string
        /// </summary>
        public string NomeDominio { get; set; }

        /// <summary>
        /// Propriedade que representa o Código da empresa filtrado
        /// 
        /// obs: int?
        /// </summary>
        public int? CodigoEmpresa { get; set; }
    }
}
