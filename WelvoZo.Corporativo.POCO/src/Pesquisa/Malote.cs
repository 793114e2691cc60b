using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa do malote
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Unidade))]
    [KnownType(typeof(Pesquisa.Documento))]
    [KnownType(typeof(Pesquisa.Fila))]
    [KnownType(typeof(Pesquisa.Agrupador))]
    [KnownType(typeof(Pesquisa.Tramite))]
    [KnownType(typeof(Pesquisa.ItemMalote))]
    [Serializable]
    public class Malote
    {
        /// <summary>
        /// Código do malote
        /// </summary>
        [DataMember]
        public long? Codigo { get; set; }

        /// <summary>
        /// Número do malote
        /// </summary>
        [DataMember]
        public long? Numero { get; set; }

        /// <summary>
        /// Número do lote do malote
        /// </summary>
        [DataMember]
        public int? Lote { get; set; }

        /// <summary>
        /// Cor do malote
        /// </summary>
        [DataMember]
        public byte? Cor { get; set; }

        /// <summary>
        /// Tipo do malote
        /// </summary>
        [DataMember]
        public byte? TipoMalote { get; set; }

        /// <summary>
        /// Situação do malote (NE, ED, EV)
        /// </summary>
        [DataMember]
        public string Situacao { get; set; }

        /// <summary>
        /// Data de envio inicial do malote
        /// </summary>
        [DataMember]
        public DateTime? DtEnvioInicial { get; set; }

        /// <summary>
        /// Data de envio final do malote
        /// </summary>
        [DataMember]
        public DateTime? DtEnvioFinal { get; set; }

        /// <summary>
        /// Unidade criadora do malote
        /// </summary>
        [DataMember]
        public Unidade Unidade { get; set; }

        /// <summary>
        /// Fila
        /// </summary>
        [DataMember]
        public Fila Fila { get; set; }

        /// <summary>
        /// Flag informando se o malote está vazio ou não. Aplica a pesquisa se o malote está vazio ou não
        /// </summary>
        [DataMember]
        public bool? MaloteVazio { get; set; }

        /// <summary>
        /// Número do Documento
        /// </summary>
        [DataMember]
        public Documento Documento { get; set; }

        /// <summary>
        /// Número do Agrupador
        /// </summary>
        [DataMember]
        public Agrupador Agrupador { get; set; }

        /// <summary>
        /// Trâmite do Malote
        /// </summary>
        [DataMember]
        public Tramite Tramite { get; set; }

        /// <summary>
        /// Instância do itemMalote que foi utilizado na criação do malote
        /// </summary>
        [DataMember]
        public ItemMalote ItemMalote { get; set; }

        /// <summary>
        /// [CdLacre] Código do Lacre próprio
        /// </summary>
        [DataMember]
        public int? CodigoLacre { get; set; }

        /// <summary>
        /// Código do Lacre do bag
        /// </summary>
        [DataMember]
        public int? CodigoLacreBag { get; set; }
    }
}
