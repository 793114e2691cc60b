/*
 * Presents the ITEM entries of the pouch's shared MaloteItens collection to the items grid and
 * removes one on request. The constructor subscribes to MaloteItensChanged, and each change raises
 * PropertyChanged for ListaItens, so the binding re-reads a getter that filters MaloteItens anew.
 * Removal finds the entry in that filtered view and hands it to RemoverMaloteItem.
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
    /// <summary>
    /// NonShared makes MEF create a new view model for each import, so views do not share one
    /// instance.
    /// </summary>
    [Export(typeof (ItensGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItensGridViewModel : PrepararMaloteViewModelBase
    {
        #region Atributos

        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;

        #endregion

        #region Propriedades

        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        private ObservableCollection<TB_MALOTE_ITENS> listaItens = new ObservableCollection<TB_MALOTE_ITENS>();
        
        /// <summary>
        /// The getter returns a new collection of ITEM entries each time; the setter's backing
        /// field is never read.
        /// </summary>
        public ObservableCollection<TB_MALOTE_ITENS> ListaItens
        {
            get
            {
                // The result is a copy, so adding to or removing from the returned collection
                // leaves MaloteItens untouched; changes must go through the MaloteItens methods.
                return new ObservableCollection<TB_MALOTE_ITENS>(
                    MaloteItens.Where(p => p.CO_TIPOITEM_MALOTE == (int) POCO.Enums.TipoItemMalote.ITEM));
            }
            set
            {
                listaItens = value;
                RaisePropertyChanged(() => ListaItens);
            }
        }

        #endregion

        #region Construtores

        [ImportingConstructor]
        public ItensGridViewModel(IAgrupadorService agrupadorService, 
                                  IRegionManager regionManager,
                                  IEventAggregator eventAggregator, IDocumentoService documentoService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _documentoService = documentoService;

            // Without this subscription the grid would keep showing the old copy after items are
            // added or removed.
            MaloteItensChanged += ItensGridViewModel_MaloteItensChanged;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Finds the item by description, so when two items share the same text only the first one
        /// is removed. A null TX_DESCRICAO throws on Equals.
        /// </summary>
        public void RemoverItem(object item)
        {
            // A null item returns silently, with no message.
            if (item != null)
            {
                // The search runs over ListaItens, so only ITEM entries can match; a PACOTE entry
                // with the same description is never removed here.
                var pt = ListaItens.Where(x => x.TX_DESCRICAO.Equals(item.ToString())).FirstOrDefault();
                
                if(pt != null)
                    RemoverMaloteItem(pt);
                else
                {
                    // Unlike the other views' event-based messages, this box is shown directly and
                    // blocks until the user presses OK.
                    Microsoft.Windows.Controls.MessageBox.Show("Não foi possível excluir o item!", "Exclusão de Item", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                }
            }
        }

        //Metodo que bate nos eventos de alteração da MaloteItens
        void ItensGridViewModel_MaloteItensChanged(object sender, System.EventArgs e)
        {
            RaisePropertyChanged(() => ListaItens);
        }

        #endregion

    }
}
