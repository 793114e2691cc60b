/*
 * View model for the document entries of the malote being prepared, and one instance is created
 * per import. It works on the MaloteItens list inherited from its base. ListaDocumentos filters
 * that list down to document items and loads any document not yet attached to its item. The
 * constructor subscribes to the base MaloteItensChanged event, so every change to MaloteItens
 * re-notifies ListaDocumentos. RemoverDocumento finds an item by document code and hands it to the
 * base RemoverMaloteItem.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    [Export(typeof (DocumentoGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DocumentoGridViewModel : PrepararMaloteViewModelBase
    {
        #region Atributos

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IDocumentoService _documentoService;

        #endregion

        #region Propriedades

        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        private ObservableCollection<TB_DOCUMENTOS> listaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();
        
        public ObservableCollection<TB_DOCUMENTOS> ListaDocumentos
        {
            // Builds a new collection from MaloteItens on every read, so the bound grid refreshes
            // only when PropertyChanged is raised for this property.
            get
            {
                var ListaD = new ObservableCollection<TB_DOCUMENTOS>();                                
                // Keeps only items whose CO_TIPOITEM_MALOTE equals the DOCUMENTO enum value. Items
                // without a loaded TB_DOCUMENTOS cost one service call each, and that call is
                // repeated on every read because the result is not stored back on the item.
                foreach (var i in MaloteItens.Where(p => p.CO_TIPOITEM_MALOTE == (int) POCO.Enums.TipoItemMalote.DOCUMENTO))
                    ListaD.Add(i.TB_DOCUMENTOS != null ? i.TB_DOCUMENTOS : LoadDocumento(i.CO_DOCUMENTO));

                return ListaD;
            }
            set
            {
                listaDocumentos = value;
                RaisePropertyChanged(() => ListaDocumentos);
            }
        }

        #endregion

        #region Construtores

        [ImportingConstructor]
        public DocumentoGridViewModel(IAgrupadorService agrupadorService,
                                      ILogTipificadorService logTipificadorService, 
                                      IRegionManager regionManager, 
                                      IEventAggregator eventAggregator, IDocumentoService documentoService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _documentoService = documentoService;

            // Wires base-class change notifications to this view model, so edits to MaloteItens
            // made anywhere reach the documents grid.
            MaloteItensChanged += DocumentoGridViewModel_MaloteItensChanged;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A null item does nothing and shows no message. Otherwise only the first item whose
        /// CO_DOCUMENTO matches is removed. For example, "1234" removes the first item with
        /// CO_DOCUMENTO 1234.
        /// </summary>
        public void RemoverDocumento(object item)
        {
            if (item != null)
            {
                // long.Parse runs inside the predicate, so a non-numeric value throws
                // FormatException as soon as one item is tested. With an empty MaloteItens it is
                // never evaluated.
                var pt = MaloteItens.Where(p => p.CO_DOCUMENTO == long.Parse(item.ToString())).FirstOrDefault();
                if(pt != null)
                    RemoverMaloteItem(pt);
                else
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Não foi possível excluir o documento!", "Exclusão de Documento",
                                    System.Windows.MessageBoxButton.OK,
                                    System.Windows.MessageBoxImage.Exclamation);
                }
            }
        }
        
        //Metodo que bate nos eventos de alteração da MaloteItens
        void DocumentoGridViewModel_MaloteItensChanged(object sender, System.EventArgs e)
        {
            // Raising the notification makes the binding call the ListaDocumentos getter again,
            // which rebuilds the list from the current MaloteItens.
            RaisePropertyChanged(() => ListaDocumentos);
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Fetches a single document by its code through the document service. The result is
        /// returned exactly as the service gives it.
        /// </summary>
        private TB_DOCUMENTOS LoadDocumento(long? documento)
        {
            Documento documentoPesquisa = new Documento();
            documentoPesquisa.Codigo = documento;
            ObservableCollection<string> includeProperty = new ObservableCollection<string>();
            // These names ask the service to load the document's metadata link, its product/type
            // view and its registering-unit view along with it.
            includeProperty.Add("RL_DOCUMENTO_METADATA");
            includeProperty.Add("VW_PRODUTO_TIPO_DOCUMENTO");
            includeProperty.Add("VW_UNIDADE_CADASTRO");

            var documentoSelecionado = _documentoService.Load(documentoPesquisa, includeProperty);


            return documentoSelecionado;
        }

        #endregion

    }

    #region DTO

    /// <summary>
    /// Plain data holder pairing an item code and description with recipient text and a destination
    /// unit.
    /// </summary>
    public class DtoItem
    {
        public int CoItem { get; set; }
        public string Descricao { get; set; }
        public string Destinatario { get; set; }
        public TB_UNIDADE UnidadeDestinoDocumento { get; set; }
    }

    #endregion
}
