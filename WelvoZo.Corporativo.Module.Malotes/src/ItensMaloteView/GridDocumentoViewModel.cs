/*
 * Backing state for GridDocumentoView: the list of TB_MALOTE_ITENS rows the grid binds to and a
 * CanEdit flag, each raising property-change notification when replaced. The event aggregator is
 * public so the view can hand it to DetalhesDoDocumento. NonShared creation gives each view its
 * own instance.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using Infrastructure.Base;
    using Microsoft.Practices.Prism.Events;
    using POCO;
    using ServiceClient.DocumentoService;

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(GridDocumentoViewModel))]
    public class GridDocumentoViewModel : CLViewModelBase
    {
        #region Fields
        public readonly IEventAggregator _eventAggregator;


        private readonly IDocumentoService _documentoService;
        #endregion

        #region Constructor

        /// <summary>
        /// MEF fills both parameters when it creates the export.
        /// </summary>
        [ImportingConstructor]

        public GridDocumentoViewModel(IEventAggregator eventAggregator, IDocumentoService documentoService)
        {
            _documentoService = documentoService;
            this._eventAggregator = eventAggregator;
        }
        #endregion



        #region
        /// <summary>
        /// Starts as an empty collection, so the grid binds to a non-null list until a caller
        /// assigns one; the setter swaps the whole collection, while adds and removes are reported
        /// by ObservableCollection itself.
        /// </summary>
        ObservableCollection<TB_MALOTE_ITENS> _listaGrupos = new ObservableCollection<TB_MALOTE_ITENS>();
        public ObservableCollection<TB_MALOTE_ITENS> ListaItensDocs
        {
            get { return _listaGrupos; }
            set
            {
                _listaGrupos = value;
                RaisePropertyChanged(() => ListaItensDocs);
            }
        }


        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        private bool _canEdit = false;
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
    }
}
