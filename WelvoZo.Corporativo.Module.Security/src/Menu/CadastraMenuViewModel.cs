/*
 * Backs the menu registration form. Construction loads the systems sorted by name and starts a
 * blank menu with order 1. Choosing a system through _searchMenuPaiCmd loads that system's parent
 * menus, menus and resources, and starts a new menu bound to it. _populateMenuCmd replaces the
 * form's menu with a stored one for editing. _salvarCmd stores the current menu, tells the user
 * whether it was inserted or altered, sets Salvo and reloads the parent menus.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.SistemaService;
using System.Windows.Input;
using WelvoZo.Corporativo.ServiceClient.MenuService;
using System.Collections.ObjectModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.ServiceClient.RecursoService;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Security.Views.Menu
{
    [Export(typeof(CadastraMenuViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CadastraMenuViewModel : CLViewModelBase
    {
        #region Variaveis Privadas

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private ISistemaService _sistemaService;
        private IMenuService _menuService;
        private IRecursoService _recursoService;

        /// <summary>
        /// The commands are public fields; RegistrarCommands sets them after the constructor has
        /// called Inicialize.
        /// </summary>
        public ICommand _salvarCmd;
        public ICommand _searchMenuPaiCmd;
        public ICommand _populateMenuCmd;

        private ObservableCollection<TB_SISTEMA> _listSistema;
        private TB_MENU _menu;

        private ObservableCollection<TB_RECURSO> _listaRecursos;
        private ObservableCollection<TB_MENU> _listMenu;
        private ObservableCollection<TB_MENU> _listMenuPai;

        #endregion

        #region Propriedades

        public ObservableCollection<TB_SISTEMA> ListaSistema
        {
            get
            {
                return _listSistema;
            }
            set
            {
                _listSistema = value;
                this.RaisePropertyChanged(() => ListaSistema);
            }
        }

        public TB_MENU Menu
        {
            get
            {
                return _menu;
            }
            set
            {
                _menu = value;
                this.RaisePropertyChanged(() => this.Menu);
            }
        }

        public ObservableCollection<TB_RECURSO> ListaRecursos
        {
            get
            {
                return _listaRecursos;
            }
            set
            {

                _listaRecursos = value;
                this.RaisePropertyChanged(() => ListaRecursos);
            }
        }

        public ObservableCollection<TB_MENU> ListaMenus
        {
            get
            {
                return _listMenu;
            }
            set
            {

                _listMenu = value;
                this.RaisePropertyChanged(() => ListaMenus);
            }
        }

        public ObservableCollection<TB_MENU> ListaMenuPai
        {
            get
            {
                return _listMenuPai;
            }
            set
            {

                _listMenuPai = value;
                this.RaisePropertyChanged(() => ListaMenuPai);
            }
        }

        /// <summary>
        /// True when the last Salvar stored the menu; the view clears the form only then.
        /// </summary>
        public bool Salvo { get; private set; }
        #endregion

        #region Construtor

        [ImportingConstructor]
        public CadastraMenuViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, ISistemaService sistemaService,
            IMenuService menuService, IRecursoService recursoService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _sistemaService = sistemaService;
            _menuService = menuService;
            _recursoService = recursoService;

            Inicialize();
            RegistrarCommands();
        }
        #endregion


        #region funcoes Publicas

        /// <summary>
        /// ListaMenuPai and ListaRecursos stay null until a system is chosen; ListaMenus starts
        /// empty.
        /// </summary>
        public void Inicialize()
        {
            ListaSistema = new ObservableCollection<TB_SISTEMA>(_sistemaService.ListarSistemas().OrderBy(s => s.DS_NOME));
            this.Menu = new TB_MENU { NU_ORDEM = 1 };
            ListaMenus = new ObservableCollection<TB_MENU>();
        }

        public void RegistrarCommands()
        {

            _salvarCmd = new DelegateCommand(Salvar);
            _searchMenuPaiCmd = new DelegateCommand<object>(SearchParentMenuAndResources);
            _populateMenuCmd = new DelegateCommand<object>(PopulateMenu);
        }
        #endregion
        #region funcoes Privadas

        /// <summary>
        /// Salvo is cleared first so that a failing save leaves it false. The insert or update
        /// message depends on the key the menu had before the service call: 0 means a new menu. Any
        /// exception, from the save or from the reload that follows, is shown as a warning. If only
        /// the reload fails, Salvo stays true and the warning follows the success message.
        /// </summary>
        private void Salvar()
        {
            Salvo = false;
            try
            {

                int isModificar = Menu.CO_SEQ_MENU == 0 ? 0 : 1;
                _menuService.Salvar(Menu);
                Salvo = true;
                if (isModificar == 0)
                {
                    MessageBox.Show("Menu cadastrado com sucesso!", "Titulo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    MessageBox.Show("Menu alterado com sucesso!", "Titulo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                // Reloads the parent menus for the saved menu's system so the list reflects the
                // save.
                this.ListaMenuPai = new ObservableCollection<TB_MENU>(_menuService.GetMeuPaiBySistema(Menu.CO_SISTEMA));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
            }
        }

        /// <summary>
        /// coSistema is the selected system's code. A null value empties all three lists and starts
        /// a menu with no order or system set.
        /// </summary>
        private void SearchParentMenuAndResources(object coSistema)
        {

            if (coSistema != null)
            {
                // The same code is converted to decimal for the parent menus, and through int for
                // the menus and resources.
                ListaMenuPai = new ObservableCollection<TB_MENU>(_menuService.GetMeuPaiBySistema(Convert.ToDecimal(coSistema)));
                ListaMenus = new ObservableCollection<TB_MENU>(_menuService.GetMenusBySistema((decimal)Convert.ToInt32(coSistema)));
                ListaRecursos = new ObservableCollection<TB_RECURSO>(_recursoService.GetRecursos(Convert.ToInt32(coSistema)));
                // The new menu is tied to the chosen system after it is created, so Salvar stores
                // it under that system.
                Menu = new TB_MENU { NU_ORDEM = 1 };
                Menu.CO_SISTEMA = Convert.ToInt32(coSistema);
            }
            else
            {
                ListaMenuPai = new ObservableCollection<TB_MENU>();
                ListaMenus = new ObservableCollection<TB_MENU>();
                ListaRecursos = new ObservableCollection<TB_RECURSO>();
                this.Menu = new TB_MENU();
            }
        }

        /// <summary>
        /// Replaces the whole menu with the stored one, discarding any unsaved edits on the form; a
        /// null argument converts to 0.
        /// </summary>
        public void PopulateMenu(object coMenu)
        {
            this.Menu = _menuService.GetMenu(Convert.ToDecimal(coMenu));
        }
        #endregion
    }
}
