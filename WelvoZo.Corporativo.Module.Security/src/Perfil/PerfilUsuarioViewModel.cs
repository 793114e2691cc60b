/*
 * View model for the profiles of a system and the users and boss-user rows tied to them. The
 * constructor loads all systems sorted by DS_NOME, sets paging to 25 rows starting at page 1, and
 * subscribes to UsuarioEvent so users chosen elsewhere join the current profile. Commands load
 * profiles for a system, create a profile in Sistema, page through users, and add or remove a user
 * from Perfil. Sistema, Perfil and ListaPerfil must be set before the commands that read them run.
 * The boss-user commands act on the UsuariosChefe list the caller fills.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Timers;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.PerfilService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.SistemaService;
using WelvoZo.Corporativo.Infrastructure.Command;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls.Enums;


using WelvoZo.Util.Paginacao;
using System;

namespace WelvoZo.Corporativo.Module.Security.Views.Perfil
{
    [Export(typeof(PerfilUsuarioViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PerfilUsuarioViewModel : CLViewModelBase
    {
        private string _nomeFiltro;
        private ObservableCollection<TB_PERFIL> _listaPerfil;
        private ObservableCollection<TB_SISTEMA> _listSistema;
        private bool _usuariosChefesCadastrados;
        /// <summary>
        /// Starts as true. VerificaUsuarioChefe sets it back to true on each run and drops it to
        /// false as soon as any checked row is not found.
        /// </summary>
        private bool _canExcludeBossUser = true;
        private ObservableCollection<TB_USUARIO> _listUsuario;
        private int _qtdeTotal;
        private TB_PERFIL _perfil;
        public int PaginaAtual = 1;
        /// <summary>
        /// Rows waiting for the boss-user commands. The add and delete commands send every row,
        /// then replace this field with a new empty list.
        /// </summary>
        private List<RL_PERFIL_USUARIOCHEFE> _usuariosChefe;
        private TB_SISTEMA _sistema;
        private IUsuarioService _usuarioService;
        private IEventAggregator _eventAggregator;
        
        private IRegionManager _regionManager;
        private IPerfilService _perfilService;
        private ISistemaService _sistemaService;

        private ICommand _buscarPerfilCMD;
        private ICommand _salvarPerfilCmd;
        private ICommand _excluirUsuPerfilCmd;
        private ICommand _excluirPerfil;
        private AsyncCommand<string, string> _pesquisarCmd;
        private ICommand _adicionarUsuarioChefeCmd;
        private ICommand _verificaUsuarioChefeCmd;
        private ICommand _excluirUsuarioChefeCmd;

        /// <summary>
        /// Paging state shared with the view. Pesquisar reads its page size and current page and
        /// writes its total count.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// Has no change notification. Pesquisar reads it as the name filter.
        /// </summary>
        public string NomeFiltro
        {
            get
            {
                return _nomeFiltro;
            }
            set
            {
                _nomeFiltro = value;
            }
        }

        /// <summary>
        /// This setter raises no notification, so BuscarPerfil and SalvarPerfil raise it themselves
        /// after changing the list.
        /// </summary>
        public ObservableCollection<TB_PERFIL> ListaPerfil 
        {
            get
            {
                return _listaPerfil;
            }
            set
            {
                _listaPerfil = value;
            }
        }

        public ObservableCollection<TB_SISTEMA> ListaSistema
        {
            get
            {
                return _listSistema;
            }
            set
            {
                _listSistema = value;
                RaisePropertyChanged(() => ListaSistema);
            }
        }

        public bool UsuariosChefesCadastrados
        {
            get
            {
                return _usuariosChefesCadastrados;
            }
            set
            {
                _usuariosChefesCadastrados = value;
                RaisePropertyChanged(() => UsuariosChefesCadastrados);
            }
        }

        public bool CanExcludeBossUser
        {
            get
            {
                return _canExcludeBossUser;
            }
            set
            {
                _canExcludeBossUser = value;
                RaisePropertyChanged(() => CanExcludeBossUser);
            }
        }

        public ObservableCollection<TB_USUARIO> ListUsuario
        {
            get {
                return _listUsuario;
            }
            set
            {
                _listUsuario = value;
            }
        }

        public TB_PERFIL Perfil
        {
            get
            {
                return _perfil;
            }
            set
            {
                _perfil = value;
            }
        }

        public List<RL_PERFIL_USUARIOCHEFE> UsuariosChefe
        {
            get
            {
                return _usuariosChefe;
            }
            set
            {
                _usuariosChefe = value;
            }
        }

        /// <summary>
        /// Read-only. Pesquisar fills the backing field through an out argument.
        /// </summary>
        public int QtdeTotal
        {
            get
            {
                return _qtdeTotal;
            }
        }

        public TB_SISTEMA Sistema
        {
            get
            {
                return _sistema;
            }
            set
            {
                _sistema = value;
            }
        }

        public PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                _pgControl = value;
            }
        }

        /// <summary>
        /// The system list is fetched inside the constructor, so an exception from ListarSistemas
        /// propagates out of the constructor and the instance is not created.
        /// </summary>
        [ImportingConstructor]
        public PerfilUsuarioViewModel(ISistemaService sistemaService,IUsuarioService usuarioService, IPerfilService perfilService, IEventAggregator eventAggregator, IRegionManager regionManager)
        {

            _usuarioService = usuarioService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _perfilService = perfilService;
            _sistemaService = sistemaService;

            _listSistema = new ObservableCollection<TB_SISTEMA>(_sistemaService.ListarSistemas().OrderBy(s => s.DS_NOME));
            _usuariosChefe = new List<RL_PERFIL_USUARIOCHEFE>();
            _listUsuario = new ObservableCollection<TB_USUARIO>();
            RegistrarCommands();

            _pgControl.RegistrosPorPagina = 25;
            _pgControl.PaginaAtual = 1;

            _eventAggregator.GetEvent<UsuarioEvent>().Subscribe(AdicionarUsuarioPerfil);
        }

        /// <summary>
        /// Handles UsuarioEvent. The user id in the event is turned into a decimal and compared
        /// with CO_SEQ_USUARIO. A new user is added at the top of the list and then stored on the
        /// server under the current profile, so _perfil must already be set. A repeated user is not
        /// added; a warning is published through the event aggregator instead.
        /// </summary>
        private void AdicionarUsuarioPerfil(UsuarioEventArgs args)
        {
            var usuario = (TB_USUARIO)args.Usuario;
            if (ListUsuario.SingleOrDefault(p => p.CO_SEQ_USUARIO == Decimal.Parse(args.CoSeqUsuario.ToString())) == null)
            {
                ListUsuario.Insert(0, usuario);
                _perfilService.AdicionarPerfil(_perfil.CO_SEQ_PERFIL,(int)usuario.CO_SEQ_USUARIO ,(int)UsuarioWPF.GetUser().CodUsuario);
            }
            else
            {
                var arg = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs(
                  "Usuário já adicionado ao perfil", TipoBotao.Ok, TipoInformacao.Warning);
                _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(arg);
            }
        }

        public AsyncCommand<string, string> PesquisarCmd
        {
            get
            {
                return _pesquisarCmd;
            }
        }

        public ICommand BuscarPerfilCMD
        {
            get
            {
                return _buscarPerfilCMD;
            }
        }

        public ICommand SalvarPerfilCmd
        {
            get
            {
                return _salvarPerfilCmd;
            }
        }

        public ICommand ExcluirUsuPerfilCmd
        {
            get
            {
                return _excluirUsuPerfilCmd;
            }
        }

        public ICommand ExcluirPerfilCmd
        {
            get
            {
                return _excluirPerfil;
            }
        }

        public ICommand AdicionarUsuarioChefeCmd
        {
            get
            {
                return _adicionarUsuarioChefeCmd;
            }
        }

        public ICommand VerificaUsuarioChefeCmd
        {
            get
            {
                return _verificaUsuarioChefeCmd;
            }
            set
            {
                _verificaUsuarioChefeCmd = value;
            }
        }

        public ICommand ExcluirUsuarioChefeCmd
        {
            get
            {
                return _excluirUsuarioChefeCmd;
            }
            set
            {
                _excluirUsuarioChefeCmd = value;
            }
        }

        /// <summary>
        /// Called from the constructor, so the command properties are never null after
        /// construction. The DelegateCommand&lt;object&gt; handlers take the binding parameter; the
        /// others take none.
        /// </summary>
        private void RegistrarCommands()
        {
            _salvarPerfilCmd = new DelegateCommand<object>(SalvarPerfil);
            _buscarPerfilCMD = new DelegateCommand<object>(BuscarPerfil);
            _excluirUsuPerfilCmd = new DelegateCommand<object>(ExcluirUsuPerfil);
            _pesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            _adicionarUsuarioChefeCmd = new DelegateCommand(AdicionarUsuarioChefe);
            _verificaUsuarioChefeCmd = new DelegateCommand(VerificaUsuarioChefe);
            _excluirUsuarioChefeCmd = new DelegateCommand(ExcluirUsuarioChefe);
            _excluirPerfil = new DelegateCommand(ExcluirPerfil);
        }

        /// <summary>
        /// The id is parsed as an int for the service and as a decimal for the local match. Because
        /// the server call comes first, a failure leaves the list unchanged. Single throws if the
        /// user is not in ListUsuario. Every exception reaches the caller.
        /// </summary>
        private void ExcluirUsuPerfil(object coUsuario)
        {
            try
            {
                _perfilService.RemoverPerfilUsuario(Perfil.CO_SEQ_PERFIL, Int32.Parse(coUsuario.ToString()),
                                   (int)UsuarioWPF.GetUser().CodUsuario);

                var usuario = ListUsuario.Single(p => p.CO_SEQ_USUARIO == Decimal.Parse(coUsuario.ToString()));
                ListUsuario.Remove(usuario);

                RaisePropertyChanged(() => ListUsuario);
            }
            catch(Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Stops with a message box when GetAllUserByPerfil returns any user for the current
        /// profile.
        /// </summary>
        private void ExcluirPerfil()
        {
            var usuarios = _usuarioService.GetAllUserByPerfil(Perfil.CO_SEQ_PERFIL).ToList();
            if (usuarios != null && usuarios.Count > 0)
            {
                MessageBox.Show("Existem usuários neste perfil! Não é possível excluir!", "Security", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }

            try
            {
            }
            catch (Exception ex)
            {
                throw new Exception("Teste", ex);
            }
        }

        /// <summary>
        /// Needs Sistema set and ListaPerfil already loaded, for example by BuscarPerfil. A
        /// duplicate name returns without any message.
        /// </summary>
        private void SalvarPerfil(object dsPerfil)
        {
            // The new profile has no id yet, so the match below compares by name and lets the
            // save go ahead only if no listed profile carries that same name.
            var perfil = new TB_PERFIL { CO_SISTEMA = _sistema.CO_SEQ_SISTEMA, DS_NOME = dsPerfil.ToString() };
            if (ListaPerfil.FirstOrDefault(p => p.DS_NOME == perfil.DS_NOME) == null)
            {
                // The id returned by Salvar is stored on the object before it is added, so the
                // listed entry carries its key.
                perfil.CO_SEQ_PERFIL = _perfilService.Salvar(perfil);
                ListaPerfil.Add(perfil);
                RaisePropertyChanged(() => ListaPerfil);
            }
        }

        /// <summary>
        /// The parameter is read through ToString and parsed as a decimal; for example, 3 becomes
        /// 3m. Assigning the field does not notify, so the notification is raised right after.
        /// </summary>
        private void BuscarPerfil(object coSistema)
        {
            _listaPerfil = _perfilService.GetPerfilSistema((Decimal.Parse(coSistema.ToString())));
            RaisePropertyChanged(() => ListaPerfil);
        }

        /// <summary>
        /// Arguments: name filter, valor parsed as an int, page size, and current page. The out
        /// count goes to PgControl.TotalRegistros. For example, 60 matches at 25 per page give a
        /// total of 60 and three pages for the pager. The result is always an empty string.
        /// </summary>
        private string Pesquisar(string valor)
        {

            _listUsuario = _perfilService.FiltrarUsuario(out _qtdeTotal, NomeFiltro, Int32.Parse(valor),
                                            PgControl.RegistrosPorPagina, PgControl.PaginaAtual);
            PgControl.TotalRegistros = _qtdeTotal;
            RaisePropertyChanged(() => ListUsuario);

            return string.Empty;
        }

        /// <summary>
        /// Each row is sent on its own, so an exception partway leaves the earlier rows saved and
        /// the list unchanged.
        /// </summary>
        private void AdicionarUsuarioChefe()
        {
            foreach (var usuarioChefe in UsuariosChefe)
            {
                _perfilService.AdicionarPerfilUsuarioChefe(usuarioChefe);
            }
            _usuariosChefe = new List<RL_PERFIL_USUARIOCHEFE>();
        }

        /// <summary>
        /// Example: with three rows where two exist and one does not, UsuariosChefesCadastrados
        /// becomes true and CanExcludeBossUser becomes false. With an empty list, the first is
        /// false and the second is true.
        /// </summary>
        private void VerificaUsuarioChefe()
        {
            CanExcludeBossUser = true;
            var assignedUserChecker = false;
            foreach (var usuarioChefe in UsuariosChefe)
            {
                if( _perfilService.ExistsUsuarioChefe(usuarioChefe) ){
                    UsuariosChefesCadastrados = true;
                    assignedUserChecker = true;
                }
                else
                {
                    CanExcludeBossUser = false;
                }
            }
            if (!assignedUserChecker)
            {
                // Writing the property raises RaisePropertyChanged, so a binding shows false.
                UsuariosChefesCadastrados = false;
            }
        }

        /// <summary>
        /// Works like AdicionarUsuarioChefe but deletes each row. An exception partway keeps the
        /// list, and the rows already deleted stay deleted.
        /// </summary>
        private void ExcluirUsuarioChefe()
        {
            foreach (var usuarioChefe in UsuariosChefe)
            {
                _perfilService.ExcluirPerfilUsuarioChefe(usuarioChefe);
            }
            _usuariosChefe = new List<RL_PERFIL_USUARIOCHEFE>();
        }
    }
}
