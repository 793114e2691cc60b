/*
 * Holds the address being edited, together with the state and city lists and two commands that
 * update them through IEmpresaService. The constructor loads the states once and registers the
 * commands. UfCommand replaces the city list with the cities of a state. FindCepCommand looks an
 * address up by CEP and copies it onto Current, or blanks the fields when nothing is found.
 * BuscarCEP reads Current directly, so an address must be assigned before that command runs.
 */
#region Usings

using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

#endregion

namespace WelvoZo.Corporativo.Controls.Views
{
    [Export(typeof(EnderecoControlViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EnderecoControlViewModel : CLViewModelBase
    {
        readonly IEmpresaService _empresaService;
        ObservableCollection<TA_CIDADE> listCidades = new ObservableCollection<TA_CIDADE>();
        ObservableCollection<TA_UFS> _listUfs = new ObservableCollection<TA_UFS>();

        private TB_ENDERECO _current;

        private int _coEndereco;
        
        public TB_ENDERECO Current
        {
            get { return _current; }

            set
            {
                _current = value;

                // Records the id of the address as it was assigned, or 0 when the address is
                // cleared.
                this._coEndereco = (_current == null ? 0 : _current.CO_SEQ_ENDERECO);
                if (_current != null)
                {
                    // A null CEP becomes "", so BuscarCEP and the view's empty-CEP check compare
                    // against an empty string rather than null.
                    _current.DS_CEP = _current.DS_CEP == null ? "" : _current.DS_CEP;
                }
                RaisePropertyChanged(() => Current);
            }
        }

        public ObservableCollection<TA_CIDADE> ListCidades
        {
            get { return listCidades; }
            private set
            {
                // Notifies only when a different instance is assigned. UFchanged always builds a
                // new collection, so every state change reaches the bound combo box.
                if (listCidades != value)
                {
                    listCidades = value;
                    RaisePropertyChanged(() => ListCidades);
                }
            }
        }

        public ObservableCollection<TA_UFS> ListUfs
        {
            get { return this._listUfs; }
            // No change notification is raised here, so bindings see the list the constructor
            // loaded when they first attach.
            set { this._listUfs = value; }
        }

        [ImportingConstructor]
        public EnderecoControlViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this._empresaService = empresaService;
            // The states are fetched during construction, so an exception from the service
            // surfaces while the part is being created.
            this._listUfs = this._empresaService.ListarUfs();

            RegistrarCommands();
        }

        #region [ Commands ]

        public ICommand UfCommand
        {
            get;
            set;
        }

        public ICommand FindCepCommand
        {
            get;
            set;
        }

        #endregion

        #region [ Methods ]

        private void RegistrarCommands()
        {
            // Neither command has a can-execute check, and each handler receives its parameter as
            // object and calls ToString on it.
            this.UfCommand = new DelegateCommand<object>(UFchanged);
            this.FindCepCommand = new DelegateCommand<object>(BuscarCEP);
        }

        private void UFchanged(object UF)
        {
            // For a state such as "SP", the filtered cities are ordered by DS_NOME and copied into
            // a new collection, which the setter then announces.
            this.ListCidades = new ObservableCollection<TA_CIDADE>(this._empresaService.FiltrarCidades(UF.ToString()).OrderBy(n => n.DS_NOME).ToList());
        }

        private void BuscarCEP(object cep)
        {
            // If the text entered matches the stored CEP, nothing changes and no notification is
            // raised. For example, Current.DS_CEP "12345678" with cep "12345678" is a no-op, while
            // an empty stored CEP and cep "12345678" trigger a lookup.
            if (cep.ToString() != this.Current.DS_CEP)
            {
                TB_ENDERECO endereco = null;
                // An empty CEP skips the service call, so endereco stays null and the blank branch
                // stores "" as the CEP.
                if (cep.ToString().Length > 0)
                    endereco = this._empresaService.CapturarEndereco(cep.ToString());

                if (endereco == null)
                {
                    // When nothing is found, the address fields, the id and the city link are
                    // reset, and only the typed CEP is kept.
                    this.Current.DS_BAIRRO = "";
                    this.Current.DS_COMPLEMENTO = "";
                    this.Current.DS_ENDERECO = "";
                    this.Current.CO_SEQ_ENDERECO = 0;
                    this.Current.DS_CEP = cep.ToString();
                    this.Current.TA_CIDADE = null;
                    this.Current.CO_CIDADE = null;
                }
                else
                {
                    this.Current.DS_BAIRRO = endereco.DS_BAIRRO;
                    this.Current.DS_COMPLEMENTO = endereco.DS_COMPLEMENTO;
                    this.Current.DS_ENDERECO = endereco.DS_ENDERECO;
                    // Current takes the found record's id as well as its text fields and city.
                    this.Current.CO_SEQ_ENDERECO = endereco.CO_SEQ_ENDERECO;
                    this.Current.DS_CEP = cep.ToString();
                    this.Current.TA_CIDADE = endereco.TA_CIDADE;
                    this.Current.CO_CIDADE = endereco.CO_CIDADE;
                }

                // Raised for Current as a whole, so bindings that go through Current re-read the
                // fields written above.
                RaisePropertyChanged(() => Current);
            }
        }

        #endregion
    }
}
