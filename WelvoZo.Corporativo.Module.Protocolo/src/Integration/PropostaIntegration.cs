/*
 * Takes a proposal number from FilterObject and builds a TB_DOCUMENTOS for integration, along with
 * the metadata values that callers read back later. DoWork does the lookup. Numbers starting with
 * 69999 are first tried as rejected images. Any other number, or a 69999 number with no rejected
 * image, is loaded as a proposal and checked against the products the current user may access.
 * Results reach the caller only through the Error and WorkCompleted events and the public
 * properties. GetValorMetadata reads the ImagemRejeitada and Proposta state that DoWork leaves
 * behind, so it gives values only after a successful DoWork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    internal class PropostaIntegration: Interfaces.IDocumentIntegration
    {
        #region Serviços
        /// <summary>
        /// Set once in the constructor and used only by DoWork.
        /// </summary>
        private readonly ServiceClient.PropostaService.IPropostaService _propostaService;
        private readonly ServiceClient.ImgRejeitadaService.IImagemRejeitadaService _imgRejeitadaService;        
        private readonly ServiceClient.ProdutoService.IProdutoService _produtoService;        
        private readonly ServiceClient.EmpresaService.IEmpresaService _empresaService; 
        #endregion

        /// <summary>
        /// DoWork unboxes this as Int64?, so it must hold a boxed long or null; a boxed int or any
        /// other type makes the cast throw.
        /// </summary>
        private object _filterObject;
        private POCO.TB_DOCUMENTOS _documentoIntegracao;
        private POCO.TB_PROPOSTA _proposta;
        private ProverImagem.Model.TB_IMAGEM_REJEITADA _imagemRejeitada;        
        public string _numeroPacote = String.Empty;
        public string _numeroFila = string.Empty;
        /// <summary>
        /// DoWork clears and fills this list only when a rejected image is found; the proposal path
        /// leaves it as it was.
        /// </summary>
        private List<Infrastructure.VO.ImagemVO> _imagens = new List<Infrastructure.VO.ImagemVO>();
        private bool _canChangeTipoDoc = true;
        private long? _codigoIntegracao = null;

        public object FilterObject
        {
            get { return _filterObject; }
            set { _filterObject = value; }
        }

        public POCO.TB_DOCUMENTOS DocumentoIntegracao
        {
            get { return _documentoIntegracao; }
            set { _documentoIntegracao = value; }
        }        
        
        public String NumeroPacote
        {
            get { return _numeroPacote; }
            set { _numeroPacote = value; }
        }

        public String NumeroFila
        {
            get { return _numeroFila; }
            set { _numeroFila = value; }
        }
        
        public POCO.TB_PROPOSTA Proposta
        {
            get { return _proposta; }
            set { _proposta = value; }
        }

        public ProverImagem.Model.TB_IMAGEM_REJEITADA ImagemRejeitada
        {
            get { return _imagemRejeitada; }
            set { _imagemRejeitada = value; }
        }

        public List<Infrastructure.VO.ImagemVO> Imagens
        {
            get { return _imagens; }
            set { _imagens = value; }
        }        

        public bool CanChangeTipoDoc
        {
            get { return _canChangeTipoDoc; }
            set { _canChangeTipoDoc = value; }
        }

        public long? CodigoIntegracao
        {
            get { return _codigoIntegracao; }
            set { _codigoIntegracao = value; }
        }

        /// <summary>
        /// DoWork needs at least one Error subscriber, because every failure path raises it without
        /// a null check. WorkCompleted is optional and is raised with null event data.
        /// </summary>
        public event EventHandler<Corporativo.Controls.EventsArgs.MessageEventArgs> Error;
        public event EventHandler WorkCompleted;
       
        /// <summary>
        /// Stores the four service clients without checking them; each is called directly inside
        /// DoWork.
        /// </summary>
        public PropostaIntegration(ServiceClient.ProdutoService.IProdutoService produtoService, ServiceClient.PropostaService.IPropostaService propostaService, ServiceClient.ImgRejeitadaService.IImagemRejeitadaService imgRejeitadaService, ServiceClient.EmpresaService.IEmpresaService empresaService)
        {
            _propostaService = propostaService;            
            _produtoService = produtoService;            
            _imgRejeitadaService = imgRejeitadaService;

            _empresaService = empresaService;        
        }

        public void DoWork()
        {            
            var numeroProposta = (Int64?)FilterObject;

            // Checked before any validation, so a missing handler throws even when the number is
            // valid.
            if (Error == null)
                throw new Exception();

            if (!numeroProposta.HasValue)
            {
                Error(this, new Corporativo.Controls.EventsArgs.MessageEventArgs("O número da proposta está vazio!", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Alerta));
                return;
            }

            // Only numbers whose decimal text starts with "1" must pass the check digit; a number
            // like 69999... skips this test.
            if (numeroProposta.ToString().StartsWith("1"))
            {
                if (!Infrastructure.DigitoVerificador.VerificarDigito(numeroProposta.ToString()))
                {
                    Error(this, new Corporativo.Controls.EventsArgs.MessageEventArgs("Digito verificador inválido.", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Alerta));
                    return;
                }
            }

            // Each call starts from a fresh document. Failure paths set it back to null so the
            // caller can tell the lookup failed.
            DocumentoIntegracao = new POCO.TB_DOCUMENTOS();            

            ObservableCollection<POCO.TB_PRODUTO> listProdutos;
            // Uses the cached product list when caching is on; otherwise it asks the service for
            // the products the current user can access and sorts them by NO_PRODUTO.
            if (Controls.TipoDocumentoCache.CacheProduto)
                listProdutos = Controls.TipoDocumentoCache.ListProdutos;
            else                            
                {   
                    ObservableCollection<POCO.TB_PRODUTO> produtos = _produtoService.FilterWithAccess(
                                                                        new POCO.Pesquisa.Usuario
                                                                        {
                                                                            Codigo = Infrastructure.Usuario.UsuarioWPF.GetUser().CodUsuario
                                                                        });
                    listProdutos = new ObservableCollection<POCO.TB_PRODUTO>(produtos.OrderBy(p => p.NO_PRODUTO));
                }                        

            ImagemRejeitada = null;
            // If LoadProposta returns null for a 69999 number, control falls through to the normal
            // proposal lookup below.
            if (numeroProposta.ToString().StartsWith("69999"))
            {                
                #region Capturar Imagem da Proposta
                ImagemRejeitada = _imgRejeitadaService.LoadProposta(numeroProposta.ToString());

                if (ImagemRejeitada != null)
                {
                    // The previous images are discarded, and at most one is added: the rejected
                    // image's blob, if it has one.
                    Imagens.Clear();
                    if (ImagemRejeitada.BL_IMAGEM != null)
                        Imagens.Add(
                            new Infrastructure.VO.ImagemVO()
                            {
                                Conteudo = ImagemRejeitada.BL_IMAGEM,
                                Extensao = ImagemRejeitada.DS_EXTENSAO
                            }
                        );

                    // Matches the rejected image to an accessible product by CO_SEQ_PRODUTO, the
                    // sequence key, whereas the proposal path matches on CO_PRODUTO_CLIENTE.
                    var produto = listProdutos.FirstOrDefault(p => p.CO_SEQ_PRODUTO == ImagemRejeitada.CO_PRODUTO);

                    if (produto != null)
                    {
                        // The operator complement has each "/" turned into "-" before it is
                        // compared with the document type name, so "A/B" matches a type named
                        // "A-B". SingleOrDefault throws if two types of the product share that
                        // name.
                        var tipoDocumento = (ImagemRejeitada.DS_COMPLEMENTO_OPERADOR != null)
                            ? Controls.TipoDocumentoCache.GetProduto(produto.CO_SEQ_PRODUTO).RL_PRODUTO_TIPODOCUMENTO.SingleOrDefault(p => p.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO == ImagemRejeitada.DS_COMPLEMENTO_OPERADOR.Replace("/", "-"))
                            : null;

                        // With no matching type, only the product code is recorded in
                        // VW_PRODUTO_TIPO_DOCUMENTO, and the type and origin unit stay unset.
                        if (tipoDocumento != null)
                        {                            
                            // The TX_CONTEUDO of the metadata entry with code 0 is passed to
                            // CapturarCodigoUnidadeAG to resolve the origin unit. If there is no
                            // such entry, the unit stays unset.
                            var meta = ImagemRejeitada.RL_IMG_REJEITADA_METADATA.SingleOrDefault(P => P.CO_METADA == 0);
                            if (meta != null)
                                DocumentoIntegracao.CO_UNIDADE_ORIGEM = _empresaService.CapturarCodigoUnidadeAG(meta.TX_CONTEUDO);
                            DocumentoIntegracao.CO_PROTIPODOC = tipoDocumento.CO_SEQ_PRODUTO_TIPODOC;
                        }
                        else                        
                            DocumentoIntegracao.VW_PRODUTO_TIPO_DOCUMENTO = new POCO.VW_PRODUTO_TIPO_DOCUMENTO { CO_PRODUTO = ImagemRejeitada.CO_PRODUTO };                                                   
                    }
                    else
                    {
                        // The product is not in the user's list: same alert as the proposal path,
                        // and both results are cleared.
                        Error(this, new Corporativo.Controls.EventsArgs.MessageEventArgs(Resources.ALERTA_014, Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Alerta));
                        DocumentoIntegracao = null;
                        Proposta = null;
                        return;
                    }

                    // Success on this path ends here, so the proposal service is never called and
                    // Proposta keeps whatever it held before.
                    if (this.WorkCompleted != null)
                    {
                        WorkCompleted(this, null);
                    }
                    return;
                }
                #endregion
            }
                      
            // The cast cannot fail because HasValue was checked above.
            Proposta = _propostaService.CapturarProposta((Int64)numeroProposta);

            #region Validacao

            if (Proposta == null)
            {
                Error(this, new Corporativo.Controls.EventsArgs.MessageEventArgs("Proposta não encontrada na base de dados!", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Alerta));
                DocumentoIntegracao = null;
                return;
            }                                   

            // Rejects proposals whose client product code is absent from the user's product list.
            // This keeps users from integrating products they lack access to.
            if (listProdutos.FirstOrDefault(p => p.CO_PRODUTO_CLIENTE == Proposta.CO_PRODUTO_CLIENTE) == null)
            {
                Error(this, new Corporativo.Controls.EventsArgs.MessageEventArgs(Resources.ALERTA_014, Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Alerta));
                DocumentoIntegracao = null;
                Proposta = null;
                return;
            }
            #endregion
            
            // For persons of nature "F", a document number whose trimmed length exceeds 11 loses
            // its first three characters. The removal uses the untrimmed string, so
            // "00012345678901" (14 digits) becomes "12345678901". The loaded proposal entity is
            // changed in place.
            if (Proposta.TB_PESSOA.TP_NATUREZA == "F")
            {
                _proposta.TB_PESSOA.NU_CPF_CNPJ = _proposta.TB_PESSOA.NU_CPF_CNPJ.Trim().Length > 11 ? _proposta.TB_PESSOA.NU_CPF_CNPJ.Remove(0, 3) : _proposta.TB_PESSOA.NU_CPF_CNPJ;
            }

            // Only the proposal path marks the document as original; the rejected-image path
            // leaves ST_ORIGINAL at its default.
            DocumentoIntegracao.ST_ORIGINAL = true;

            // Unit and document type are copied only when the proposal already has a product
            // document type; otherwise both keep their defaults.
            if (Proposta.CO_PRODUTO_TIPODOC != null)
            {
                DocumentoIntegracao.CO_UNIDADE_ORIGEM = Proposta.TB_UNIDADE.CO_SEQ_UNIDADE;
                DocumentoIntegracao.CO_PROTIPODOC = (int)Proposta.CO_PRODUTO_TIPODOC;
            }           

            if (WorkCompleted != null)
            {
                WorkCompleted(this, null);
            }
        }

        /// <summary>
        /// Rejected-image metadata takes priority: the first entry whose CO_METADA equals the
        /// requested code is returned, even if a proposal is also loaded.
        /// </summary>
        public object GetValorMetadata(POCO.Interfaces.ITipoMetadata taTipoMeta)
        {
            if (ImagemRejeitada != null)
            {
                foreach (ProverImagem.Model.RL_IMG_REJEITADA_METADATA metadado in ImagemRejeitada.RL_IMG_REJEITADA_METADATA)
                {
                    if (metadado.CO_METADA == taTipoMeta.Codigo)
                    {
                        // For date, number and text types, a '?' anywhere in the content turns the
                        // value into an empty string, so "12?4" yields "". Other types return the
                        // content unchanged.
                        if (taTipoMeta.Tipo == POCO.Enums.TipoMetadata.Data || taTipoMeta.Tipo == POCO.Enums.TipoMetadata.Numero || taTipoMeta.Tipo == POCO.Enums.TipoMetadata.Texto)
                        {
                            if (metadado.TX_CONTEUDO.Contains('?'))
                                return "";
                            else
                                return metadado.TX_CONTEUDO;
                        }
                        else
                            return metadado.TX_CONTEUDO;
                    }
                }
            }

            // Proposal fields are used only for a loaded proposal with a positive key. The
            // description is upper-cased before matching, so "data_venda" matches "DATA_VENDA".
            if ((Proposta != null) && (Proposta.CO_SEQ_PROPOSTA > 0))
            {
                switch(taTipoMeta.Descricao.ToUpper())
                {
                    case "NUMERO_PROPOSTA":
                        return Proposta.NU_PROPOSTA.ToString();                        

                    case "NUMERO_CPF_CNPJ":
                    case "NUMERO_CPF":
                    case "NUMERO_CNPJ":
                    case "CPF_CNPJ":
                        // Every document-number alias returns the same value, trimmed, after any
                        // shortening DoWork applied.
                        return Proposta.TB_PESSOA.NU_CPF_CNPJ.Trim();                        

                    case "DATA_VENDA":
                    case "DATA":
                    case "DATA_EMISSÃO":
                    case "DATA_PROPOSTA":
                        // Formatted as two-digit day, two-digit month and four-digit year,
                        // separated by slashes.
                        return Proposta.DT_VENDA.ToString("dd/MM/yyyy");                        

                    case "DATA_AUTENTICACAO":
                    case "DATA_PAGAMENTO":
                        // A missing payment date gives an empty string instead of a formatted
                        // date.
                        if (Proposta.DT_PAGAMENTO.HasValue)
                            return Proposta.DT_PAGAMENTO.Value.ToString("dd/MM/yyyy");
                        else
                            return String.Empty;                        

                    case "NOME":
                    case "NOME_TITULAR":
                    case "NOME_SEGURADO":
                    case "NOME_PARTICIPANTE":
                    case "NOME_RAZAO_SOCIAL":
                    case "NOME_FUNCIONARIO":
                        return Proposta.TB_PESSOA.DS_NOME.Trim();
                        

                    case "AGENCIA_VENDA":
                        // The explicit cast throws InvalidCastException if the proposal's unit is
                        // not a TB_UNIDADE_AGENCIA.
                        return ((POCO.TB_UNIDADE_AGENCIA)Proposta.TB_UNIDADE).NU_AGENCIA;                           

                    // Descriptions not listed above give an empty string rather than null.
                    default:
                        return String.Empty;
                }
            }
            // Reached when no rejected-image entry matched and no positive-key proposal is loaded.
            return String.Empty;
        }
    }
}
