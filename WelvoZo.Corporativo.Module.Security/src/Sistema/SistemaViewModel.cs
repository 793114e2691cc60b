/*
 * Holds the list of systems with a name filter and an edit form. The constructor loads every
 * system, sorted by name, into ListSistemaALL and shares that same collection as
 * ListSistemaFiltro. Setting NomeSistema rebuilds the filtered list using case-insensitive
 * containment. EditarCmd copies a listed system into Sistema. CanSaveCmd saves Sistema through the
 * service, adds or updates the matching list entry, publishes a message event, and then reloads
 * the full list from the service.
 */
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.ServiceClient.SistemaService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using System.Windows;

namespace WelvoZo.Corporativo.Module.Security.Views.Sistema
{
    [Export(typeof(SistemaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SistemaViewModel : CLViewModelBase
    {
        private ISistemaService _sistemaService;
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;

        private string _nomeSistema = string.Empty;
        /// <summary>
        /// No change notification is raised for NomeSistema itself; each assignment refilters at
        /// once.
        /// </summary>
        public string NomeSistema
        {
            get { return _nomeSistema; }
            set 
            { 
                _nomeSistema = value;
                FiltrarSistema();
            }
        }

        private TB_SISTEMA _sistema;
        public TB_SISTEMA Sistema
        {
            get { return _sistema; }
            set 
            { 
                _sistema = value;
                RaisePropertyChanged(() => Sistema);
            }
        }

        #region Commands
        
        /// <summary>
        /// CanSaveCmd carries both the save action and its CanSave guard.
        /// </summary>
        private ICommand _canSaveCmd;
        private ICommand _editarCmd;

        public ICommand CanSaveCmd
        { 
            get{ return _canSaveCmd;} 
        }

        public ICommand EditarCmd
        {
            get { return _editarCmd; }
        }
        
        #endregion

        #region Listas

        private ObservableCollection<TB_SISTEMA> _listSistemaAll;
        public ObservableCollection<TB_SISTEMA> ListSistemaALL
        {
            get { return _listSistemaAll; }
        }

        private ObservableCollection<TB_SISTEMA> _listSistemaFiltro;
        public ObservableCollection<TB_SISTEMA> ListSistemaFiltro
        {
            get { return _listSistemaFiltro; }
        }
	
	    #endregion		

        [ImportingConstructor]
        public SistemaViewModel(ISistemaService iSistemaService, IEventAggregator eventAggregator, IRegionManager regionManager)
        {
            _sistemaService = iSistemaService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;

            RegistrarCommands();

            _listSistemaAll = new ObservableCollection<TB_SISTEMA>(iSistemaService.ListarSistemas().OrderBy(p => p.DS_NOME));
            // Both properties point to one collection until the first filter, so an unfiltered
            // view shows ListSistemaALL itself.
            _listSistemaFiltro = _listSistemaAll;
            RaisePropertyChanged(() => ListSistemaALL);
            RaisePropertyChanged(() => ListSistemaFiltro);


            // Starts with an empty system so that bindings and CanSave have an object to read
            // before any edit.
            _sistema = new TB_SISTEMA()
            {
                DS_NOME = "",
                NU_VERSAO = ""
            };
        }

        private void RegistrarCommands()
        { 
            _canSaveCmd = new RelayCommand(Salvar, CanSave);
            _editarCmd = new RelayCommand(Editar);
        }

        private void Editar(object coSistema)
        {
            // Single throws if the key is missing or appears twice, and the parameter must be a
            // boxed int, such as 5.
            var sis = ListSistemaALL.Single(p => p.CO_SEQ_SISTEMA == (int)coSistema);

            // The copy is what gets edited, so the list entry keeps its values until Salvar writes
            // them back.
            var newSistema = new TB_SISTEMA()
            {
                CO_SEQ_SISTEMA = sis.CO_SEQ_SISTEMA,
                DS_NOME = sis.DS_NOME,
                NU_VERSAO = sis.NU_VERSAO
            };
            
            this.Sistema = newSistema;
        }

       public bool CanSave(object parameter)
        {
			// Any non-empty Error text on the edited system disables saving.
			if (this.Sistema.Error.Length > 0)
			{
				return false;
			}
			return true;
        }

        private void Salvar(Object obj)
        {
            // The service returns the saved system's key; a key not yet in the list is treated as
            // a new system.
            int newSistema = _sistemaService.Salvar(_sistema);


            var sistema = _listSistemaAll.SingleOrDefault(p => p.CO_SEQ_SISTEMA == newSistema);

            if(sistema == null)
            {
                var NovoSis = new TB_SISTEMA()
                {
                    CO_SEQ_SISTEMA = newSistema,
                    DS_NOME = _sistema.DS_NOME,
                    NU_VERSAO = _sistema.NU_VERSAO
                };
                _listSistemaAll.Add(NovoSis);
                // Setting NomeSistema filters the list to names containing the new name, so the
                // new system is shown.
                NomeSistema = NovoSis.DS_NOME;

                MessageEventArgs args = new MessageEventArgs("Sistema cadastrado com sucesso!", TipoBotao.Ok, TipoInformacao.MessageBox);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
            }
            else
            {
                sistema.DS_NOME = _sistema.DS_NOME;
                sistema.NU_VERSAO = _sistema.NU_VERSAO;
                // Refilters so the changed entry is matched against the current filter text.
                FiltrarSistema();

                MessageEventArgs args = new MessageEventArgs("Sistema alterado com sucesso!", TipoBotao.Ok, TipoInformacao.MessageBox);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
            }


            // The list is rebuilt from the service, and ListSistemaFiltro again shares the new
            // collection; a change is raised only for ListSistemaALL.
            _listSistemaAll = new ObservableCollection<TB_SISTEMA>(_sistemaService.ListarSistemas().OrderBy(p => p.DS_NOME));
            _listSistemaFiltro = _listSistemaAll;
            RaisePropertyChanged(() => ListSistemaALL);
        }

        private void FiltrarSistema()
        {
            // Both sides are upper-cased, so "fin" matches "Financeiro", and an empty filter
            // matches every system.
            var listSistema = _listSistemaAll.Where(sis => sis.DS_NOME.ToUpper().Contains(NomeSistema.ToUpper()));

            _listSistemaFiltro = new ObservableCollection<TB_SISTEMA>(listSistema.ToList());
            RaisePropertyChanged(() => ListSistemaFiltro);
        }
    }
}
