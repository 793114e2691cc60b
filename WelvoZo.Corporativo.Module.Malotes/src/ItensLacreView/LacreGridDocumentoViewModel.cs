/*
 * Holds the documents of one lacre as DocumentoLacreItem rows and decides which of them can be
 * accepted. CarregarListaInicial builds the full list from the document links that have not been
 * removed, and ListaItensDocs starts as that same collection. FiltrarLista first merges the shown
 * items back into ListaCompleta and then narrows ListaItensDocs, which keeps ticks made on shown
 * rows. DetalhesDocumento reloads one document through the document service and, when the user has
 * access, publishes a tab event to open it. Each DocumentoLacreItem works out its own editable and
 * accepted state from the newest top-level tramite of its document.
 */
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Windows;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    [Export(typeof(LacreGridDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LacreGridDocumentoViewModel : CLViewModelBase
    {
        #region .: Declaração :.

        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;
        /// <summary>
        /// Backing store for ListaItensDocs; the getter creates an empty collection on first read,
        /// so bindings never see null.
        /// </summary>
        private ObservableCollection<DocumentoLacreItem> _listaDocs;
        private bool _canEdit;

        #endregion

        #region .: Propriedades :.

        public ObservableCollection<DocumentoLacreItem> ListaItensDocs
        {
            get { return _listaDocs ?? (_listaDocs = new ObservableCollection<DocumentoLacreItem>()); }
            set
            {
                _listaDocs = value;
                RaisePropertyChanged(() => ListaItensDocs);
            }
        }

        /// <summary>
        /// The unfiltered list; ListaItensDocs is either this same collection or a filtered copy of
        /// it.
        /// </summary>
        public ObservableCollection<DocumentoLacreItem> ListaCompleta { get; set; }

        public bool CanEdit
        {
            get { return _canEdit; }

            set
            {
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
            }
        }

        #endregion

        #region .: Construtor :.

        [ImportingConstructor]
        public LacreGridDocumentoViewModel(IEventAggregator eventAggregator, IDocumentoService documentoService)
        {
            _documentoService = documentoService;
            _eventAggregator = eventAggregator;
        }

        #endregion

        #region .: Métodos :.

        /// <summary>
        /// Asks for page 1 with 10 rows, filtered by the current user's code and the document code,
        /// and returns the first match or null.
        /// </summary>
        private TB_DOCUMENTOS GetDocumento(long coDocumento)
        {
            PaginacaoControl paginacaoControl = new PaginacaoControl()
            {
                PaginaAtual = 1,
                RegistrosPorPagina = 10
            };

            var doc = _documentoService.FilterAdvanced(new POCO.Pesquisa.Usuario { Codigo = (decimal?)UsuarioWPF.GetUser().CodUsuario },
                new POCO.Pesquisa.Documento
                {
                    Codigo = coDocumento
                }, ref paginacaoControl).FirstOrDefault();
            return doc;
        }

        public void DetalhesDocumento(long coDocumento)
        {
            TB_DOCUMENTOS doc;

            doc = GetDocumento(coDocumento);

            // Documents the user may not access raise an alert message and open no tab.
            if (!doc.PermissaoAcesso)
            {
                //nao possui acesso
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Você não possui permissão de acesso a este documento!"
                        , TipoBotao.Ok
                        , TipoInformacao.Alerta));
                return;
            }

            // The tab event is published on the UI thread through the dispatcher; its header is
            // the formatted document number.
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
                            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs { TransferObject = doc, ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView", Header = doc.NUMERO_FORMATADO })));
        }

        public void CarregarListaInicial(IEnumerable<RL_DOC_GRUPO> rlDocGrupo, TB_TRAMITE tramiteDoLacre)
        {
            // Links with DT_REMOCAO set are skipped, so only documents still in the lacre get a
            // row.
            ListaCompleta = new ObservableCollection<DocumentoLacreItem>(
               rlDocGrupo.Where(a => !a.DT_REMOCAO.HasValue).Select(a => new DocumentoLacreItem(a.TB_DOCUMENTOS, tramiteDoLacre)));

            // Both properties now point to one collection, so changes to rows show up in both.
            ListaItensDocs = ListaCompleta;
        }

        public void FiltrarLista(long? numeroDocumento, string valorCampoPrincipal)
        {
            // Runs before filtering so that ListaCompleta holds the item instances currently
            // shown.
            AtualizarListaCompleta();

            if (ListaCompleta == null || !ListaCompleta.Any())
            {
                ListaItensDocs = new ObservableCollection<DocumentoLacreItem>();
                return;
            }

            // A null numeroDocumento or a null valorCampoPrincipal turns that criterion off. For
            // example, (5, null) keeps only document 5, and (null, null) keeps every non-null
            // item.
            ListaItensDocs = new ObservableCollection<DocumentoLacreItem>(
                ListaCompleta.Where(p => p != null
                    && p.Documento != null
                    && ((p.Documento.CO_SEQ_DOCUMENTO == numeroDocumento || !numeroDocumento.HasValue)
                    && ((!string.IsNullOrEmpty(p.Documento.ValorMetadataPrincipal) && p.Documento.ValorMetadataPrincipal.Equals(valorCampoPrincipal)) || valorCampoPrincipal == null))));
        }

        /// <summary>
        /// Rebuilds ListaCompleta in its own order, using the ListaItensDocs item with the same
        /// CO_SEQ_DOCUMENTO when one exists and the existing item otherwise.
        /// </summary>
        private void AtualizarListaCompleta()
        {
            ObservableCollection<DocumentoLacreItem> listaAux = new ObservableCollection<DocumentoLacreItem>();
            if (ListaCompleta != null)
            {
                foreach (DocumentoLacreItem documentoLacreItem in ListaCompleta)
                {
                    DocumentoLacreItem documentoAux = ListaItensDocs.FirstOrDefault(d => d.Documento.CO_SEQ_DOCUMENTO == documentoLacreItem.Documento.CO_SEQ_DOCUMENTO);

                    listaAux.Add(documentoAux == null ? documentoLacreItem : documentoAux);
                }
            }
            // This assigns a new collection, so ListaCompleta no longer shares its instance with
            // ListaItensDocs.
            ListaCompleta = listaAux;
        }

        #endregion
    }

    /// <summary>
    /// A row of the document grid. DocAceito is the accept tick, and IsReadOnly blocks changing it.
    /// </summary>
    public class DocumentoLacreItem
    {
        public TB_DOCUMENTOS Documento { get; set; }
        public bool DocAceito { get; set; }
        public bool IsReadOnly { get; set; }

        #region .: Constructors :.

        private DocumentoLacreItem()
        {
        }

        /// <summary>
        /// Every item starts not accepted and read-only, and stays that way when the document has
        /// no tramites or no lacre tramite is given.
        /// </summary>
        public DocumentoLacreItem(TB_DOCUMENTOS documento, TB_TRAMITE tramiteLacre)
        {
            Documento = documento;
            DocAceito = false;
            IsReadOnly = true;
            if (Documento.TB_TRAMITE == null || !Documento.TB_TRAMITE.Any() || tramiteLacre == null)
            {
                return;
            }

            TB_TRAMITE tramiteMaisRecente = RetornaUltimoTramitePai();

            // The row becomes editable only when the latest tramite matches the lacre's
            // destination unit, action type, status and calendar day. For example, 09:00 and 14:00
            // on the same day count as a match, while times on different days do not.
            if (tramiteMaisRecente.CO_UNIDADE_DESTINO == tramiteLacre.CO_UNIDADE_DESTINO)
            {
                if (tramiteMaisRecente.ST_TIPO_ACAO == tramiteLacre.ST_TIPO_ACAO
                    && tramiteMaisRecente.ST_TRAMITE == tramiteLacre.ST_TRAMITE
                    && tramiteMaisRecente.DT_TRAMITE.Date == tramiteLacre.DT_TRAMITE.Date)
                {
                    IsReadOnly = false;
                }
            }
            // An already accepted tramite overrides the match above and leaves the row read-only
            // with its tick set.
            if (tramiteMaisRecente.ST_TRAMITE == (byte)POCO.Enums.SituacaoTramite.ACEITO)
            {
                IsReadOnly = true;
                DocAceito = true;
            }
        }

        #endregion

        #region .: Methods :.

        /// <summary>
        /// Returns the tramite to accept only for an editable row that the user ticked; otherwise
        /// it returns null.
        /// </summary>
        internal TB_TRAMITE GetTramiteParaAceite()
        {
            if (!DocAceito || IsReadOnly)
                return null;
            return RetornaUltimoTramitePai();
        }

        /// <summary>
        /// The counterpart of GetTramiteParaAceite: an editable row left unticked yields its
        /// tramite, so each editable row falls into exactly one of the two methods.
        /// </summary>
        internal TB_TRAMITE GetTramiteParaDivergir()
        {
            if (DocAceito || IsReadOnly)
                return null;
            return RetornaUltimoTramitePai();
        }

        public TB_TRAMITE RetornaUltimoTramitePai()
        {
            var items = Documento.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE);
            // Takes the newest tramite without CO_TRAMITE_PAI; First throws if every tramite has a
            // parent.
            return items.First(n => !n.CO_TRAMITE_PAI.HasValue);
        }

        #endregion
    }
}
