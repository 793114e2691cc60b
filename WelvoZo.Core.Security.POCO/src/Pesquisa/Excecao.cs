using System;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace WelvoZo.Core.Security.POCO.Pesquisa
{
    /// <summary>
    /// Classe que representa os Filtros básicos das classes de Segurança
    /// </summary>
    [DataContract()]
    public class Excecao
    {
        /// <summary>
        /// Propriedade que representa a data/hora inicial da consulta
        /// </summary>
        [DataMember()]
        public DateTime DtInicial { get; set; }

        /// <summary>
        /// Propriedade que representa a data/hora final da consulta
        /// </summary>
        [DataMember()]
        public DateTime DtFinal { get; set; }

        /// <summary>
        /// Propriedade que representa o código do sistema filtrado
        /// </summary>
        [DataMember()]
        public int CoSistema { get; set; }
    }
}
