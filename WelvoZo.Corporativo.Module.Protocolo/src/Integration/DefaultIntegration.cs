/*
 * Looks up an integration record from the identifier in FilterObject and the chosen
 * TipoIntegracao, then checks its product/document-type link and that the current user can reach
 * that product. On success it prepares DocumentoIntegracao with the document type and, when one
 * can be found, an existing document, and raises WorkCompleted. Callers set FilterObject and
 * TipoIntegracao before DoWork, subscribe to Error, then read DocumentoIntegracao, Integracao and
 * CodigoIntegracao. Failures are reported only through the Error event. GetValorMetadata later
 * pulls field values from the loaded record's metadata rows.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.IntegracaoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Integration {
    public class DefaultIntegration : IDocumentIntegration {

        private readonly IIntegracaoService _integracaoService;
        private readonly IProdutoService _produtoService;
        private readonly IDocumentoService _documentoService;

        public event EventHandler<MessageEventArgs> Error;
        public event EventHandler WorkCompleted;

        private string _numeroPacote = string.Empty;
        private string _numeroFila = string.Empty;
        private List<ImagemVO> _imagens = new List<ImagemVO>();
        private bool _canChangeTipoDoc = true;

        private object _filterObject;
        private TB_DOCUMENTOS _documentoIntegracao;
        private TB_INTEGRACAO _integracao;
        /// <summary>
        /// Reset to null at the start of every DoWork run and set only at the end of the success
        /// path, so null afterwards means the last run stopped early.
        /// </summary>
        private long? _codigoIntegracao;

        public DefaultIntegration(IProdutoService produtoService,
            IIntegracaoService integracaoService,
            IDocumentoService documentoService) {
            _integracaoService = integracaoService;
            _produtoService = produtoService;
            _documentoService = documentoService;
        }

        public object FilterObject {
            get { return _filterObject; }
            set { _filterObject = value; }
        }

        public TB_DOCUMENTOS DocumentoIntegracao {
            get { return _documentoIntegracao; }
            set { _documentoIntegracao = value; }
        }

        public string NumeroPacote {
            get { return _numeroPacote; }
            set { _numeroPacote = value; }
        }

        public string NumeroFila {
            get { return _numeroFila; }
            set { _numeroFila = value; }
        }


        public TB_INTEGRACAO Integracao {
            get { return _integracao; }
            set { _integracao = value; }
        }

        public List<ImagemVO> Imagens {
            get { return _imagens; }
            set { _imagens = value; }
        }

        public bool CanChangeTipoDoc {
            get { return _canChangeTipoDoc; }
            set { _canChangeTipoDoc = value; }
        }

        public long? CodigoIntegracao {
            get { return _codigoIntegracao; }
            set { _codigoIntegracao = value; }
        }

        public TipoIntegração TipoIntegracao { get; set; }

        public void DoWork() {
            var identificador = FilterObject != null ? FilterObject.ToString() : null;
            ObservableCollection<TB_PRODUTO> produtos;
            _codigoIntegracao = null;
            // Every failure path below calls Error.Invoke directly, so a missing subscriber is
            // rejected here, before any service call is made.
            if (Error == null)
                throw new Exception();

            if (identificador == null) {
                // Returns without touching DocumentoIntegracao or Integracao, so values from an
                // earlier successful run are left in place.
                Error.Invoke(this, new MessageEventArgs(string.Format("O número {0} está vazio!", TipoIntegracao), TipoBotao.Ok, TipoInformacao.Alerta));
                return;
            }

            // A fresh document is created before the lookup so the success path can fill it. Each
            // failure path below sets it back to null.
            DocumentoIntegracao = new TB_DOCUMENTOS();
            Integracao = _integracaoService.LoadByIdentificadorTipoIntegração(identificador, TipoIntegracao);
            if (Integracao == null) {
                if (TipoIntegracao==TipoIntegração.Consorcio) {
                    // The Consórcio case asks a Yes/No question instead of showing a plain alert.
                    // Acting on the answer is left to the Error handler.
                    Error.Invoke(this, new MessageEventArgs(string.Format("Número de contrato de Consórcio não encontrado. Caso esteja certo do número, realize o cadastro manual.\nDeseja ser redirecionado para a aba de cadastro?", TipoIntegracao), TipoBotao.YesNo, TipoInformacao.Pergunta));
                }
                else {

                    Error.Invoke(this, new MessageEventArgs(string.Format("{0} não encontrado. ", TipoIntegracao), TipoBotao.Ok, TipoInformacao.Alerta));
                }
                
                DocumentoIntegracao = null;
                return;
            }
            // Resolves the product/document-type link from the cache using the integration's
            // CO_PRODUTO_TIPODOCUMENTO.
            RL_PRODUTO_TIPODOCUMENTO rlProdTipoDocumento = TipoDocumentoCache.GetRlProdTipoDoc(Integracao.CO_PRODUTO_TIPODOCUMENTO);

           
            if (rlProdTipoDocumento == null) {
                Error.Invoke(this, new MessageEventArgs("Tipo de documento não encontrado na base de dados!", TipoBotao.Ok, TipoInformacao.Alerta));
                DocumentoIntegracao = null;
                Integracao = null;
                return;
            }

            // Products come from the cache when it is enabled. Otherwise they are queried with the
            // current user's access filter and sorted by name.
            if (TipoDocumentoCache.CacheProduto)
                produtos = TipoDocumentoCache.ListProdutos;
            else {
                var filterProduto = _produtoService.FilterWithAccess(new Usuario
                { Codigo = UsuarioWPF.GetUser().CodUsuario });
                produtos = new ObservableCollection<TB_PRODUTO>(filterProduto.OrderBy(p => p.NO_PRODUTO));
            }
            // The linked product must be among the user's accessible products. If it is not, both
            // outputs are cleared and ALERTA_014 is shown.
            if (!produtos.Any(p => p.CO_SEQ_PRODUTO == rlProdTipoDocumento.CO_PRODUTO)) {
                Error.Invoke(this, new MessageEventArgs(Resources.ALERTA_014, TipoBotao.Ok, TipoInformacao.Alerta));
                DocumentoIntegracao = null;
                Integracao = null;
                return;
            }


            DocumentoIntegracao.CO_PROTIPODOC = rlProdTipoDocumento.CO_SEQ_PRODUTO_TIPODOC;
            // A document reference already stored on the integration is reused directly, so no
            // search is needed.
            if (Integracao.CO_DOCUMENTO_REFERENCIA != null)
                DocumentoIntegracao.CO_SEQ_DOCUMENTO = Integracao.CO_DOCUMENTO_REFERENCIA.Value;
            else {
                // A page size of 2 is enough to tell a unique match from an ambiguous one. One hit
                // is linked; with two hits nothing is linked.
                var paginacao = new PaginacaoControl()
                { RegistrosPorPagina = 2, PaginaAtual = 1 };
            var filterDoc=     _documentoService.FilterFullText(new Usuario{
                    Codigo = UsuarioWPF.GetUser().CodUsuario
                }, new POCO.Pesquisa.Documento(){ProdutoTipoDocumento = new ProdutoTipoDocumento(){Codigo = Integracao.CO_PRODUTO_TIPODOCUMENTO}}, Integracao.NU_IDENTIFICADOR, ref paginacao);
                         // Only a single hit links the document. The integration is then saved
                         // with the reference and ST_IMPORTACAO set, so the next run takes the
                         // direct path above. With zero or two hits, CO_SEQ_DOCUMENTO keeps its
                         // default value.
                         if (filterDoc.Any() && filterDoc.Count == 1) {
                             Integracao.CO_DOCUMENTO_REFERENCIA = DocumentoIntegracao.CO_SEQ_DOCUMENTO = filterDoc.First().CO_SEQ_DOCUMENTO;
                             Integracao.ST_IMPORTACAO = true;
                             _integracaoService.Save(Integracao);
                 }
            }
            // Set even when no document was found, so a non-null code confirms the integration and
            // product checks passed, not that a document was linked.
            _codigoIntegracao = Integracao.CO_SEQ_INTEGRACAO;

            if (WorkCompleted!=null) {
                // Handlers receive null as their EventArgs.
                WorkCompleted.Invoke(this,null);
            }
        }

     
        /// <summary>
        /// Returns the stored text of the first metadata row whose CO_METADATA equals the field's
        /// Codigo. This only happens while an integration is loaded and not yet tied to a document;
        /// otherwise, or when no row matches, it returns an empty string. For Decimal, Moeda and
        /// Numero fields, any content containing "?" yields an empty string: "12?5" gives "" while
        /// "125" is returned as is.
        /// </summary>
        public object GetValorMetadata(ITipoMetadata taTipoMeta) {
            if (Integracao != null) {
                if (Integracao.CO_DOCUMENTO_REFERENCIA == null) {
                    foreach (RL_INTEGRACAO_METADATA rlMeta in Integracao.RL_INTEGRACAO_METADATA) {
                        if (rlMeta.CO_METADATA == taTipoMeta.Codigo) {
                            if (taTipoMeta.Tipo == TipoMetadata.Decimal || taTipoMeta.Tipo == TipoMetadata.Moeda ||
                                taTipoMeta.Tipo == TipoMetadata.Numero) {
                                if (rlMeta.TX_CONTEUDO.Contains("?"))
                                    return "";
                                return rlMeta.TX_CONTEUDO;
                            } else
                                return rlMeta.TX_CONTEUDO;
                        }
                    }
                }
            }
            return string.Empty;
        }


    }


}
