/*
 * Turns a rejected image, passed in through FilterObject, into a new TB_DOCUMENTOS that is
 * pre-filled for the operator and exposed through the public properties. DoWork casts
 * FilterObject, copies the image bytes into Imagens, resolves the product against the user's
 * product list, and presets the document type, origin unit, queue number and package number. On
 * success it raises WorkCompleted; on failure it raises Error and stops early. GetValorMetadata
 * later answers metadata lookups from the same ImagemRejeitada, so it returns empty strings until
 * DoWork has run. Error is invoked without a null check, so a handler must be attached before
 * calling DoWork.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    /// <summary>
    /// Classe de integração que processa mensagens vindas do Prover Fila quando este não foi capaz de determinar o número da OS corretamente. 
    /// A intenção é que o operador determine o número da OS a partir de outras informações na imagem que podem ser informadas neste momento (CNPJ, CPF, Seguradora, Lacre, etc)
    /// </summary>
    internal class ImagemRejeitadaIntegration: IDocumentIntegration
    {
        #region Dependencias
        /// <summary>
        /// Only used when the product cache is off, to list the products the current user can
        /// access.
        /// </summary>
        private readonly IProdutoService _produtoService;
        /// <summary>
        /// Converts the unit text stored under metadata code 0 into the document's
        /// CO_UNIDADE_ORIGEM.
        /// </summary>
        private readonly IEmpresaService _empresaService;
        
        #endregion

        #region Propriedades

        /// <summary>
        /// Input for DoWork; anything other than a TB_IMAGEM_REJEITADA, including null, ends in the
        /// "not found" error.
        /// </summary>
        private object _filterObject;
        public object FilterObject
        {
            get { return _filterObject; }
            set { _filterObject = value; }
        }

        /// <summary>
        /// Result of DoWork; each run replaces it with a new instance, and it is set to null when
        /// the product cannot be resolved.
        /// </summary>
        private TB_DOCUMENTOS _documentoIntegracao;
        public TB_DOCUMENTOS DocumentoIntegracao
        {
            get { return _documentoIntegracao; }
            set { _documentoIntegracao = value; }
        }

        /// <summary>
        /// Stays empty unless the rejected image has a CO_PACOTE value.
        /// </summary>
        private string _numeroPacote = string.Empty;
        public string NumeroPacote
        {
            get { return _numeroPacote; }
            set { _numeroPacote = value; }
        }

        /// <summary>
        /// Stays empty when CO_FILA is null or negative.
        /// </summary>
        private string _numeroFila = string.Empty;
        public string NumeroFila
        {
            get { return _numeroFila; }
            set { _numeroFila = value; }
        }

        private TB_IMAGEM_REJEITADA imagemRejeitada;
        public TB_IMAGEM_REJEITADA ImagemRejeitada
        {
            get { return imagemRejeitada; }
            set { imagemRejeitada = value; }
        }

        /// <summary>
        /// DoWork appends to this list and never clears it, so a second run adds the same image
        /// again.
        /// </summary>
        private System.Collections.Generic.List<ImagemVO> _imagens = new System.Collections.Generic.List<ImagemVO>();
        public System.Collections.Generic.List<ImagemVO> Imagens
        {
            get { return _imagens; }
            set { _imagens = value; }
        }

        private bool _canChangeTipoDoc = true;
        public bool CanChangeTipoDoc
        {
            get { return _canChangeTipoDoc; }
            set { _canChangeTipoDoc = value; }
        }

        private Int64? _codigoIntegracao;
        public Int64? CodigoIntegracao
        {
            get { return _codigoIntegracao; }
            set { _codigoIntegracao = value; }
        }
        #endregion

        /// <summary>
        /// Raised with an alert message when DoWork cannot build the document; WorkCompleted is not
        /// raised in that case.
        /// </summary>
        public event EventHandler<MessageEventArgs> Error;

        public event EventHandler WorkCompleted;

        public ImagemRejeitadaIntegration(IProdutoService produtoService, IEmpresaService empresaService)
        {
            
            _produtoService = produtoService;
            _empresaService = empresaService;
        }

        public void DoWork()
        {
            // The `as` cast yields null for any other type, which leads to the else branch at the
            // end.
            this.ImagemRejeitada = (this.FilterObject as TB_IMAGEM_REJEITADA);

            if (this.ImagemRejeitada != null)
            {
                if (this.ImagemRejeitada.BL_IMAGEM != null)
                {
                    // An image without BL_IMAGEM contributes nothing, so Imagens can stay empty
                    // while the document is still built.
                    this.Imagens.Add(new ImagemVO { Conteudo = this.ImagemRejeitada.BL_IMAGEM, Extensao = this.ImagemRejeitada.DS_EXTENSAO });
                }
                
                this.DocumentoIntegracao = new TB_DOCUMENTOS();

                ObservableCollection<TB_PRODUTO> produtos;

                // Products come either from the shared cache or from the service filtered by the
                // current user's code, sorted by NO_PRODUTO.
                if (Controls.TipoDocumentoCache.CacheProduto)
                {
                    produtos = new ObservableCollection<TB_PRODUTO>(WelvoZo.Corporativo.Controls.TipoDocumentoCache.ListProdutos);
                }
                else
                {
                    ObservableCollection<TB_PRODUTO> new_produtos =
                              _produtoService.FilterWithAccess(new Usuario
                              {
                                  Codigo = UsuarioWPF.GetUser().CodUsuario
                              });

                    produtos = new ObservableCollection<TB_PRODUTO>(
                                            new_produtos.OrderBy(p => p.NO_PRODUTO));

                }
                
                // A CO_PRODUTO of 0 or less skips product resolution, leaving the document with
                // neither product nor type.
                if (this.ImagemRejeitada.CO_PRODUTO > 0)
                {

                    // The product must be in the list loaded above; a product the user cannot
                    // access is treated as not found.
                    TB_PRODUTO produtoSelecionado = produtos.Where(p => p.CO_SEQ_PRODUTO == this.ImagemRejeitada.CO_PRODUTO).FirstOrDefault();

                    if (produtoSelecionado != null)
                    {
                        // The operator's complement is matched against the type descriptions after
                        // replacing "/" with "-", so "A/B" matches a type described as "A-B".
                        // SingleOrDefault throws if two types share that description, and a null
                        // complement means no match.
                        RL_PRODUTO_TIPODOCUMENTO prodTpDoc = (ImagemRejeitada.DS_COMPLEMENTO_OPERADOR != null) ?
                            TipoDocumentoCache.GetProduto(produtoSelecionado.CO_SEQ_PRODUTO).RL_PRODUTO_TIPODOCUMENTO.SingleOrDefault(p => p.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.Equals(ImagemRejeitada.DS_COMPLEMENTO_OPERADOR.Replace("/", "-"))) :
                            null;

                        // When no type matches, only the product is preset through
                        // VW_PRODUTO_TIPO_DOCUMENTO, and the type is left for the operator to
                        // choose.
                        if (prodTpDoc != null)
                        {
                            // Metadata code 0 carries the unit text; SingleOrDefault throws if the
                            // image has more than one such entry.
                            RL_IMG_REJEITADA_METADATA unidadeOsImgRejMetadata = ImagemRejeitada.RL_IMG_REJEITADA_METADATA.SingleOrDefault(P => P.CO_METADA == 0);

                            if (unidadeOsImgRejMetadata != null)
                            {                                
                                this.DocumentoIntegracao.CO_UNIDADE_ORIGEM = _empresaService.CapturarCodigoUnidadeAG(unidadeOsImgRejMetadata.TX_CONTEUDO);
                            }

                            this.DocumentoIntegracao.CO_PROTIPODOC = prodTpDoc.CO_SEQ_PRODUTO_TIPODOC;
                        }
                        else
                            this.DocumentoIntegracao.VW_PRODUTO_TIPO_DOCUMENTO = new VW_PRODUTO_TIPO_DOCUMENTO { CO_PRODUTO = this.ImagemRejeitada.CO_PRODUTO };
                    }
                    else
                    {
                        // Nulls the document and returns before WorkCompleted, so the caller's
                        // view sees no document.
                        this.Error(this, new MessageEventArgs(Resources.ALERTA_014, TipoBotao.OK, TipoInformacao.Alerta));
                        this.DocumentoIntegracao = null;
                        return;
                    }
                        
                }

                // These two flags are set on every successful path, whether or not a product was
                // resolved.
                this.DocumentoIntegracao.ST_TIPO_ENTRADA = "F";
                this.DocumentoIntegracao.ST_ORIGINAL = true;

                // Zero is accepted, giving NumeroFila "0"; negative values leave it empty.
                if (imagemRejeitada.CO_FILA.HasValue && imagemRejeitada.CO_FILA >= 0)
                {
                    this.NumeroFila = imagemRejeitada.CO_FILA.Value.ToString();
                }

                // The package id is formatted through a TB_AGRUPADOR typed as Pacote, so
                // NUMERO_FORMATADO applies the package formatting to CO_PACOTE.
                if (imagemRejeitada.CO_PACOTE.HasValue)
                {
                    TB_AGRUPADOR agr = new TB_AGRUPADOR();
                    agr.CO_SEQ_GRUPO = imagemRejeitada.CO_PACOTE.Value;
                    agr.CO_TIPO_GRUPO = (byte)TipoAgrupador.Pacote;
                    this.NumeroPacote = agr.NUMERO_FORMATADO;
                }
                
            }
            else
            {
                // A null or mistyped FilterObject leaves DocumentoIntegracao as it was and skips
                // WorkCompleted.
                this.Error(this, new MessageEventArgs("Imagem rejeitada não encontrada!", TipoBotao.OK, TipoInformacao.Alerta));
                return;
            }

            // Reached only when the document was built; the event args are null.
            if (this.WorkCompleted != null)
                this.WorkCompleted(this, null);
        }

        /// <summary>
        /// Returns TX_CONTEUDO of the first metadata entry whose CO_METADA equals the type's
        /// Codigo. For text, geospatial, date, decimal, currency and number types, any "?" in the
        /// content returns an empty string instead, so "12?4" gives "". Other types return the raw
        /// content. With no match or no image, it returns an empty string.
        /// </summary>
        public object GetValorMetadata(WelvoZo.Corporativo.POCO.Interfaces.ITipoMetadata taTipoMeta)
        {
            if (this.ImagemRejeitada != null)
            {
                foreach (RL_IMG_REJEITADA_METADATA rlMeta in this.ImagemRejeitada.RL_IMG_REJEITADA_METADATA)
                {
                    if (rlMeta.CO_METADA == taTipoMeta.Codigo)
                    {
                        if (taTipoMeta.Tipo == TipoMetadata.Texto || taTipoMeta.Tipo == TipoMetadata.Geospacial || taTipoMeta.Tipo == TipoMetadata.Data ||
                            taTipoMeta.Tipo == TipoMetadata.Decimal || taTipoMeta.Tipo == TipoMetadata.Moeda || taTipoMeta.Tipo == TipoMetadata.Numero)
                        {
                            if(rlMeta.TX_CONTEUDO.Contains("?"))
                                return string.Empty;
                            return rlMeta.TX_CONTEUDO;
                        }
                        else
                            return rlMeta.TX_CONTEUDO;
                    }
                }
            }

            return string.Empty;
        }
    }
}
