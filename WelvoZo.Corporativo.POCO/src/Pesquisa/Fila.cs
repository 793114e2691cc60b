using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de filas
    /// </summary>
    [Serializable]
    [DataContract]
    public class Fila
    {
        /// <summary>
        /// Código da fila
        /// </summary>
        [DataMember]
        public int? Codigo { get; set; }
    }
}
