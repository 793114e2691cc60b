/*
 * Backs a screen for editing a contact (TB_CONTATOS), covering the units it is linked to, its
 * phone numbers and the company whose units can be offered for linking. Setting Empresa or Filtro
 * loads one page of that company's units from IEmpresaService and then drops any unit already
 * linked to the contact, so ListaUnidade does not offer linked units again. AdicionarUnidade and
 * RemoverUnidade move units between ListaUnidade and Rl_Unidade_ContatoVinculados. Both relation
 * properties read and write collections held on Current, so they must be rebuilt each time Current
 * is replaced. OnEditar loads an existing contact, and Salvar sends Current to the service and
 * then resets the screen through Limpar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Interfaces;

namespace WelvoZo.Corporativo.Module.Empresas.Views.GestorView
{
    /// <summary>
    /// With the NonShared policy, MEF gives each import a separate instance, so each gets its own
    /// contact, lists and paging state.
    /// </summary>
    [Export(typeof(GestorViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GestorViewModel : CLViewModelBase, ITabDefinition
    {

        #region Campos Privados

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IEmpresaService _empresaService;

        /// <summary>
        /// The contact being edited. The setters of Rl_Contatos_Fones and
        /// Rl_Unidade_ContatoVinculados write into it without a null check, so it must be set
        /// before they run.
        /// </summary>
        private TB_CONTATOS current = new TB_CONTATOS();
        private TB_TELEFONES _telefone = new TB_TELEFONES();
        private TB_EMPRESA empresa = new TB_EMPRESA();
        /// <summary>
        /// OnEditar looks up the contact's company in this list, so the company has to be present
        /// here to be selected.
        /// </summary>
        public ObservableCollection<TB_EMPRESA> listaEmpresa;
        public ObservableCollection<TB_UNIDADE> listaUnidade = new ObservableCollection<TB_UNIDADE>();

        /// <summary>
        /// Filled through the out parameter of FiltrarUnidade and copied to
        /// PgControl.TotalRegistros. It counts units before linked ones are excluded, so the pager
        /// total can exceed what ListaUnidade shows.
        /// </summary>
        private int _qtdeTotal;
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private RelayCommand _salvarCmd;

        #endregion Campos Privados

        #region Propriedades

        public TB_CONTATOS Current
        {
            get { return current; }

            private set
            {
                current = value;
                RaisePropertyChanged(() => Current);
            }
        }

        public TB_TELEFONES Telefone
        {
            get { return _telefone; }

            set
            {
                _telefone = value;
                RaisePropertyChanged(() => Telefone);
            }
        }

        public TB_EMPRESA Empresa
        {
            get { return empresa; }

            // A non-null company reloads ListaUnidade through PreencherUnidade before the change
            // is raised. Assigning null leaves the previous company's units in place.
            set
            {
                empresa = value;
                if (empresa != null)
                    PreencherUnidade();
                RaisePropertyChanged(() => Empresa);
            }
        }

        public ObservableCollection<RL_CONTATO_FONES> Rl_Contatos_Fones
        {
            // The cast needs the contact's collection to be an ObservableCollection. OnEditar,
            // Limpar and the constructor therefore assign new ObservableCollection instances
            // through the setter. Returns null, not an empty list, when there is no contact or no
            // collection.
            get
            {
                if (current != null && current.RL_CONTATO_FONES != null)
                    return (ObservableCollection<RL_CONTATO_FONES>)current.RL_CONTATO_FONES;

                return null;
            }

            set
            {
                current.RL_CONTATO_FONES = value;
                RaisePropertyChanged(() => Rl_Contatos_Fones);
            }
        }

        public ObservableCollection<TB_UNIDADE> ListaUnidade
        {
            get { return listaUnidade; }

            set
            {
                listaUnidade = value;
                RaisePropertyChanged(() => ListaUnidade);
            }
        }

        public ObservableCollection<TB_EMPRESA> ListaEmpresa
        {
            get { return listaEmpresa; }
            set
            {
                listaEmpresa = value;
                RaisePropertyChanged(() => ListaEmpresa);
            }
        }

        public ObservableCollection<RL_UNIDADE_CONTATO> Rl_Unidade_ContatoVinculados
        {
            get
            {
                if (current != null && current.RL_UNIDADE_CONTATO != null)
                    return (ObservableCollection<RL_UNIDADE_CONTATO>)current.RL_UNIDADE_CONTATO;

                return null;
            }

            set
            {
                current.RL_UNIDADE_CONTATO = value;
                RaisePropertyChanged(() => Rl_Unidade_ContatoVinculados);
            }
        }

        /// <summary>
        /// Raises no change notification, so the paging control receives the count through
        /// TotalRegistros instead.
        /// </summary>
        public int QtdeTotal
        {
            get { return _qtdeTotal; }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        private string _filtro = string.Empty;
        public string Filtro
        {
            get { return _filtro; }
            // Each assignment runs Filtrar at once, including the reset to empty in Limpar. No
            // change is raised for Filtro itself.
            set 
            {
                _filtro = value;
                Filtrar();
            }
        }

        private Dictionary<string, string> _listaTipoTelefone = new Dictionary<string, string>();

        public Dictionary<string, string> ListaTipoTelefone
        {
            get { return _listaTipoTelefone; }
            set 
            { 
                _listaTipoTelefone = value;
                RaisePropertyChanged(() => ListaTipoTelefone);
            }
        }

        #endregion Propriedades

        #region Construtor

        /// <summary>
        /// Limpar runs before the pager is set to page 1 with 10 rows, so any unit query it
        /// triggers uses the pager's earlier values. ListaEmpresa is then loaded again from
        /// FiltrarEmpresa.
        /// </summary>
        [ImportingConstructor]
        public GestorViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _empresaService = empresaService;

            Limpar();
            RegistrarCommands();

            ListaEmpresa = _empresaService.FiltrarEmpresa("", "", "");
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 10;
            // Dictionary.Add throws on a repeated key, so the phone types may be filled only once,
            // and this is the only call.
            PopularTipoTelefone();

            Rl_Unidade_ContatoVinculados = new ObservableCollection<RL_UNIDADE_CONTATO>();
            Rl_Contatos_Fones = new ObservableCollection<RL_CONTATO_FONES>();
            _telefone.ST_TIPO = string.Empty;
            _telefone.NU_TELEFONE = string.Empty;
        }

        #endregion Construtor

        #region Commands

        public ICommand LimparCmd { get; set; }

        public ICommand EditarCmd { get; set; }

        public ICommand AddUnidadeCmd { get; set; }

        public ICommand RemoverUnidadeCmd { get; set; }

        public ICommand DeletarCmd { get; set; }

        public ICommand AdicionarTelefoneCmd { get; set; }
        /// <summary>
        /// Built on the first read and reused afterwards. It can run only while CanSaveExecute
        /// approves the current contact.
        /// </summary>
        public RelayCommand SalvarCmd
        {
            get
            {
                if (_salvarCmd != null)
                    return _salvarCmd;

                return _salvarCmd = new RelayCommand(Salvar, CanSaveExecute);
            }
        }

        #endregion Commands

        #region Métodos Publicos

        /// <summary>
        /// Does nothing when the company code is 0. Otherwise it loads the pager's current page of
        /// units for the company and then hides units that are already linked.
        /// </summary>
        public void PreencherUnidade()
        {
            if (empresa.CO_SEQ_EMPRESA == 0)
                return;

            // Passes only the company code, leaving the other criteria null, plus the page size
            // and page number. The out argument stores the full match count in _qtdeTotal.
            ListaUnidade = new ObservableCollection<TB_UNIDADE>(_empresaService
                                                    .FiltrarUnidade(out _qtdeTotal,
                                                    empresa.CO_SEQ_EMPRESA, null, null, null, null, null,
                                                    PgControl.RegistrosPorPagina, PgControl.PaginaAtual, false).ToList());

            // The join takes the elements of ListaUnidade itself, so Except finds the same
            // instances to remove. For example, a page of units 1, 2 and 3 with unit 2 linked
            // leaves 1 and 3.
            if (Rl_Unidade_ContatoVinculados != null && Rl_Unidade_ContatoVinculados.Count > 0)
                ListaUnidade = new ObservableCollection<TB_UNIDADE>
                    (ListaUnidade.Except(new ObservableCollection<TB_UNIDADE>(Rl_Unidade_ContatoVinculados
                                                                                                .Join(ListaUnidade,
                                                                                                      rl => rl.TB_UNIDADE.CO_SEQ_UNIDADE,
                                                                                                      un => un.CO_SEQ_UNIDADE, (rl, un) => un).ToList()
                                                                                                      .Distinct().ToList())));

            PgControl.TotalRegistros = _qtdeTotal;

        }

        /// <summary>
        /// Loads the contact by code and rebuilds both relation collections from what the service
        /// returned. It then selects the company and hides units that are already linked.
        /// </summary>
        public void OnEditar(int codContato)
        {
            Current = _empresaService.CapturarContato(codContato);
            // The current links are copied into new ObservableCollections, so the casts in the
            // getters succeed and the view sees later additions and removals.
            Rl_Unidade_ContatoVinculados = new ObservableCollection<RL_UNIDADE_CONTATO>(Current.RL_UNIDADE_CONTATO);
            Rl_Contatos_Fones = new ObservableCollection<RL_CONTATO_FONES>(Current.RL_CONTATO_FONES);
            // The company is taken from the first linked unit only, so a contact with no linked
            // units keeps the blank company. Setting Empresa reloads ListaUnidade through PreencherUnidade
            // before the exclusion below runs.
            var primeiroVinculo = Current.RL_UNIDADE_CONTATO.FirstOrDefault();
            if (primeiroVinculo != null)
                Empresa = ListaEmpresa.Where(e => e.CO_SEQ_EMPRESA == primeiroVinculo.TB_UNIDADE.CO_EMPRESA)
                     .FirstOrDefault();

            // The extra count check skips the join when the selected company returned no units.
            if (Rl_Unidade_ContatoVinculados != null && Rl_Unidade_ContatoVinculados.Count > 0 && ListaUnidade.Count() > 0)
                ListaUnidade = new ObservableCollection<TB_UNIDADE>
                    (ListaUnidade.Except(new ObservableCollection<TB_UNIDADE>(Rl_Unidade_ContatoVinculados
                                                                                                .Join(ListaUnidade,
                                                                                                      rl => rl.TB_UNIDADE.CO_SEQ_UNIDADE,
                                                                                                      un => un.CO_SEQ_UNIDADE, (rl, un) => un).ToList()
                                                                                                      .Distinct().ToList())));
        }

        /// <summary>
        /// A null Error also disables saving, because only an exact empty string passes the
        /// comparison.
        /// </summary>
        public bool CanSaveExecute(object parameter)
        {
            if ((current == null))
                return false;
            else
                return (current.Error == string.Empty);
        }

        private void DeletarTelefone(object obj)
        {

            // The parameter's text must equal the stored number exactly. Only the first match is
            // removed, and no match leaves the list unchanged.
            RL_CONTATO_FONES FoneRemove = Rl_Contatos_Fones.FirstOrDefault(x => x.TB_TELEFONES.NU_TELEFONE == obj.ToString());
            if (FoneRemove == null)
                return;

            Rl_Contatos_Fones.Remove(FoneRemove);
            RaisePropertyChanged(() => Rl_Contatos_Fones);
        }

        #endregion Métodos Publicos

        #region Métodos Privados

        /// <summary>
        /// The success message and the reset happen only after SalvarContato returns. If the call
        /// throws, the form keeps its data.
        /// </summary>
        private void Salvar(object obj)
        {
            _empresaService.SalvarContato(Current);
            var message = new MessageEventArgs("Gestor salvo com sucesso", TipoBotao.OK, TipoInformacao.Informacao);
            _eventAggregator.GetEvent<MessageEvent>().Publish(message);

            Limpar();
        }

        /// <summary>
        /// Starts a new active contact with empty phone and link collections and an empty unit
        /// list. It then resets the company and the filter, which re-run PreencherUnidade and
        /// Filtrar.
        /// </summary>
        private void Limpar()
        {
            Current = new TB_CONTATOS();
            Current.ST_ATIVO = true;

            Rl_Contatos_Fones = new ObservableCollection<RL_CONTATO_FONES>();
            Rl_Unidade_ContatoVinculados = new ObservableCollection<RL_UNIDADE_CONTATO>();
            ListaUnidade = new ObservableCollection<TB_UNIDADE>();
            // The constructor reloads ListaEmpresa right after Limpar, using FiltrarEmpresa with
            // empty arguments. A new list clears cbEmpresa's selection, which writes null into
            // Empresa, so the list is replaced before the blank company is set.
            ListaEmpresa = _empresaService.ListarEmpresa();
            Empresa = new TB_EMPRESA();
            Filtro = string.Empty;
            RaisePropertyChanged(() => Current);
        }

        /// <summary>
        /// These Prism DelegateCommands have no can-execute predicate, so only SalvarCmd is ever
        /// disabled.
        /// </summary>
        private void RegistrarCommands()
        {
            LimparCmd = new DelegateCommand(Limpar);
            DeletarCmd = new DelegateCommand<object>(DeletarTelefone);
            AddUnidadeCmd = new DelegateCommand<object>(AdicionarUnidade);
            RemoverUnidadeCmd = new DelegateCommand<object>(RemoverUnidade);
            AdicionarTelefoneCmd = new DelegateCommand(AdicionarTelefone);
        }

        #endregion Métodos Privados

        #region Encapsulamento Junção RL

        /// <summary>
        /// Passes the code straight to CapturarUnidade and does not touch the lists.
        /// </summary>
        public TB_UNIDADE GetUnidadeByCode(Int16 co)
        {
            return _empresaService.CapturarUnidade(co);
        }

        private void AdicionarUnidade(object obj)
        {
            // A direct cast, so a parameter of another type throws. A null parameter does nothing.
            var param = (TB_UNIDADE)obj;

            if (param != null)
            {
                // An inactive unit triggers a warning message and is not linked.
                if(param.ST_ATIVA == false)
                {
                    var message = new MessageEventArgs("A unidade selecionada está inativada!", TipoBotao.OK, TipoInformacao.Aviso);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                    return;
                }

                // The link keeps both the unit object and its code. The unit then leaves
                // ListaUnidade, so it cannot be added twice from this page.
                var rl = new RL_UNIDADE_CONTATO();
                rl.TB_UNIDADE = param;
                rl.CO_UNIDADE = param.CO_SEQ_UNIDADE;
                Rl_Unidade_ContatoVinculados.Add(rl);
                ListaUnidade.Remove(param);
            }
        }

        private void RemoverUnidade(object obj)
        {
            // The link is always removed, but the unit goes back to ListaUnidade only if it
            // belongs to the selected company. For example, with company 5 selected, removing a
            // unit of company 7 does not put it in the list.
            var param = (RL_UNIDADE_CONTATO)obj;
            if (param != null)
            {
                var item = param.TB_UNIDADE;
                if (param.TB_UNIDADE.CO_EMPRESA == Empresa.CO_SEQ_EMPRESA)
                    ListaUnidade.Add(item);
                Rl_Unidade_ContatoVinculados.Remove(param);
            }
        }
        #endregion Encapsulamento Junção RL

        #region Metodos Telefone
        /// <summary>
        /// The typed number is normalized with LimparCampos.Limpar first, so the duplicate check
        /// compares cleaned numbers. A number already on the contact is ignored.
        /// </summary>
        public void AdicionarTelefone()
        {
            Telefone.NU_TELEFONE = LimparCampos.Limpar(Telefone.NU_TELEFONE);
            // VERIFICAR SE O TELEFONE JÁ EXISTE NO CONTATO
            if (Rl_Contatos_Fones.FirstOrDefault(t => t.TB_TELEFONES.NU_TELEFONE.Equals(Telefone.NU_TELEFONE)) == null)
                this.Current.RL_CONTATO_FONES.Add(new RL_CONTATO_FONES() { TB_TELEFONES = new TB_TELEFONES() { NU_TELEFONE = Telefone.NU_TELEFONE, ST_TIPO = Telefone.ST_TIPO } });
            RaisePropertyChanged(() => Current);

        }

        /// <summary>
        /// Like PreencherUnidade, but passes the filter text as an extra criterion when there is
        /// one. It keeps the current page number.
        /// </summary>
        private void Filtrar()
        {
            if (empresa.CO_SEQ_EMPRESA == 0)
                return;

            // Non-empty text goes in the third criteria slot, and empty text sends null, which
            // loads the company's whole page.
            if (Filtro.Length > 0)
                ListaUnidade = new ObservableCollection<TB_UNIDADE>(_empresaService
                                                    .FiltrarUnidade(out _qtdeTotal,
                                                    empresa.CO_SEQ_EMPRESA, null, Filtro, null, null, null,
                                                    PgControl.RegistrosPorPagina, PgControl.PaginaAtual, false).ToList());
            else
                ListaUnidade = new ObservableCollection<TB_UNIDADE>(_empresaService
                                                    .FiltrarUnidade(out _qtdeTotal,
                                                    empresa.CO_SEQ_EMPRESA, null, null, null, null, null,
                                                    PgControl.RegistrosPorPagina, PgControl.PaginaAtual, false).ToList());

            PgControl.TotalRegistros = _qtdeTotal;

            // Runs after the total is stored, so the pager counts units before linked ones are
            // removed.
            if (Rl_Unidade_ContatoVinculados != null && Rl_Unidade_ContatoVinculados.Count > 0)
                ListaUnidade = new ObservableCollection<TB_UNIDADE>
                    (ListaUnidade.Except(new ObservableCollection<TB_UNIDADE>(Rl_Unidade_ContatoVinculados
                                                                                                .Join(ListaUnidade,
                                                                                                      rl => rl.TB_UNIDADE.CO_SEQ_UNIDADE,
                                                                                                      un => un.CO_SEQ_UNIDADE, (rl, un) => un).ToList()
                                                                                                      .Distinct().ToList())));
        }

        /// <summary>
        /// The keys are single-letter codes and the values are the labels shown for each phone
        /// type.
        /// </summary>
        private void PopularTipoTelefone()
        {
            ListaTipoTelefone.Add("M", "CELULAR");
            ListaTipoTelefone.Add("C", "COMERCIAL");
            ListaTipoTelefone.Add("F", "FAX");
            ListaTipoTelefone.Add("R", "RESIDENCIAL");
        }
        #endregion

        #region Defines
        /// <summary>
        /// Expects a boxed int contact code. Unboxing anything else throws, and null leaves the
        /// blank form from the constructor.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null)
                OnEditar((Int32)parameter);
        }


        /// <summary>
        /// Dictionary parameters are accepted but ignored.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }
        #endregion
    }
}
