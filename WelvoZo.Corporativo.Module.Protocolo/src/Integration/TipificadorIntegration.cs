/*
 * Prepares a new document from the MetadadosDocumentoEventArgs passed in FilterObject. The event's
 * document becomes the parent, and the document type comes from the event. The origin unit and
 * active package number come from loading that parent with its groupings. Images are either taken
 * from the event or built from its image IDs. The class never raises Error, and WorkCompleted
 * fires once the fields are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.ProverImagem.Model;
using System.Collections.ObjectModel;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Integration
{
    public class TipificadorIntegration : IDocumentIntegration
    {
        readonly IDocumentoService _documentoService;
        object _filterObject;
        TB_DOCUMENTOS _documentoIntegracao;
        TB_PROPOSTA _proposta;
        TB_IMAGEM_REJEITADA _imagemRejeitada;
        public string _numeroPacote = string.Empty;
        public string _numeroFila = string.Empty;
        List<Infrastructure.VO.ImagemVO> _imagens = new List<Infrastructure.VO.ImagemVO>();
        bool _canChangeTipoDoc = true;
        long? _codigoIntegracao;

        public TipificadorIntegration(IDocumentoService documentoService)
        {
            _documentoService = documentoService;
        }

        #region IDocumentIntegration Members

        public event EventHandler<MessageEventArgs> Error;

        public event EventHandler WorkCompleted;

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

        public TB_PROPOSTA Proposta
        {
            get { return _proposta; }
            set { _proposta = value; }
        }

        public TB_IMAGEM_REJEITADA ImagemRejeitada
        {
            get { return _imagemRejeitada; }
            set { _imagemRejeitada = value; }
        }

        public void DoWork()
        {
            // FilterObject must hold this event type, or the cast throws InvalidCastException.
            var documentoEvent = (MetadadosDocumentoEventArgs)FilterObject;

            DocumentoIntegracao = new TB_DOCUMENTOS();

            var documentoFilter = new Documento();
            documentoFilter.Codigo = documentoEvent.CodDocumento;

            // Groupings and their agrupador are included because the package lookup below reads
            // TB_AGRUPADOR through each link.
            var documentos = _documentoService.Load(documentoFilter, new ObservableCollection<string> { "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_AGRUPADOR" });

            DocumentoIntegracao.CO_DOCUMENTO_PAI = documentoEvent.CodDocumento;
            // Links with DT_REMOCAO set are ignored. SingleOrDefault throws if more than one
            // active package link exists.
            var rl = documentos.RL_DOC_GRUPO.SingleOrDefault(p => p.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupoEnum.PACOTE && !p.DT_REMOCAO.HasValue);
            if (rl != null)
            {
                NumeroPacote = rl.TB_AGRUPADOR.NUMERO_FORMATADO;
            }
            else
            {
                // With no active package, the type cannot be changed. DoWork never resets this
                // flag to true, so a reused instance keeps false.
                CanChangeTipoDoc = false;
            }

            DocumentoIntegracao.CO_PROTIPODOC = documentoEvent.RlProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC;
            DocumentoIntegracao.CO_UNIDADE_ORIGEM = documentos.CO_UNIDADE_ORIGEM;

            //verifica se a chamada é da tela de classificação de imagens
            //obs: não é a melhor forma, mas tem que ser feito isso para atender à regra de negócio
            if (documentoEvent.Imagens != null)
            {
                // The cast requires the event's collection to be a List<ImagemVO>.
                Imagens = (List<ImagemVO>)documentoEvent.Imagens;
                // The && keeps a false from the package check and adds one more case: any image
                // from a PDF also blocks changing the type.
                CanChangeTipoDoc = CanChangeTipoDoc && !Imagens.Any(p => p.FromPdf);
            }
            else
            {
                // preenche a lista de imagens para evitar de consultar dados na folderImage durante a integração
                foreach (string id in documentoEvent.IdImagem)
                {
                    // Appends to the existing list, which DoWork does not clear. long.Parse throws
                    // FormatException on a non-numeric ID, and only Codigo is filled.
                    Imagens.Add(new ImagemVO()
                    {
                        Codigo = long.Parse(id),
                    });
                }
            }

            // Raised with null args, so handlers read the results from the properties.
            if (WorkCompleted != null)
            {
                WorkCompleted(this, null);
            }

        }

        /// <summary>
        /// This integration supplies no metadata values, so every lookup gets an empty string.
        /// </summary>
        public object GetValorMetadata(ITipoMetadata taTipoMeta)
        {
            return string.Empty;
        }

        public List<WelvoZo.Corporativo.Infrastructure.VO.ImagemVO> Imagens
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
            get
            {
                return _codigoIntegracao;
            }
            set
            {
                _codigoIntegracao = value;
            }
        }

        #endregion
    }
}
