using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa do trâmite
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Documento))]
    [KnownType(typeof(Pesquisa.Malote))]
    [KnownType(typeof(Pesquisa.Unidade))]
    [Serializable]
    public class Tramite
    {
        /// <summary>
        /// Código do trâmite
        /// </summary>
        [DataMember]
        public long? Codigo { get; set; }

        /// <summary>
        /// Ação efetuada: expedição / recebimento / etc
        /// </summary>
        [DataMember]
        public string TipoAcao { get; set; }

        /// <summary>
        /// Situação do trâmite: EMTRANSITO / ENTREGUE / DEVOLVIDO
        /// </summary>
        [DataMember]
        public SituacaoTramite? Situacao { get; set; }

        /// <summary>
        /// Flag para mostrar apenas o último trâmite efetuado
        /// </summary>
        [DataMember]
        public bool? UltimoTramite { get; set; }

        /// <summary>
        /// Data inicial da expedição
        /// </summary>
        [DataMember]
        public DateTime? DataInicial { get; set; }

        /// <summary>
        /// Data final da expedição
        /// </summary>
        [DataMember]
        public DateTime? DataFinal { get; set; }

        /// <summary>
        /// Unidade origem
        /// </summary>
        [DataMember]
        public Unidade UnidadeOrigem { get; set; }

        /// <summary>
        /// Unidade destino. Filtro utilizado apenas quando a situação está como ENTREGUE.
        /// </summary>
        [DataMember]
        public Unidade UnidadeDestino { get; set; }

        /// <summary>
        /// Unidade do usuário efetuando a pesquisa do trâmite.
        /// </summary>
        [DataMember]
        public Unidade UnidadeUsuario { get; set; }

        /// <summary>
        /// Flag para buscar por unidades alternáveis
        /// </summary>
        [DataMember]
        public bool? UnidadesAlternaveis { get; set; }

        /// <summary>
        /// Código do documento
        /// </summary>
        [DataMember]
        public Documento Documento { get; set; }

        /// <summary>
        /// Código do malote
        /// </summary>
        [DataMember]
        public Malote Malote { get; set; }

        /// <summary>
        /// Código do agrupador
        /// </summary>
        [DataMember]
        public Agrupador Agrupador { get; set; }
    }
}
