/*
 * Passes through indexing data that the caller has already gathered, instead of reading a file.
 * DoWork takes FilterObject as a collection of DetalheDocumentoSISDOC_Result, creates a fresh
 * TB_DOCUMENTOS with a fixed entry type and original flag, and raises WorkCompleted straight away.
 * GetValorMetadata then looks up values in that collection by metadata code, with the same "?"
 * rule for numeric types that the PDF integration uses.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    public class LegadoIntegration : IDocumentIntegration
    {
        #region Constructor

        /// <summary>
        /// Construtor padrão da integração legado.
        /// </summary>
        public LegadoIntegration()
        {
        }
        #endregion

        #region Properties

        // Detalhes do SISDOC contendo os dados de indexação
        private ObservableCollection<DetalheDocumentoSISDOC_Result> _detalhesSisDoc;
        public ObservableCollection<DetalheDocumentoSISDOC_Result> DetalhesSisDoc { get { return _detalhesSisDoc; } set { _detalhesSisDoc = value; } }

        // Objeto que representa o Filtro informado pelo usuário na tela de integração
        private Object _filterObject;
        public Object FilterObject { get { return _filterObject; } set { _filterObject = value; } }

        private TB_DOCUMENTOS _documentoIntegracao;
        public TB_DOCUMENTOS DocumentoIntegracao { get { return _documentoIntegracao; } set { _documentoIntegracao = value; } }
        private string _numeroPacote = string.Empty;
        public string NumeroPacote { get { return _numeroPacote; } set { _numeroPacote = value; } }
        private string _numeroFila = string.Empty;
        public string NumeroFila { get { return _numeroFila; } set { _numeroFila = value; } }
        /// <summary>
        /// Starts as null and is never filled in this class.
        /// </summary>
        List<ImagemVO> _imagens;
        public List<ImagemVO> Imagens { get { return _imagens; } set { _imagens = value; } }
        private bool _canChangeTipoDoc = true;
        public bool CanChangeTipoDoc { get { return _canChangeTipoDoc; } set { _canChangeTipoDoc = value; } }
        long? _codigoIntegracao;
        public long? CodigoIntegracao { get { return _codigoIntegracao; } set { _codigoIntegracao = value; } }
        #endregion

        /// <summary>
        /// Método que exeuta as ações de integração.
        /// </summary>
        public void DoWork()
        {
            DocumentoIntegracao = new TB_DOCUMENTOS();
            // The as cast gives null if FilterObject is not this collection type. In that case
            // every GetValorMetadata call returns an empty string.
            DetalhesSisDoc = FilterObject as ObservableCollection<DetalheDocumentoSISDOC_Result>;
            DocumentoIntegracao.ST_TIPO_ENTRADA = "F";
            DocumentoIntegracao.ST_ORIGINAL = true;

            // The completion event is raised on the same call, because nothing is done
            // asynchronously here.
            if (WorkCompleted != null)
            {
                WorkCompleted(this, null);
            }
        }

        public Object GetValorMetadata(ITipoMetadata taTipoMeta)
        {
            // A null or empty collection gives an empty string without looping.
            if (DetalhesSisDoc != null && DetalhesSisDoc.Count > 0)
            {
                foreach (var detalhe in DetalhesSisDoc)
                {
                    // Only the first detail with a matching code is used.
                    if (detalhe.CO_METADATA == taTipoMeta.Codigo)
                    {
                        if (taTipoMeta.Tipo == POCO.Enums.TipoMetadata.NumeroInteiro ||
                            taTipoMeta.Tipo == POCO.Enums.TipoMetadata.ValorDecimal ||
                            taTipoMeta.Tipo == POCO.Enums.TipoMetadata.Porcentagem)
                        {
                            // For example, "12?" for an integer type yields an empty string, while
                            // other types get the raw text back.
                            if (detalhe.TX_CONTEUDO.Contains("?"))
                                return "";
                            else
                                return detalhe.TX_CONTEUDO; 
                        }
                        else
                            return detalhe.TX_CONTEUDO;
                    }
                }
            }
            return string.Empty;
        }

        public event EventHandler<Controls.EventsArgs.MessageEventArgs> Error;
        public event EventHandler WorkCompleted;
    }
}
