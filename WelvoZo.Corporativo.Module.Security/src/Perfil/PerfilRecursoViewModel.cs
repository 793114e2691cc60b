/*
 * Manages which resources each profile of a chosen system may use. The constructor loads the
 * systems, sorted by name, and the resource types, then wires the commands. Searching by system
 * loads that system's profiles and resources. Checking a profile flags each resource linked to it,
 * and the name filter rebuilds the visible list from the full one. Create, delete, grant and
 * revoke each call a service first and then patch the in-memory resource lists so the full list
 * and the filtered view stay in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.RecursoService;
using WelvoZo.Corporativo.ServiceClient.PerfilService;
using WelvoZo.Corporativo.ServiceClient.SistemaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Security.Views.Perfil
{
    /// <summary>
    /// MEF creates a separate instance for each import, so two open screens never share selections
    /// or lists.
    /// </summary>
    [Export(typeof(PerfilRecursoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PerfilRecursoViewModel : CLViewModelBase
    {
        
        private IRecursoService _recursoService;
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;
        private IPerfilService _perfilService;

        private ICommand _buscarPerfilCMD;
        private ICommand _verificarRecursosCmd;
        private ICommand _excluirUsuPerfilCmd;
        private ICommand _RlPerfilRecursoCmd;
        private ICommand _excluirPerfilRecursoCmd;
        private ICommand _salvarRecursoCmd;
        private ICommand _excluirRecursoCmd;

        private string _nome;
        private string _url;
        private string _form;
        private bool _isHabilitado = true;
        private bool _isVisivel = true;
        private TB_TIPO_RECURSO _tipo;
        /// <summary>
        /// Starts non-null so Filtrar can call ToUpper on it before the user has typed anything.
        /// </summary>
        private string _nomeFiltro = string.Empty;

        private ObservableCollection<TB_PERFIL> _listaPerfil;
        /// <summary>
        /// Holds every resource of the searched system; Filtrar reads from it and never changes it.
        /// </summary>
        private ObservableCollection<TB_RECURSO> _listaRecurso;
        /// <summary>
        /// The visible subset. Right after Buscar this field is the same instance as _listaRecurso;
        /// after any Filtrar it is a separate collection.
        /// </summary>
        private ObservableCollection<TB_RECURSO> _listaRecursoFiltro;
        private ObservableCollection<TB_SISTEMA> _listSistema;
        private ObservableCollection<TB_TIPO_RECURSO> _listTipo;

        private TB_SISTEMA _sistema;
        private TB_PERFIL _perfil;
        private TB_RECURSO _recurso;

        public ICommand SalvarRecursoCmd
        {
            get { return _salvarRecursoCmd; }
        }

        public ICommand ExcluirPerfilRecursoCmd
        {
            get { return _excluirPerfilRecursoCmd; }
        }

        public ICommand BuscarPerfilCMD
        {
            get { return _buscarPerfilCMD; }
        }

        public ICommand VerificarRecursosCmd
        {
            get { return _verificarRecursosCmd; }
        }

        public ICommand ExcluirUsuPerfilCmd
        {
            get { return _excluirUsuPerfilCmd; }
        }

        public ICommand RlPerfilRecursoCmd
        {
            get { return _RlPerfilRecursoCmd; }
        }

        public ICommand ExcluirRecursoCmd
        {
            get { return _excluirRecursoCmd; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public string Form
        {
            get { return _form; }
            set { _form = value; }
        }

        public bool IsHabilitado
        {
            get { return _isHabilitado; }
            set { _isHabilitado = value; }
        }

        public bool IsVisivel
        {
            get { return _isVisivel; }
            set { _isVisivel = value; }
        }

        public TB_TIPO_RECURSO Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string NomeFiltro
        {
            get { return _nomeFiltro; }
            // Every change reruns Filtrar at once; if no system has been searched yet, the user
            // gets the "select the system" message instead.
            set
            {
                _nomeFiltro = value;
                Filtrar();
            }
        }

        public ObservableCollection<TB_PERFIL> ListaPerfil
        {
            get { return _listaPerfil; }
            set { _listaPerfil = value; }
        }

        public ObservableCollection<TB_RECURSO> ListaRecurso
        {
            get { return _listaRecurso; }
            set
            {
                _listaRecurso = value;
                base.RaisePropertyChanged(() => ListaRecurso);
            }
        }

        public ObservableCollection<TB_RECURSO> ListaRecursoFiltro
        {
            get { return _listaRecursoFiltro; }
            set
            {
                _listaRecursoFiltro = value;
                base.RaisePropertyChanged(() => ListaRecursoFiltro);
            }
        }

        public ObservableCollection<TB_SISTEMA> ListaSistema
        {
            get { return _listSistema; }
            set
            {
                _listSistema = value;
                base.RaisePropertyChanged(() => ListaSistema);
            }
        }

        public ObservableCollection<TB_TIPO_RECURSO> ListaTipo
        {
            get { return _listTipo; }
            set
            {
                _listTipo = value;
                base.RaisePropertyChanged(() => ListaTipo);
            }
        }

        /// <summary>
        /// SalvarRecurso and Buscar both read this system's code, so it must be selected before
        /// either runs.
        /// </summary>
        public TB_SISTEMA Sistema
        {
            get { return _sistema; }
            set { _sistema = value; }
        }

        public TB_PERFIL Perfil
        {
            get { return _perfil; }
            set { _perfil = value; }
        }

        public TB_RECURSO Recurso
        {
            get { return _recurso; }
            set { _recurso = value; }
        }

        [ImportingConstructor]
        public PerfilRecursoViewModel(IRecursoService recursoService, IPerfilService perfilService, 
            ISistemaService sistemaService, IEventAggregator eventAggregator, IRegionManager regionManager)
        {

            // The systems load synchronously during construction, ordered by DS_NOME, before the
            // commands are created.
            _recursoService = recursoService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            this._perfilService = perfilService;
            _listSistema = new ObservableCollection<TB_SISTEMA>(sistemaService.ListarSistemas().OrderBy(s => s.DS_NOME));

            RegistrarCommands();

            this.ListaTipo = _recursoService.ListarTipo();
        }

        private void RegistrarCommands()
        {
            _verificarRecursosCmd = new DelegateCommand<object>(VerificarRecursos);
            _RlPerfilRecursoCmd = new DelegateCommand<object>(RelacionarPerfilRecurso);
            _buscarPerfilCMD = new DelegateCommand<object>(Buscar);
            _excluirPerfilRecursoCmd = new DelegateCommand<object>(ExcluirPerfilRecurso);
            _salvarRecursoCmd = new DelegateCommand<object>(SalvarRecurso);
            // This is the only parameterless command; it acts on the Recurso selection, while the
            // others take a system or resource code as their command parameter.
            _excluirRecursoCmd = new DelegateCommand(ExcluirRecurso);
        }

        private void ExcluirRecurso()
        {
            // Deletion is refused while any profile still references the resource. The code is
            // cast to int for the service call.
            if (_recursoService.IsRecursoInPerfil((int)this.Recurso.CO_SEQ_RECURSO))
            {
                MessageBox.Show("Recurso não pode ser excluído, pois está sendo utilizado por outro(s) perfil(is)!", "Security", 
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }

            try
            {
                this._recursoService.RemoverRecurso((int)this.Recurso.CO_SEQ_RECURSO);

                var recurso = this.Recurso;

                // The item is removed from both lists because they are usually separate
                // collections. When they are the same instance, right after Buscar, the second
                // Remove finds nothing and returns false.
                this.ListaRecursoFiltro.Remove(recurso);
                this.ListaRecurso.Remove(recurso);

                MessageBox.Show("Recurso excluído com sucesso!", "Security", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);

            }
            catch (Exception e)
            {
                throw new Exception("", e);
            }
        }

        /// <summary>
        /// Builds the new resource from the form fields and stores an empty Url as null. Sistema
        /// and Tipo must both be selected, because their codes are read here.
        /// </summary>
        private void SalvarRecurso(object obj)
        {
            var recurso = new TB_RECURSO()
            {
                CO_SISTEMA = _sistema.CO_SEQ_SISTEMA,
                DS_NOME = Nome,
                DS_FORM = Form,
                DS_URL = string.IsNullOrEmpty(Url) ? null : Url,
                ST_HABILITADO = IsHabilitado,
                ST_VISIVEL = IsVisivel,
                TP_RECURSO = Tipo.CO_SEQ_TIPO_RECURSO
            };

            // Salvar returns the generated key, which is written back so later grant, revoke and
            // delete calls can find this item by CO_SEQ_RECURSO.
            recurso.CO_SEQ_RECURSO = this._recursoService.Salvar(recurso);
            // Right after Buscar both names hold one list, which takes the resource once.
            if (this.ListaRecursoFiltro != this.ListaRecurso)
                this.ListaRecursoFiltro.Add(recurso);
            this.ListaRecurso.Add(recurso);   
            // Assigning each property to itself raises PropertyChanged, so the bindings refresh
            // both lists.
            this.ListaRecurso = ListaRecurso;
            this.ListaRecursoFiltro = ListaRecursoFiltro;
        }

        /// <summary>
        /// obj carries the resource code. For example, a parameter of 42 is parsed through its text
        /// into 42m, and 42 is then the key matched in the full list.
        /// </summary>
        private void RelacionarPerfilRecurso(object obj)
        {

            var rlPerfilRec = new RL_TBPERFIL_TBRECURSO()
            {
                CO_PERFIL = Perfil.CO_SEQ_PERFIL,
                CO_RECURSO = decimal.Parse(obj.ToString())
            };

            // Single requires the code to appear exactly once in the full list and throws when it
            // appears zero times or more than once.
            var item = this._listaRecurso.Single(p => p.CO_SEQ_RECURSO == rlPerfilRec.CO_RECURSO);
            this.ListaRecurso.Remove(item);

            this._perfilService.AdicionarPerfilRecurso(rlPerfilRec);

            // Reloading the resource after linking gives an instance whose link rows include the
            // new profile, so a later VerificarRecursos sees it as granted.
            var recurso = this._recursoService.CapturarRecurso((int)rlPerfilRec.CO_RECURSO);
            recurso.IsSelecionado = true;

            this.ListaRecurso.Add(recurso);
            item.IsSelecionado = true;
            base.RaisePropertyChanged(() => ListaRecurso);

            // The visible list is rebuilt from the full list so the reloaded item appears in name
            // order.
            Filtrar();
        }

        /// <summary>
        /// Mirrors RelacionarPerfilRecurso, but unlinks on the service before the cached item is
        /// replaced.
        /// </summary>
        private void ExcluirPerfilRecurso(object obj)
        {
            var rlPerfilRec = new RL_TBPERFIL_TBRECURSO()
            {
                CO_PERFIL = Perfil.CO_SEQ_PERFIL,
                CO_RECURSO = decimal.Parse(obj.ToString())
            };

            this._perfilService.RemoverPerfilRecurso(rlPerfilRec);

            var item = this._listaRecurso.Single(p => p.CO_SEQ_RECURSO == rlPerfilRec.CO_RECURSO);
            this.ListaRecurso.Remove(item);
            // The reloaded copy no longer carries the link row for this profile, so a later
            // VerificarRecursos marks it unselected.
            this.ListaRecurso.Add(this._recursoService.CapturarRecurso((int)rlPerfilRec.CO_RECURSO));
            base.RaisePropertyChanged(() => ListaRecurso);

            item.IsSelecionado = false;
            Filtrar();
        }

        /// <summary>
        /// Recomputes each resource's IsSelecionado from its link rows for the selected Perfil,
        /// which must be set.
        /// </summary>
        private void VerificarRecursos(object o)
        {
            foreach (var recurso in this._listaRecurso)
            {
                // SingleOrDefault returns null when no link row exists and throws when the profile
                // appears twice. For example, with Perfil code 3, links to profiles {1, 3} give
                // true and links to {1, 2} give false.
                var rl = recurso.RL_TBPERFIL_TBRECURSO.SingleOrDefault(p => p.CO_PERFIL == Perfil.CO_SEQ_PERFIL);
                if (rl != null)
                {
                    recurso.IsSelecionado = true;
                }
                else
                {
                    recurso.IsSelecionado = false;
                }
            }

            Filtrar();
        }

        /// <summary>
        /// coSistema is the code passed from the view. Profiles load by this parameter, while
        /// resources load by the Sistema property, so both must name the same system.
        /// </summary>
        private void Buscar(object coSistema)
        {       
            _listaPerfil = this._perfilService.GetPerfilSistema(decimal.Parse(coSistema.ToString()));
            base.RaisePropertyChanged(() => ListaPerfil);
            _listaRecurso = this._recursoService.GetRecursos(_sistema.CO_SEQ_SISTEMA);
            // The filtered list starts as an alias of the full list, and it stays an alias until
            // the first Filtrar call.
            this.ListaRecursoFiltro = _listaRecurso;
        }

        /// <summary>
        /// Matches names case-insensitively by upper-casing both sides, then sorts by DS_NOME. For
        /// example, the filter "cad" keeps "Cadastro" because "CADASTRO" contains "CAD".
        /// </summary>
        private void Filtrar()
        {
            if (_listaRecurso != null)
            {
                var recList = from rec in this._listaRecurso
                              where (rec.DS_NOME.ToUpper().Contains(NomeFiltro.ToUpper()))
                              orderby rec.DS_NOME ascending
                              select rec;

                // A new collection is created on every run, so a later change to ListaRecurso
                // shows up only after Filtrar runs again.
                this.ListaRecursoFiltro = new ObservableCollection<TB_RECURSO>(recList.ToList());
            }
            else
            {
                MessageBox.Show("Selecione o sistema.", "Security", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
        }

    }
}
