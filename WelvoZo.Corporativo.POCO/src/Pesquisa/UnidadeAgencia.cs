using System;
using WelvoZo.Corporativo.POCO.Enums;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro da pesquisa de Unidade de Agências
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Unidade))]
    [Serializable]
    public class UnidadeAgencia
    {
        /// <summary>
        /// Unidade a que está associada a agência correspondente
        /// </summary>
        [DataMember]
        public Unidade Unidade { get; set; }

        /// <summary>
        /// Número da agência
        /// </summary>
        [DataMember]
        public string Numero { get; set; }
    }
}
