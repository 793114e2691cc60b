using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa do agrupador
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Documento))]
    [KnownType(typeof(Pesquisa.Fila))]
    [KnownType(typeof(Pesquisa.Malote))]
    [KnownType(typeof(Pesquisa.Metadata))]
    [KnownType(typeof(Pesquisa.MetadataBase))]
    [KnownType(typeof(Pesquisa.MetadataBoleano))]
    [KnownType(typeof(Pesquisa.MetadataData))]
    [KnownType(typeof(Pesquisa.MetadataInteiro))]
    [KnownType(typeof(Pesquisa.MetadataTabela))]
    [KnownType(typeof(Pesquisa.MetadataTexto))]
    [KnownType(typeof(Pesquisa.MetadataTextoLongo))]
    [KnownType(typeof(Pesquisa.TipoMetadataEdit))]
    [KnownType(typeof(Pesquisa.TipoMetadataMonetario))]
    [KnownType(typeof(Pesquisa.TipoMetadataNumerico))]
    [KnownType(typeof(Pesquisa.TipoMetadataTabela))]
    [KnownType(typeof(Pesquisa.TipoMetadataTabelaColuna))]
    [KnownType(typeof(Pesquisa.TipoMetadataTexto))]
    [KnownType(typeof(Pesquisa.Tramite))]
    [KnownType(typeof(Pesquisa.TipoGrupos))]
    [Serializable]
    public class Agrupador
    {
        /// <summary>
        /// Código do agrupador
        /// </summary>
        [DataMember]
        public long? Codigo { get; set; }

        /// <summary>
        /// Metadata principal
        /// </summary>
        [DataMember]
        public Metadata MetadataPrincipal { get; set; }

        /// <summary>
        /// Metadatas adicionais
        /// </summary>
        [DataMember]
        public List<Metadata> Metadatas { get; set; }

        /// <summary>
        /// Metadatas adicionais, com a condição OR ELSE
        /// </summary>
        [DataMember]
        public List<Metadata> MetadatasOrElse { get; set; }

        /// <summary>
        /// Metadata list for the "does not contain" condition, apart from the AND list Metadatas
        /// and the OR ELSE list.
        /// </summary>
        [DataMember]
        public List<Metadata> MetadatasNotContains { get; set; }

        /// <summary>
        /// Códigos dos agrupadores
        /// </summary>
        [DataMember]
        public long[] CodigoIn { get; set; }

        /// <summary>
        /// Data de criação mínima
        /// </summary>
        [DataMember]
        public DateTime? DtCriacaoInicial { get; set; }

        /// <summary>
        /// Data final de criação
        /// </summary>
        [DataMember]
        public DateTime? DtCriacaoFinal { get; set; }

        /// <summary>
        /// ProdutoTipoDocumento (e seus atributos herdados).
        /// </summary>
        [DataMember]
        public ProdutoTipoDocumento ProdutoTipoDocumento { get; set; }

        /// <summary>
        /// Flag informando se o campo será sorteado pelo metadata [principal]
        /// </summary>
        [DataMember]
        public bool? SorteadorPrincipal { get; set; }

        /// <summary>
        /// Unidade cadastro
        /// </summary>
        [DataMember]
        public Unidade UnidadeCadastro { get; set; }

        /// <summary>
        /// Unidade origem
        /// </summary>
        [DataMember]
        public Unidade UnidadeOrigem { get; set; }

        /// <summary>
        /// Tramite ativo
        /// </summary>
        [DataMember]
        public Tramite Tramite { get; set; }

        /// <summary>
        /// TipoGrupos
        /// </summary>
        [DataMember]
        public TipoGrupos TipoGrupos { get; set; }

        /// <summary>
        /// Número do Documento
        /// </summary>
        [DataMember]
        public Documento Documento { get; set; }

        /// <summary>
        /// Malote do agrupador
        /// </summary>
        [DataMember]
        public Malote Malote { get; set; }

        /// <summary>
        /// Fila do agrupador
        /// </summary>
        [DataMember]
        public Fila Fila { get; set; }

        /// <summary>
        /// Flag que indica se apenas ativos ou inativos (lixeira) devem ser pesquisados
        /// </summary>
        [DataMember]
        public bool? Ativo { get; set; }

        /// <summary>
        /// Nullable, so null leaves this filter unset.
        /// </summary>
        [DataMember]
        public bool? StatusAse { get; set; }

        /// <summary>
        /// Nullable here, unlike TipoAutenticacao in Documento, so an Agrupador filter can leave it
        /// unset.
        /// </summary>
        [DataMember]
        public TipoAutenticacao? TipoAutenticacao { get; set; }
    }
}
