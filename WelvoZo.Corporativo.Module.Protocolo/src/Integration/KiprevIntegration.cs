/*
 * Reads the text of a PDF whose path is in FilterObject, cuts fields out of it between fixed
 * labels, and stores each one as an RL_DOCUMENTO_METADATA keyed by the code of the matching
 * metadata type. Callers set CoProTipoDoc and FilterObject before calling DoWork. DoWork clears
 * the state of the previous run and calls ExtrairTextoPdf. That method first loads the metadata
 * types for CoProTipoDoc, because every field is found by DS_DESCRICAO among them. An agency
 * number in the text leads to service lookups that add agency metadata and set Unidade and
 * Empresa. Results are read back through GetValorMetadata and the properties, and the run ends by
 * raising WorkCompleted or Error.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.Module.Protocolo.Views;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Common;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.POCO.Enums;
#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    /// <summary>
    /// The caller supplies the inputs through properties and reads the results back through them,
    /// so the class holds no state apart from the two services.
    /// </summary>
    class KiprevIntegration : IDocumentIntegration
    {
        #region Campos

        #region Serviços
        /// <summary>
        /// Instância do IEmpresaService para busca dos dados da empresa/unidade.
        /// </summary>
        private readonly IEmpresaService _empresaService;

        /// <summary>
        /// Instância do IProdutoService para busca dos grupos de dados do tipo de documento.
        /// </summary>
        private readonly IProdutoService _produtoService;
        #endregion

        // Instância da Entidade de Integração
        private TB_DOCUMENTOS _documentoIntegracao;
        // Código do Tipo de documento a ser integrado
        private int _coProTipoDoc;
        // Objeto que representa o Filtro informado pelo usuário na tela de integração
        private Object _filterObject;
        // Código da Integração
        private long? _codigoIntegracao;
        /// <summary>
        /// Backing fields for NumeroProposta, Unidade and Empresa. DoWork resets Unidade and
        /// Empresa to null, and only PreencherEmpresaUnidade sets them again.
        /// </summary>
        private string _numeroProposta;
        private TB_UNIDADE _unidade;
        private TB_EMPRESA _empresa;
        
        #endregion

        #region Construtor
        
        /// <summary>
        /// The company service resolves agencies and units by number, and the product service
        /// returns the data groups of the document type.
        /// </summary>
        public KiprevIntegration(IEmpresaService empresaService, IProdutoService produtoService)
        {
            this._empresaService = empresaService;
            this._produtoService = produtoService;
        }
        #endregion

        #region Propriedades
        public TB_DOCUMENTOS DocumentoIntegracao { get { return _documentoIntegracao; } set { _documentoIntegracao = value; } }
        public int CoProTipoDoc { get { return _coProTipoDoc; } set { _coProTipoDoc = value; } }
        public object FilterObject { get { return _filterObject; } set { _filterObject = value; } }
        public long? CodigoIntegracao { get { return _codigoIntegracao; } set { _codigoIntegracao = value; } }
        /// <summary>
        /// Nothing in this class assigns NumeroPacote or NumeroFila, so they stay empty unless a
        /// caller sets them.
        /// </summary>
        public string _numeroPacote = string.Empty;
        public string NumeroPacote { get { return _numeroPacote; } set { _numeroPacote = value; } }
        public string _numeroFila = string.Empty;
        public string NumeroFila { get { return _numeroFila; } set { _numeroFila = value; } }
        private bool _canChangeTipoDoc = true;
        public bool CanChangeTipoDoc { get { return _canChangeTipoDoc; } set { _canChangeTipoDoc = value; } }
        private List<ImagemVO> _imagens = new List<ImagemVO>();
        public List<ImagemVO> Imagens { get { return _imagens; } set { _imagens = value; } }
        /// <summary>
        /// Works as a scratch variable: each field lookup overwrites it, so after a run it holds
        /// the result of the last lookup, which may be null.
        /// </summary>
        private TA_TIPO_METADATA _metadata = new TA_TIPO_METADATA();
        public TA_TIPO_METADATA Metadata { get { return _metadata; } set { _metadata = value; } }

        /// <summary>
        /// BuscarTiposMetadados replaces this list on every extraction.
        /// </summary>
        private List<TA_TIPO_METADATA> _tipoMetadados = new List<TA_TIPO_METADATA>();
        public List<TA_TIPO_METADATA> TipoMetadados { get { return _tipoMetadados; } set { _tipoMetadados = value; } }

        /// <summary>
        /// It can hold two entries with the same CO_METADATA. For example, a proposal listing both
        /// an initial and a monthly contribution gets two PERIODICIDADE_DE_PAGAMENTO entries, and
        /// GetValorMetadata returns the first of them.
        /// </summary>
        private List<RL_DOCUMENTO_METADATA> _metadados = new List<RL_DOCUMENTO_METADATA>();
        public List<RL_DOCUMENTO_METADATA> Metadados { get { return _metadados; } set { _metadados = value; } }
        public string NumeroProposta { get { return _numeroProposta; } set { _numeroProposta = value; } }
        public TB_UNIDADE Unidade { get { return _unidade; } set { _unidade = value; } }
        public TB_EMPRESA Empresa { get { return _empresa; } set { _empresa = value; } }
        #endregion

        #region Eventos
        /// <summary>
        /// Raised with null event args only when extraction reaches its end.
        /// </summary>
        public event EventHandler WorkCompleted;
        /// <summary>
        /// Raised when the PDF has no text or no proposal number, and the run then stops without
        /// WorkCompleted.
        /// </summary>
        public event EventHandler<Controls.EventsArgs.MessageEventArgs> Error;
        #endregion

        #region Metodos públicos

        /// <summary>
        /// Este metodo executa as tarefas de integração para propostas Kiprev.
        /// </summary>
        public void DoWork()
        {
            // A fresh entity per run; only CO_PROTIPODOC is set on it, and only when extraction
            // reaches the end. The fields, company and unit read from an earlier PDF go too.
            DocumentoIntegracao = new TB_DOCUMENTOS();
            Metadados = new List<RL_DOCUMENTO_METADATA>();
            Unidade = null;
            Empresa = null;

            ExtrairTextoPdf();
        }

        /// <summary>
        /// Método para pegar o valor de um Metadado referente a seccção de Metadados do arquivo de integração KIPREV
        /// </summary>
        /// <param name="taTipoMeta"></param>
        /// <returns></returns>
        public Object GetValorMetadata(ITipoMetadata taTipoMeta)
        {
            // Returns the content of the first stored entry whose CO_METADATA equals the requested
            // type code.
            if (Metadados != null)
            {
                foreach (RL_DOCUMENTO_METADATA xMetd in _metadados)
                {
                    if (xMetd.CO_METADATA == taTipoMeta.Codigo)
                    {
                        // Numeric types (integer, decimal, percentage) are the only ones whose
                        // content is checked for "?".
                        if (taTipoMeta.Tipo == TipoMetadata.NumeroInteiro ||
                            taTipoMeta.Tipo == TipoMetadata.ValorDecimal ||
                            taTipoMeta.Tipo == TipoMetadata.Porcentagem)
                        {
                            // For example, "1?50" for a decimal type yields an empty string, while
                            // the same text for any other type is returned unchanged.
                            if (xMetd.TX_CONTEUDO.Contains("?"))
                                return "";
                            else
                                return xMetd.TX_CONTEUDO; 
                        }
                        else
                            return xMetd.TX_CONTEUDO;
                    }
                }
            }
            // A missing type and a field that was extracted empty both give an empty string.
            return string.Empty;
        }

        #endregion

        #region Métodos Privados

        #region ExtrairTextoPdf
        /// <summary>
        /// Método responsavel apenas por ler o texto de um documento PDF
        /// </summary>
        private void ExtrairTextoPdf()
        {
            string valor;
            string nomeAgencia = string.Empty;
            // Opens the same path as PdfPig and is used only for its page count.
            iTextSharp.text.pdf.PdfReader leitor = new iTextSharp.text.pdf.PdfReader(FilterObject != null ? FilterObject.ToString() : null);
            StringBuilder texto = new StringBuilder();            
            string stAgencia = string.Empty;
            string Regime;
            string cpf;
            string agencia;

            // The LGPL iTextSharp has no text extractor; PdfPig reads each page's text.
            using (UglyToad.PdfPig.PdfDocument pdfTexto = UglyToad.PdfPig.PdfDocument.Open(FilterObject.ToString()))
            for (int pag = 1; pag <= leitor.NumberOfPages; pag++)
            {
                // Pages are numbered from 1 in both libraries, so the loop runs from 1 to
                // NumberOfPages inclusive.
                texto.Append(pdfTexto.GetPage(pag).Text);
            }
            // Line breaks are removed so the whole document is one string and a label-to-label
            // search can cross the original lines.
            texto = texto.Replace("\n", "");

            stAgencia = string.Empty;
            // Must run before any TipoMetadados lookup below, and it relies on CoProTipoDoc
            // already being set.
            BuscarTiposMetadados();

            // Each field follows the same pattern: look up its type by DS_DESCRICAO, skip the
            // field if the document type does not define it, extract the value, and add it only if
            // it is non-empty.
            Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "NUMERO_PROPOSTA").FirstOrDefault();
            if (Metadata != null)
            {
                // The empty-text check sits inside the NUMERO_PROPOSTA branch. If that type is
                // absent, a PDF with no text carries on and simply yields no values.
                if (string.IsNullOrWhiteSpace(texto.ToString()))
                {
                    Error(this, new Controls.EventsArgs.MessageEventArgs("Documento importado não é pesquisável. Impossível o reconhecimento do texto!"
                                                                    , Controls.Enums.TipoBotao.Ok
                                                                    , Controls.Enums.TipoInformacao.Erro));
                    return;
                }
                else
                {
                    
                    // Worked example: "...Proposta: 12345 Nome: ..." gives "12345", because the
                    // search ignores case and trims the result.
                    NumeroProposta = BuscarTexto(texto.ToString(), "Proposta:", "Nome:", 0);
                    if (!string.IsNullOrEmpty(NumeroProposta))
                    {
                        Metadados.Add(new RL_DOCUMENTO_METADATA
                        {
                            CO_METADATA = Metadata.CO_SEQ_METADATA,
                            TX_CONTEUDO = NumeroProposta
                        });
                    }
                    else
                    {
                        // Returns before CO_PROTIPODOC is set, so DocumentoIntegracao stays a
                        // blank entity and WorkCompleted is not raised.
                        Error(this, new Controls.EventsArgs.MessageEventArgs("Número da proposta não identificado, por favor preencha o campo manualmente."
                                                                    , Controls.Enums.TipoBotao.Ok
                                                                    , Controls.Enums.TipoInformacao.Erro));
                        return;
                    }
                }
            }
            Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "NOME_PARTICIPANTE").FirstOrDefault();
            if (Metadata != null)
            {
                string Nome;
                // Takes the text after the first "Nome:" in the document, up to the next "Sexo:".
                Nome = BuscarTexto(texto.ToString(), "Nome:", "Sexo:", 0);
                if (!string.IsNullOrEmpty(Nome))
                {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = Nome
                    });
                }
            }
            Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "NUMERO_CPF_CNPJ").FirstOrDefault();
            if (Metadata != null)
            {
                // Dots and hyphens are removed, so "123.456.789-00" is stored as "12345678900".
                cpf = BuscarTexto(texto.ToString(), "CPF:", "RG:", 0).Replace(".", "").Replace("-", "");
                if (!string.IsNullOrEmpty(cpf)) {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = cpf
                    });
                }
            }

            Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "CODIGO_DA_AGENCIA").FirstOrDefault();
            if (Metadata != null)
            {                
                // For example, "age: 1234-5 cta:" gives "12345". The value is kept in stAgencia
                // for the agency lookup further down.
                stAgencia = BuscarTexto(texto.ToString(), "age:", "cta:", 0).Replace("-", "");
                if (!string.IsNullOrEmpty(stAgencia)) {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = stAgencia
                    });
                }
            }

            Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "REGIME_TRIBUTARIO").FirstOrDefault();
            if (Metadata != null)
            {
                Regime = BuscarTexto(texto.ToString(), "Regime Tributário:", "Fator de Renda:", 0);
                if (!string.IsNullOrEmpty(Regime)) 
                {                    
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = Regime
                    });
                }
            }

            string ValoresPeriodicidade;
            // The contribution section is cut out once and reused. The two checks below are
            // independent, so both can add entries.
            ValoresPeriodicidade = BuscarTexto(texto.ToString(), "contribuições:", "carregamento", 0);
            // Unlike BuscarTexto, Contains is case-sensitive, so the marker must appear in upper
            // case.
            if (ValoresPeriodicidade.Contains("CONTRIBUICAO INICIAL"))
            {
                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "PERIODICIDADE_DE_PAGAMENTO").FirstOrDefault();
                if (Metadata != null)
                {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = "Aporte"
                    });
                }

                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "VALOR_PERIODICIDADE").FirstOrDefault();
                if (Metadata != null)
                {
                    // An addCaracter of 3 moves the end past the comma to take two decimals. For
                    // "(inicial) R$ 1.500,00 x", the comma is found, the end moves 3 further, and
                    // the trimmed result is "1.500,00".
                    valor = BuscarTexto(ValoresPeriodicidade, "(inicial) R$", ",", 3);
                    if (!string.IsNullOrEmpty(valor))
                    {
                        Metadados.Add(new RL_DOCUMENTO_METADATA
                        {
                            CO_METADATA = Metadata.CO_SEQ_METADATA,
                            TX_CONTEUDO = BuscarTexto(ValoresPeriodicidade, "(inicial) R$", ",", 3)
                        });
                    }

                }
            }
            // When both markers are present, the entries from the initial-contribution branch are
            // added first, so GetValorMetadata returns "Aporte" and the initial value.
            if (ValoresPeriodicidade.Contains("REGULAR MENSAL"))
            {
                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "PERIODICIDADE_DE_PAGAMENTO").FirstOrDefault();
                if (Metadata != null)
                {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = "Mensal"
                    });
                }

                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "VALOR_PERIODICIDADE").FirstOrDefault();
                if (Metadata != null)
                {
                    valor = BuscarTexto(ValoresPeriodicidade, "(Mensal) R$", ",", 3);
                    if (!string.IsNullOrEmpty(valor))
                    {
                        Metadados.Add(new RL_DOCUMENTO_METADATA
                        {
                            CO_METADATA = Metadata.CO_SEQ_METADATA,
                            TX_CONTEUDO = BuscarTexto(ValoresPeriodicidade, "(Mensal) R$", ",", 3)
                        });
                    }
                }
            }

            // Only runs when the CODIGO_DA_AGENCIA type exists and a value was found.
            if (!string.IsNullOrEmpty(stAgencia))
            {
                PreencherMetadadosAgencia(stAgencia);
            }

            // This runs whether or not CODIGO_DA_AGENCIA is defined. It takes the text up to the
            // first hyphen, so "Ag. Captadora: 1234-5" gives "1234".
            agencia = BuscarTexto(texto.ToString(), "Ag. Captadora:", "-", 0).Replace("-", "");
            if (!string.IsNullOrEmpty(agencia)) {
                PreencherEmpresaUnidade(agencia);
            }
            // This is the only place the document type is set, so either early return leaves it at
            // its default.
            DocumentoIntegracao.CO_PROTIPODOC = _coProTipoDoc;
            // Subscribing to WorkCompleted is optional because of this null check.
            if (WorkCompleted != null)
            {
                WorkCompleted(this, null);
            }
        }
        #endregion

        #region PreencherMetadadosAgencia
        /// <summary>
        /// Método responsavel apenas preencher os campos referentes a Agencia na indexação Kiprev
        /// </summary>
        private void PreencherMetadadosAgencia(string coAgencia)
        {
            // The address and city are loaded together with the agency so that DS_UF can be read
            // from the navigation below.
            ObservableCollection<string> navProperties = new ObservableCollection<string>() { "TB_ENDERECO", "TB_ENDERECO.TA_CIDADE" };
            TB_UNIDADE_AGENCIA xUnidade = _empresaService.LoadAgency(new UnidadeAgencia { Numero = coAgencia }, navProperties);

            // An unknown agency number adds no agency metadata and raises no error.
            if (xUnidade != null)
            {
                #region UF Agência
                //UF da Agência
                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "UF_DA_AGENCIA").FirstOrDefault();
                if (Metadata != null)
                {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = xUnidade.TB_ENDERECO.TA_CIDADE.DS_UF
                    });
                }
                #endregion

                #region Nome da Agência
                //Nome da Agência
                Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "NOME_DA_AGENCIA").FirstOrDefault();
                if (Metadata != null)
                {
                    Metadados.Add(new RL_DOCUMENTO_METADATA
                    {
                        CO_METADATA = Metadata.CO_SEQ_METADATA,
                        TX_CONTEUDO = xUnidade.DS_NOME_UNIDADE
                    });
                }
                #endregion

                #region Filial da Agência
                // The branch is a separate unit, found by CO_UNIDADE_FILIAL. Its DS_NOME_FINAL is
                // stored only if that unit exists.
                TB_UNIDADE filial = _empresaService.LoadUnit(new Unidade { Codigo = xUnidade.CO_UNIDADE_FILIAL }, null);
                if (filial != null)
                {
                    Metadata = TipoMetadados.Where(n => n.DS_DESCRICAO == "FILIAL_DA_AGENCIA").FirstOrDefault();
                    if (Metadata != null)
                    {
                        Metadados.Add(new RL_DOCUMENTO_METADATA
                        {
                            CO_METADATA = Metadata.CO_SEQ_METADATA,
                            TX_CONTEUDO = filial.DS_NOME_FINAL
                        });
                    }
                }
                #endregion
            }
        }
        #endregion

        #region PreencherEmpresaUnidade
        ///aplica as variáveis de empresa e unidade para preencher os campos.
        private void PreencherEmpresaUnidade(string coAgencia)
        {
            // TB_EMPRESA is loaded as well so that Empresa can be taken straight from the unit's
            // navigation.
            ObservableCollection<string> navProperties = new ObservableCollection<string>() { "TB_ENDERECO", "TB_ENDERECO.TA_CIDADE", "TB_EMPRESA" };
            TB_UNIDADE xUnidade = _empresaService.LoadAgency(new UnidadeAgencia { Numero = coAgencia }, navProperties);
            // If no agency is found, Unidade and Empresa stay null from the reset in DoWork.
            if (xUnidade != null)
            {
                this.Unidade = xUnidade;
                this.Empresa = xUnidade.TB_EMPRESA;
            }
        }


        #endregion

        /// <summary>
        /// Returns the trimmed text between the first case-insensitive match of inicio and the next
        /// match of fim after it. When addCaracter is positive, the end moves that many characters
        /// further. The result is an empty string if inicio is missing, if the span is empty, or if
        /// an exception occurs.
        /// </summary>
        private string BuscarTexto(string texto, string inicio, string fim, int addCaracter)
        {
            try
            {
                int posRotulo = texto.ToUpper().IndexOf(inicio.ToUpper());
                if (posRotulo < 0)
                {
                    return string.Empty;
                }
                int posInicio = posRotulo + inicio.Length;
                // The search starts after the label, so a fim that also appears earlier in the
                // text is ignored.
                int posFim = texto.ToUpper().IndexOf(fim.ToUpper(), posInicio);
                if (addCaracter > 0)
                {
                    posFim = posFim + addCaracter;
                }
                // If fim is not found, posFim is -1, so with no extension posInicio < posFim fails
                // and an empty string is returned.
                int tamanho = posFim - posInicio;
                if (posInicio < posFim)
                {
                    return texto.Substring(posInicio, tamanho).Trim();
                }
                return string.Empty;
            }
            catch (Exception)
            {
                // Covers cases such as an extension running past the end of the text: Substring
                // throws, and the field is treated as not found.
                return string.Empty;
            }
            
        }

        #region BuscarTiposMetadados
        /// <summary>
        /// Builds TipoMetadados from two sources: types bound directly to the document type, taken
        /// from the cache, and types belonging to its data groups, taken from the product service.
        /// </summary>
        private void BuscarTiposMetadados()
        {
            var Retorno = new List<RL_PRODUTO_TIPODOC_METADATA>();
            #region [Busca os tipos de metadados do tipo de documento e dos seus grupos de dados]

			// Looks the type up in the cache by CoProTipoDoc, so that value must be set before
			// extraction.
			Retorno = WelvoZo.Corporativo.Controls.TipoDocumentoCache.GetRlProdTipoDoc(CoProTipoDoc).RL_PRODUTO_TIPODOC_METADATA.ToList();

			PTDGrupoDados pTDGrupoDados= new PTDGrupoDados();
			pTDGrupoDados.ProdutoTipoDocumento = new ProdutoTipoDocumento();
			pTDGrupoDados.ProdutoTipoDocumento.Codigo = CoProTipoDoc;
			// This navigation path loads each data group's metadata types down to their validation
			// rules.
			ObservableCollection<string> navProperties = new ObservableCollection<string>
			{
				"TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.TA_TIPO_METADATA.TA_REGRA_VALID"
			};
			var ptdGrupoDadosResult = _produtoService.FilterPTDGroupData(pTDGrupoDados, navProperties).ToList();


			RLMetaGenerator<RL_DOCUMENTO_METADATA, RL_PTD_GRUPO_DADOS> metaGeneratorGroupings =
				new RLMetaGenerator<RL_DOCUMENTO_METADATA, RL_PTD_GRUPO_DADOS>(null, null, null);

			metaGeneratorGroupings.CriarMetadatasGrupo(ptdGrupoDadosResult.ToList());


			// The direct types go first and the group types are appended after them. Duplicates
			// are kept, so lookups with FirstOrDefault pick the direct type when both define the
			// same DS_DESCRICAO.
			TipoMetadados = Retorno.Select(n => n.TA_TIPO_METADATA).ToList();

			TipoMetadados.AddRange(ptdGrupoDadosResult.SelectMany(n => n.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.Select(m => m.TA_TIPO_METADATA)));
			
            #endregion
        }

        #endregion

        #endregion
    }
}
