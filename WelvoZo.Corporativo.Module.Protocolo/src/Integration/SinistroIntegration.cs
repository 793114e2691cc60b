/*
 * Turns a claim number passed in FilterObject into a new TB_DOCUMENTOS to be created, choosing one
 * of three lookups by the number's leading digits. Claims with the 1061, 1065, 1066 or 1068
 * prefixes use the automation service and set only the document type. The 1018 prefix searches for
 * a lottery policy document as parent. Any other number goes through claim data to a proposal
 * document as parent. Outcomes reach the caller only through the Error and WorkCompleted events.
 * GetValorMetadata later answers metadata values from whatever state DoWork left behind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.PropostaService;
using WelvoZo.Corporativo.ServiceClient.SetipAutomationService;
using WelvoZo.Corporativo.ServiceClient.SinistroService;
using WelvoZo.ProverImagem.Model;

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    class SinistroIntegration : IDocumentIntegration
    {
        readonly IPropostaService _propostaService;
        readonly IProdutoService _produtoService;
        readonly IDocumentoService _documentoService;
        readonly ISinistroResidencialService _sinistroService;
        private readonly ISetipAutomationContract _setipAutomationService;
        object _filterObject;
        TB_DOCUMENTOS _documentoIntegracao;
        /// <summary>
        /// Starts as an empty document, so DocumentoPaiSinistro is never null before a lookup
        /// replaces it.
        /// </summary>
        TB_DOCUMENTOS _documentoPaiSinistro = new TB_DOCUMENTOS();
        TB_SINISTRO_LOTERICO _sinistro;
        SinistroDados[] _sinistroDados;
        TB_IMAGEM_REJEITADA _imagemRejeitada;
        public string _numeroPacote = string.Empty;
        public string _numeroFila = string.Empty;
        /// <summary>
        /// Non-null until the automation branch assigns the service result, which may be null.
        /// </summary>
        TB_INTEGRACAO _integracao = new TB_INTEGRACAO();
        List<WelvoZo.Corporativo.Infrastructure.VO.ImagemVO> _imagens = new List<Infrastructure.VO.ImagemVO>();
        /// <summary>
        /// Nothing in this class changes it, so it stays true.
        /// </summary>
        bool _canChangeTipoDoc = true;
        long? _numeroSinistro;
        long? _codigoIntegracao;

        public SinistroIntegration(IProdutoService produtoService, IPropostaService propostaService, IDocumentoService documentoService, ISinistroResidencialService sinistroService, ISetipAutomationContract setipAutomationService)
        {
            _propostaService = propostaService;
            _produtoService = produtoService;
            _documentoService = documentoService;
            _sinistroService = sinistroService;
            _setipAutomationService = setipAutomationService;
        }

        #region IDocumentIntegration Members

        public void DoWork()
        {
            // An unboxing cast: a boxed long or null works, while any other boxed type, int
            // included, throws InvalidCastException. Null is caught by the HasValue check below.
            NumeroSinistro = (long?)FilterObject;

            // Every failure is reported through Error, so a caller must subscribe before calling
            // DoWork or get a bare exception.
            if (Error == null)
            {
                throw new Exception();
            }

            if (!NumeroSinistro.HasValue)
            {
                Error(this, new MessageEventArgs("Valor inválido para o campo de sinistro!", TipoBotao.Ok, TipoInformacao.Alerta));
                return;
            }

            // A fresh document is created on each run, and each failure path sets it back to null.
            // A null DocumentoIntegracao therefore marks a failed run.
            DocumentoIntegracao = new TB_DOCUMENTOS();

            //buscar integração data quando o sinistro estiver na lista de vidros
            if (NumeroSinistro.Value.ToString().StartsWith("1061") || NumeroSinistro.Value.ToString().StartsWith("1065")
                || NumeroSinistro.Value.ToString().StartsWith("1066") || NumeroSinistro.Value.ToString().StartsWith("1068"))
            {
                try
                {
                     // Claims with these prefixes come from the automation service; if that call
                     // throws, Error is raised and the method returns.
                     Integracao = _setipAutomationService.GetSinistro(NumeroSinistro.Value.ToString());
                }
                catch (Exception)
                {
                    DocumentoIntegracao = null;
                    Error(this, new MessageEventArgs("Não foi possível consultar o sinistro informado!", TipoBotao.Ok, TipoInformacao.Alerta));
                    return;
                }

                // When the service returns null, the method reaches the return below without
                // raising Error or WorkCompleted.
                if (Integracao != null)
                {
                    // Loads the product and document-type relation, whose CO_PRODUTO is checked
                    // next.
                    Integracao.RL_PRODUTO_TIPODOCUMENTO = _produtoService.CapturarRlPRodutoTipoDoc(Integracao.CO_PRODUTO_TIPODOCUMENTO);

                    ObservableCollection<TB_PRODUTO> produtosBag;
                    // The user's visible products come from the cache when it is enabled.
                    // Otherwise they come from the service, filtered by user code and unit and
                    // sorted by name.
                    if (TipoDocumentoCache.CacheProduto)
                        produtosBag = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
                    else
                    {
                        var produtos = _produtoService.FilterWithAccess(new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario, Unidade = new Unidade() { Codigo = UsuarioWPF.GetUser().Unidade } });
                        produtosBag = new ObservableCollection<TB_PRODUTO>(produtos.OrderBy(p => p.NO_PRODUTO));
                    }

                    // Product 36 is looked up as 97, and every other product as itself. For
                    // example, a relation with CO_PRODUTO 36 passes only if 97 is in the user's
                    // list. Failing that, ALERTA_014 is raised and the document cleared.
                    if (produtosBag.Where(p => p.CO_SEQ_PRODUTO == (Integracao.RL_PRODUTO_TIPODOCUMENTO.CO_PRODUTO == 36 ? 97 : Integracao.RL_PRODUTO_TIPODOCUMENTO.CO_PRODUTO)).FirstOrDefault() == null)
                    {
                        DocumentoIntegracao = null;
                        Error(this, new MessageEventArgs(Resources.ALERTA_014, TipoBotao.Ok, TipoInformacao.Alerta));
                        return;
                    }

                    // Only the document type is set here. No parent document is linked in this
                    // branch.
                    DocumentoIntegracao.CO_PROTIPODOC = Integracao.CO_PRODUTO_TIPODOCUMENTO;

                    if (WorkCompleted != null)
                    {
                        WorkCompleted(this, null);
                    }
                }

                // This return keeps the automation branch from falling into the lottery or
                // claim-data flows.
                return;
            }

            //buscar no dbcorporativo quando a chave for igual a apólice loterica
            if (NumeroSinistro.ToString().StartsWith("1018"))
            {
                // Only the first matching lottery claim is used.
                SinistroLoterico = _propostaService.FilterSinistroLoterico(new SinistroLoterico
                {
                    NumeroApolice = NumeroSinistro
                }, null).FirstOrDefault();

                if (SinistroLoterico == null)
                {
                    DocumentoIntegracao = null;
                    Error(this, new MessageEventArgs("Não há proposta(s) associada(s) ao sinistro informado!", TipoBotao.Ok, TipoInformacao.Alerta));
                    return;
                }
                // BuscaProposta may find no parent, in which case the document keeps no parent and
                // WorkCompleted still fires below.
                BuscaProposta();
            }
            // fluxo que busca a inforamacao do dados do ssinistro na DB SINISTRO datadados/svp
            else
            {
                // Any empty or null result stops with the same message as the lottery branch.
                SinistroDados = _sinistroService.GetDadosSinistroBySinistro(NumeroSinistro.Value);
                if (SinistroDados == null || SinistroDados.Length == 0)
                {
                    Error(this, new MessageEventArgs("Não há proposta(s) associada(s) ao sinistro informado!", TipoBotao.Ok, TipoInformacao.Alerta));
                    DocumentoIntegracao = null;
                    return;
                }
                // If no proposal document is found, the document is left without a parent, and
                // WorkCompleted is still raised.
                VinculaDocumentoPaiProposta();
            }


            // Raised with null event args, so handlers must read results from the properties.
            if (WorkCompleted != null)
            {
                WorkCompleted(this, null);
            }
        }

        /// <summary>
        /// Answers a metadata value with the first match in this order: rejected-image metadata by
        /// code, integration metadata by code, then the two fixed descriptions. For alphabetic,
        /// numeric and alphanumeric kinds, content containing "?" comes back as an empty string.
        /// Other kinds return the stored content unchanged. Returns an empty string when nothing
        /// matches.
        /// </summary>
        public object GetValorMetadata(ITipoMetadata taTipoMeta)
        {
            if (_imagemRejeitada != null)
            {
                foreach (RL_IMG_REJEITADA_METADATA rel in _imagemRejeitada.RL_IMG_REJEITADA_METADATA)
                {
                    if (rel.CO_METADA == taTipoMeta.Codigo)
                    {
                        if (taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Alfabetico || taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Numerico || taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Alfanumerico)
                        {
                            if (rel.TX_CONTEUDO.Contains("?"))
                                return "";
                            else
                                return rel.TX_CONTEUDO;
                        }
                        else
                            return rel.TX_CONTEUDO;
                    }
                }
            }
            if (Integracao != null)
            {
                foreach (RL_INTEGRACAO_METADATA rel in Integracao.RL_INTEGRACAO_METADATA)
                {
                    if (rel.CO_METADATA == taTipoMeta.Codigo)
                    {
                        if (taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Alfabetico || taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Numerico || taTipoMeta.Tipo == WelvoZo.Corporativo.POCO.Enums.TipoMetadata.Alfanumerico)
                        {
                            if (rel.TX_CONTEUDO.Contains("?"))
                                return "";
                            else
                                return rel.TX_CONTEUDO;
                        }
                        else
                            return rel.TX_CONTEUDO;
                    }
                }

            }

            // DocumentoIntegracao is non-null only after a DoWork run that did not fail, so the
            // claim number is offered only then.
            if (DocumentoIntegracao != null && taTipoMeta.Descricao.Equals("NUMERO_SINISTRO"))
            {
                return NumeroSinistro.ToString();
            }
            if (SinistroLoterico != null && taTipoMeta.Descricao.Equals("NOME_SEGURADO"))
            {
                return SinistroLoterico.NO_LOTERICA;
            }

            return string.Empty;
        }
        #endregion

        #region IDocumentIntegration Members


        /// <summary>
        /// Searches full text for the policy number with and without a leading zero. For example,
        /// 1018123 becomes "1018123 or 01018123". Only the first page of 10 results is examined,
        /// with one Load call per result to read its metadata. The first document whose metadata
        /// with a description containing APOLICE equals either form becomes the parent.
        /// </summary>
        private void BuscaProposta()
        {
            var nuApoliceString = SinistroLoterico.NU_APOLICE.ToString();

            var nuApoliceStringComZero = nuApoliceString.Insert(0, "0");

            var paginador = new WelvoZo.Util.Paginacao.PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10 };

            var documentos = _documentoService.FilterFullText(new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, new Documento
            {
                ProdutoTipoDocumento = new ProdutoTipoDocumento { Codigo = null }
            }, string.Format("{0} or {1}", nuApoliceString, nuApoliceStringComZero), ref paginador);

            // Zero stands for not found. Nothing on the document is set then.
            long coDocumentoPai = 0;

            foreach (TB_DOCUMENTOS doc in documentos)
            {
                var metadados = _documentoService.Load(new Documento { Codigo = doc.CO_SEQ_DOCUMENTO }, new ObservableCollection<string> { "RL_DOCUMENTO_METADATA.VW_TIPO_METADATA" }).RL_DOCUMENTO_METADATA;

                if (metadados.Any(n => n.VW_TIPO_METADATA.DS_DESCRICAO.Contains("APOLICE") && (n.TX_CONTEUDO == nuApoliceString || n.TX_CONTEUDO == nuApoliceStringComZero)))
                {
                    coDocumentoPai = doc.CO_SEQ_DOCUMENTO;
                    break;
                }
            }

            if (coDocumentoPai != 0)
            {
                // The parent is reloaded including VW_PRODUTO_TIPO_DOCUMENTO, because
                // DefinirTipoDocProcessoSinistro reads its CO_PRODUTO.
                DocumentoPaiSinistro = _documentoService.Load(new Documento { Codigo = coDocumentoPai }, new ObservableCollection<string> { "VW_PRODUTO_TIPO_DOCUMENTO" });

                DocumentoIntegracao.CO_DOCUMENTO_PAI = coDocumentoPai;
                DocumentoIntegracao.CO_UNIDADE_ORIGEM = DocumentoPaiSinistro.CO_UNIDADE_ORIGEM;
                DocumentoIntegracao.ST_ORIGINAL = true;
                DefinirTipoDocProcessoSinistro();

                // Links the parent entity itself, along with the key set above.
                DocumentoIntegracao.TB_DOCUMENTOS_PAI = DocumentoPaiSinistro;
            }
        }

        /// <summary>
        /// Links the new document to the proposal document of the first claim-data row. It requires
        /// SinistroDados to be non-empty, which DoWork checks before calling.
        /// </summary>
        public void VinculaDocumentoPaiProposta()
        {
            DocumentoPaiSinistro = LoadProposta(SinistroDados.FirstOrDefault().numProposta);
            if (DocumentoPaiSinistro == null)
            {
                // No proposal document was found, so none of the parent fields are set.
                return;
            }

            DocumentoIntegracao.CO_DOCUMENTO_PAI = DocumentoPaiSinistro.CO_SEQ_DOCUMENTO;
            DocumentoIntegracao.CO_UNIDADE_ORIGEM = DocumentoPaiSinistro.CO_UNIDADE_ORIGEM;
            DocumentoIntegracao.ST_ORIGINAL = true;
            DefinirTipoDocProcessoSinistro();

            DocumentoIntegracao.TB_DOCUMENTOS_PAI = DocumentoPaiSinistro;
        }

        /// <summary>
        /// Gives the new document the "PROCESSO DE SINISTRO" type of the parent's product, for both
        /// the lottery and the proposal flow; the type is left unset when the product has none.
        /// </summary>
        private void DefinirTipoDocProcessoSinistro()
        {
            // Reads the product from the parent's product and document-type view, which must have
            // been loaded with it.
            var tipoDoc = _produtoService.FiltrarRlsProdTipoDoc((int)DocumentoPaiSinistro.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO).Where(p => p.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.Equals("PROCESSO DE SINISTRO")).FirstOrDefault();
            if (tipoDoc != null)
                DocumentoIntegracao.CO_PROTIPODOC = tipoDoc.CO_SEQ_PRODUTO_TIPODOC;
        }

        public TB_DOCUMENTOS DocumentoPaiSinistro
        {
            get { return _documentoPaiSinistro; }
            set { _documentoPaiSinistro = value; }
        }

        /// <summary>
        /// Finds the metadata definition named NUMERO_PROPOSTA, using the first if several come
        /// back. It then loads by full text the document whose main metadata equals the proposal
        /// number, including the product and document-type view. Returns null when no such
        /// definition exists.
        /// </summary>
        private TB_DOCUMENTOS LoadProposta(long nuProposta)
        {
            var documentoMetadados = _produtoService.FiltrarMetadata("NUMERO_PROPOSTA", null, null);

            if (documentoMetadados == null || documentoMetadados.Count == 0)
            {
                return null;
            }

            var documentoMetadado = documentoMetadados.FirstOrDefault();


            var documento = new Documento
            {
                MetadataPrincipal = new Metadata
                                        {
                                            Codigo = documentoMetadado.CO_SEQ_METADATA,
                                            Valor = nuProposta.ToString()
                                        }
            };

            var usuario = new Usuario
            {
                Codigo = UsuarioWPF.GetUser().CodUsuario
            };

            return _documentoService.LoadFullText(usuario, documento, new ObservableCollection<string> { "VW_PRODUTO_TIPO_DOCUMENTO" });
        }

        public TB_DOCUMENTOS DocumentoIntegracao
        {
            get { return _documentoIntegracao; }
            set { _documentoIntegracao = value; }
        }

        public string NumeroPacote
        {
            get { return _numeroPacote; }
            set { _numeroPacote = value; }
        }

        public string NumeroFila
        {
            get { return _numeroFila; }
            set { _numeroFila = value; }
        }

        public TB_SINISTRO_LOTERICO SinistroLoterico
        {
            get { return _sinistro; }
            set { _sinistro = value; }
        }

        public SinistroDados[] SinistroDados
        {
            get { return _sinistroDados; }
            set { _sinistroDados = value; }
        }

        public TB_IMAGEM_REJEITADA ImagemRejeitada
        {
            get { return _imagemRejeitada; }
            set { _imagemRejeitada = value; }
        }

        public TB_INTEGRACAO Integracao
        {
            get { return _integracao; }
            set { _integracao = value; }
        }


        public List<WelvoZo.Corporativo.Infrastructure.VO.ImagemVO> Imagens
        {
            get { return _imagens; }
            set { _imagens = value; }
        }


        public object FilterObject
        {
            get
            {
                return _filterObject;
            }
            set
            {
                _filterObject = value;
            }
        }

        /// <summary>
        /// DoWork sets it from FilterObject at the start. GetValorMetadata reads it for
        /// NUMERO_SINISTRO.
        /// </summary>
        public long? NumeroSinistro
        {
            get { return _numeroSinistro; }
            set { _numeroSinistro = value; }
        }

        public bool CanChangeTipoDoc
        {
            get { return _canChangeTipoDoc; }
            set { _canChangeTipoDoc = value; }
        }

        public long? CodigoIntegracao
        {
            get
            {
                return _codigoIntegracao;
            }
            set
            {
                _codigoIntegracao = value;
            }
        }

        /// <summary>
        /// Must have a subscriber before DoWork, which throws otherwise.
        /// </summary>
        public event EventHandler<MessageEventArgs> Error;

        public event EventHandler WorkCompleted;

        #endregion
    }
}
