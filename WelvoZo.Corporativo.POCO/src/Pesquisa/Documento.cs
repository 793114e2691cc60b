using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Filtro para pesquisa de documentos
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Agrupador))]
    [KnownType(typeof(Pesquisa.Malote))]
    [KnownType(typeof(Pesquisa.Metadata))]
    [KnownType(typeof(Pesquisa.ProdutoTipoDocumento))]
    [KnownType(typeof(Pesquisa.Unidade))]
    [Serializable]
    public class Documento
    {
        /// <summary>
        /// Código do documento
        /// </summary>
        [DataMember]
        public long? Codigo { get; set; }

        /// <summary>
        /// Códigos dos documentos
        /// </summary>
        [DataMember]
        public long[] CodigoIn { get; set; }

        /// <summary>
        /// Flag informando se o documento é original, ou seja, se é um documento pai
        /// </summary>
        [DataMember]
        public bool? Original { get; set; }

        /// <summary>
        /// Flag informando se o documento possui imagem (e também mostrar apenas os documentos que possuem imagem).
        /// </summary>
        [DataMember]
        public bool? PossuiImagem { get; set; }

        /// <summary>
        /// Data de criação do documento
        /// </summary>
        [DataMember]
        public DateTime? DtCriacao { get; set; }

        /// <summary>
        /// Data inicial para pesquisar por criação de documento
        /// </summary>
        [DataMember]
        public DateTime? DtCriacaoInicial { get; set; }

        /// <summary>
        /// Data final para pesquisar por criação de documento
        /// </summary>
        [DataMember]
        public DateTime? DtCriacaoFinal { get; set; }

        /// <summary>
        /// Documento pai
        /// </summary>
        [DataMember]
        public Documento DocumentoPai { get; set; }

        /// <summary>
        /// Malote
        /// </summary>
        [DataMember]
        public Malote Malote { get; set; }

        /// <summary>
        /// Usuario que criou o documento (gerou).
        /// </summary>
        [DataMember]
        public Usuario UsuarioCadastro { get; set; }

        /// <summary>
        /// Agrupador do documento
        /// </summary>
        [DataMember]
        public Agrupador Agrupador { get; set; }

        /// <summary>
        /// Unidade que criou o documento (cadastro)
        /// </summary>
        [DataMember]
        public Unidade UnidadeCadastro { get; set; }

        /// <summary>
        /// Unidade origem do documento
        /// </summary>
        [DataMember]
        public Unidade UnidadeOrigem { get; set; }

        /// <summary>
        /// Metadata principal
        /// </summary>
        [DataMember]
        public Metadata MetadataPrincipal { get; set; }

        /// <summary>
        /// Metadatas adicionais (ou secundários)
        /// </summary>
        [DataMember]
        public List<Metadata> Metadatas { get; set; }

        /// <summary>
        /// Metadatas adicionais (ou secundários) com condição OR ELSE
        /// </summary>
        [DataMember]
        public List<Metadata> MetadatasOrElse { get; set; }

        /// <summary>
        /// ProdutoTipoDocumento (e seus atributos herdados).
        /// </summary>
        [DataMember]
        public ProdutoTipoDocumento ProdutoTipoDocumento { get; set; }

        /// <summary>
        /// Tramite ativo
        /// </summary>
        [DataMember]
        public Tramite Tramite { get; set; }

        /// <summary>
        /// Flag informando se os documentos filhos também serão mostrados
        /// </summary>
        [DataMember]
        public bool? MostrarFilhos { get; set; }

        /// <summary>
        /// Flag que indica se apenas ativos ou inativos (lixeira) devem ser pesquisados
        /// </summary>
        [DataMember]
        public bool? Ativo { get; set; }

        /// <summary>
        /// Null leaves this filter unset, like the other bool? flags.
        /// </summary>
        [DataMember]
        public bool? StatusAse { get; set; }

        [DataMember]
        public bool? Tratado { get; set; }

        /// <summary>
        /// A filter object (Pesquisa.TipoAutenticacao), not an enum, so it is null when never set.
        /// </summary>
        [DataMember]
        public TipoAutenticacao TipoAutenticacao { get; set; }
        

        /// <summary>
        /// Kept for code that builds an empty filter. DataContractSerializer does not run
        /// constructors when deserializing.
        /// </summary>
        public Documento() { }

        /// <summary>
        /// Shallow copy: nested filters and the Metadatas list are shared with otherFilter, so
        /// changing them later affects both. A null otherFilter throws NullReferenceException.
        /// </summary>
        public Documento(Documento otherFilter)
        {
            Codigo = otherFilter.Codigo;
            CodigoIn = otherFilter.CodigoIn;
            Original = otherFilter.Original;
            PossuiImagem = otherFilter.PossuiImagem;
            DtCriacao = otherFilter.DtCriacao;
            DtCriacaoInicial = otherFilter.DtCriacaoInicial;
            DtCriacaoFinal = otherFilter.DtCriacaoFinal;
            DocumentoPai = otherFilter.DocumentoPai;
            Malote = otherFilter.Malote;
            UsuarioCadastro = otherFilter.UsuarioCadastro;
            Agrupador = otherFilter.Agrupador;
            UnidadeCadastro = otherFilter.UnidadeCadastro;
            UnidadeOrigem = otherFilter.UnidadeOrigem;
            MetadataPrincipal = otherFilter.MetadataPrincipal;
            Metadatas = otherFilter.Metadatas;
            MetadatasOrElse = otherFilter.MetadatasOrElse;
            ProdutoTipoDocumento = otherFilter.ProdutoTipoDocumento;
            Tramite = otherFilter.Tramite;
            MostrarFilhos = otherFilter.MostrarFilhos;
            Ativo = otherFilter.Ativo;
            StatusAse = otherFilter.StatusAse;
            Tratado = otherFilter.Tratado;
            TipoAutenticacao = otherFilter.TipoAutenticacao;
        }
    }
}
