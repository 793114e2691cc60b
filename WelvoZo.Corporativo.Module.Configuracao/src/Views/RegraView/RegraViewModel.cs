/*
 * Holds the state behind the rule screen: the full rule list from the product service, a filtered
 * copy shown in the grid, and the rule being edited in Current. Setting DescPesquisa filters Lista
 * into ListaFiltrada at once. Cadastrar and Salvar send Current to the service, publish a message
 * through the event aggregator and reload Lista with Atualizar. The indexer returns a validation
 * message per property name, and Error is always null.
 */
namespace WelvoZo.Corporativo.Module.Configuracao.Views.RegraView
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Prism.Regions;
    using POCO;
    using ServiceClient.ProdutoService;
    using Infrastructure.Base;
    using WelvoZo.Corporativo.Controls;
    using WelvoZo.Corporativo.Controls.Enums;
    using WelvoZo.Corporativo.Controls.EventsArgs;
    using WelvoZo.Corporativo.Infrastructure.Command;

    /// <summary>
    /// Exported under its own type with a new instance per import, so each view gets its own lists
    /// and Current.
    /// </summary>
    [Export(typeof(RegraViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RegraViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;

        #region Construtores

        /// <summary>
        /// MEF supplies the three services. Lista is loaded once here, sorted by description.
        /// ListaFiltrada starts as the same instance, so the grid shows every rule until a search
        /// runs. The field is set directly and raises no change notice.
        /// </summary>
        [ImportingConstructor]
        public RegraViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;

            Current = new TA_REGRA_VALID();
            RegistrarCommands();

            Lista = new ObservableCollection<TA_REGRA_VALID>(_produtoService.ListarRegras().OrderBy(r => r.DS_DESCRICAO).ToList());
            listaFiltrada = Lista;
        }
        #endregion

        #region Commands

        public ICommand AtualizarCmd { get; set; }

        public ICommand SalvarCmd { get; set; }

        public ICommand CadastrarCmd { get; set; }

        public ICommand PesquisarCmd { get; set; }

        public ICommand NovoCmd { get; set; }

        public ICommand ExcluirCmd { get; set; }

        private void RegistrarCommands()
        {
            AtualizarCmd = new DelegateCommand(Atualizar);
            SalvarCmd = new RelayCommand(Salvar, CanSalvar);
            CadastrarCmd = new RelayCommand(Cadastrar, CanCadastrar);
            PesquisarCmd = new RelayCommand(Pesquisar, CanPesquisar);
            NovoCmd = new RelayCommand(Novo, CanNovo);
            ExcluirCmd = new DelegateCommand<TA_REGRA_VALID>(ExcluirRegra);
        }
        #endregion

        #region Propriedades
        private string descPesquisa;
        public string DescPesquisa
        {
            get { return descPesquisa; }
            set
            {
                descPesquisa = value;
                // Filtering runs before the change notice, so ListaFiltrada is already rebuilt
                // when DescPesquisa is announced; every keystroke in the search box runs a search.
                Pesquisar(null);
                this.RaisePropertyChanged(() => DescPesquisa);
            }
        }

        private ObservableCollection<TA_REGRA_VALID> lista;

        public ObservableCollection<TA_REGRA_VALID> Lista
        {
            get { return lista; }
            set
            {
                lista = value;
                this.RaisePropertyChanged(() => Lista);
            }
        }

        private ObservableCollection<TA_REGRA_VALID> listaFiltrada;
        public ObservableCollection<TA_REGRA_VALID> ListaFiltrada
        {
            get { return listaFiltrada; }
            set
            {
                listaFiltrada = value;
                this.RaisePropertyChanged(() => ListaFiltrada);
            }
        }
        
        private ObservableCollection<POCO.TA_TIPO_METADATA> listaMetadata;

        public ObservableCollection<POCO.TA_TIPO_METADATA> ListaMetadata
        {
            get { return listaMetadata; }
            set
            {
                listaMetadata = value;
                this.RaisePropertyChanged(() => ListaMetadata);
            }
        }

        private TA_REGRA_VALID current;

        public TA_REGRA_VALID Current
        {
            get { return current; }
            set
            {
                current = value;
                this.RaisePropertyChanged(() => Current);
            }
        }
        private string textoExpressao;

        public string TextoExpressao
        {
            get { return textoExpressao; }
            set
            {
                textoExpressao = value;
                this.RaisePropertyChanged(() => TextoExpressao);
            }
        }

        #endregion    
        #region Métodos

        /// <summary>
        /// Filters Lista case-insensitively by upper-casing both sides, so 'cpf' matches 'Validação
        /// CPF'. An empty search keeps every rule, since every string contains the empty string. A
        /// null search leaves ListaFiltrada as it was. Every rule needs a non-null DS_DESCRICAO.
        /// Each change that leaves no rows publishes a new alert.
        /// </summary>
        public void Pesquisar(object o)
        {
            if (DescPesquisa != null)
            {
                var listaResultado = Lista.Where(regras => regras.DS_DESCRICAO.ToUpper().Contains(DescPesquisa.ToUpper()));
                ListaFiltrada = new ObservableCollection<TA_REGRA_VALID>(listaResultado.OrderBy(r => r.DS_DESCRICAO).ToList());

                if (ListaFiltrada.Count == 0)
                {
                    MessageEventArgs mensagem = new MessageEventArgs("Nenhum registro encontrado!", TipoBotao.Ok, TipoInformacao.Alerta);
                    _eventAggregator.GetEvent<Controls.Event.MessageEvent>()
                        .Publish(mensagem);
                }
            }
        }

        public bool CanPesquisar(object o)
        {
            // Error is always null, so this reduces to a non-empty search text.
            return !String.IsNullOrEmpty(DescPesquisa) && String.IsNullOrEmpty(Error);
        }

        private void Atualizar()
        {
            // Replaces Lista with the service result; the grid shows ListaFiltrada, so it is
            // taken from the new list, which shows every rule again.
            Lista = _produtoService.ListarRegras();
            ListaFiltrada = Lista;
        }

        /// <summary>
        /// Allows saving only a rule already stored, meaning CO_SEQ_REGRA above 0, so a new rule
        /// with key 0 is refused; pattern and description must both be filled.
        /// </summary>
        private bool CanSalvar(object o)
        {
            if (Current != null)
            {
                if (Current.CO_SEQ_REGRA > 0)
                {
                    if ((String.IsNullOrEmpty(Current.TX_REGULAR_EXP)) || (String.IsNullOrEmpty(Current.DS_DESCRICAO)))
                        return false;
                    return String.IsNullOrEmpty(Error);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Saves first, then announces success, then reloads Lista; Current stays the same instance
        /// throughout.
        /// </summary>
        private void Salvar(object o)
        {
            _produtoService.SalvarRegra(current);
            MessageEventArgs mensagem = new MessageEventArgs("Regra alterada com sucesso!", TipoBotao.Ok, TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<Controls.Event.MessageEvent>()
                .Publish(mensagem);
            Atualizar();
        }

        private bool CanCadastrar(object o)
        {
            // Requires a Current with description and pattern both non-empty; unlike CanSalvar it
            // ignores whether the rule already has a key.
            return Current != null ? !String.IsNullOrEmpty(Current.DS_DESCRICAO) && !String.IsNullOrEmpty(current.TX_REGULAR_EXP) : false;
        }

        private void Cadastrar(object o)
        {
            // Both flags are set to true before the save, whatever the Ativo checkbox had bound
            // into ST_ATIVO.
            current.ST_ATIVO = true;
            current.ST_REGULAR_EXP = true;
            _produtoService.SalvarRegra(current);
            // Clearing the text on the saved instance empties the form; Current is not replaced
            // and still refers to the object just sent to the service.
            Current.TX_REGULAR_EXP = "";
            Current.DS_DESCRICAO = "";
            MessageEventArgs mensagem = new MessageEventArgs("Regra cadastrada com sucesso!", TipoBotao.Ok, TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<Controls.Event.MessageEvent>()
                .Publish(mensagem);
            Atualizar();
        }

        private void Novo(object o)
        {
            // Starts a blank rule, empties ListaMetadata and reloads Lista unsorted.
            Current = new TA_REGRA_VALID();
            ListaMetadata = new ObservableCollection<TA_TIPO_METADATA>();
            Lista = _produtoService.ListarRegras();
        }

        private bool CanNovo(object o)
        {
            return true;
        }

        private void ExcluirRegra(object o)
        {
        }

        private void PopularListaMetadata()
        {
            if (Current != null && Current.CO_SEQ_REGRA > 0)
            {
                ListaMetadata = new ObservableCollection<TA_TIPO_METADATA>(_produtoService.CapturarRegrar(Current.CO_SEQ_REGRA).TA_TIPO_METADATA);
            }
        }
        
        #endregion      

        #region IDataErrorInfo Members

        /// <summary>
        /// Always null, so the Error checks in CanPesquisar and CanSalvar never block.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns a message for an invalid field, or null when it is valid. Keys are the property
        /// paths written in the switch, and any other name gets the generic 'Verificar erro'. The
        /// Current cases read Current, so they expect it to be non-null.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                switch (columnName)
                {
                    case "DescPesquisa":
                        if (String.IsNullOrEmpty(DescPesquisa))
                            result = "Preencha o campo da pesquisa!";
                        break;
                    case "Current.TX_REGULAR_EXP":
                        if (String.IsNullOrEmpty(Current.TX_REGULAR_EXP))
                            result = "Preencha o campo da expressão regular!";
                        break;
                    case "TextoExpressao":
                        // A null pattern is reported as required. Otherwise TextoExpressao is
                        // tested against it, and a pattern that fails to parse or a null sample
                        // throws, its message becoming the error. For example, pattern ^[0-9]{3}$
                        // with sample 12 gives 'Expressão não confere!'.
                        if (Current.TX_REGULAR_EXP != null)
                        {
                            try
                            {
                             var expressao = System.Text.RegularExpressions.Regex.IsMatch(TextoExpressao, Current.TX_REGULAR_EXP);
                             if (!expressao)
                                 result = "Expressão não confere!";
                            }
                            catch (Exception e)
                            {
                                result = e.Message;
                            }
                            
                        }
                        else
                            result = "Campo obrigatorio";
                        break;
                    case "Current.DS_DESCRICAO":
                        // Rejects null, empty and whitespace-only descriptions alike.
                        if (String.IsNullOrEmpty(Current.DS_DESCRICAO) || String.IsNullOrWhiteSpace(Current.DS_DESCRICAO))
                            result = "Preencha o campo da Descrição da Expressão regular!";
                        break;
                    default:
                        result = "Verificar erro";
                        break;
                }
                return result;
            }
        }

        #endregion
    }
}
