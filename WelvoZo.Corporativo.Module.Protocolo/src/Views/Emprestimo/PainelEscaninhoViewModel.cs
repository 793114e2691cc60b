/*
 * Builds the panel of occupied pigeonholes and their loans, and lets the user release them. The
 * constructor loads the rows from the loan service, turning each one into an EmprestimoEscaninho
 * with a user name and a requesting unit looked up through two other services. It then starts a
 * 30-second timer that reloads the list. Because CarregarEmprestimos only appends, every caller
 * first replaces Emprestimos with an empty collection. The release commands call the loan service
 * once per loan code and reload the whole list after each release.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.Timers;
using WelvoZo.Library.Exceptions;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// NonShared gives every import its own instance, and every instance starts its own refresh
    /// timer.
    /// </summary>
    [Export(typeof(PainelEscaninhoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PainelEscaninhoViewModel : CLViewModelBase, ITabDefinition
    {
        #region Propriedades

        private string _dataAtualizacao;
        private BackgroundWorker _bgWorker;
        private ObservableCollection<EmprestimoEscaninho> _emprestimos;
        private string _totalEmprestimos;
        public string DataAtualizacao
        {
            get { return _dataAtualizacao; }
            set
            {
                _dataAtualizacao = value;
                RaisePropertyChanged("DataAtualizacao");
            }
        }
        public BackgroundWorker BgWorker
        {
            get { return _bgWorker; }
            set { _bgWorker = value; }
        }
        public ObservableCollection<EmprestimoEscaninho> Emprestimos
        {
            get { return _emprestimos; }
            set
            {
                _emprestimos = value;
                RaisePropertyChanged("Emprestimos");
            }
        }
        public string TotalEmprestimos
        {
            get { return _totalEmprestimos; }
            set
            {
                _totalEmprestimos = value;
                RaisePropertyChanged("TotalEmprestimos");
            }
        }

        /// <summary>
        /// Holds the loan codes that LiberarSelecionado releases. The list is replaced with an
        /// empty one after a full release and on every manual refresh.
        /// </summary>
        private List<int> _listaItemChecado = new List<int>();

        protected List<int> ItemChecado = new List<int>();
        public List<int> ListaItemChecado
        {
            get { return _listaItemChecado; }
            set
            {
                _listaItemChecado = value;
                RaisePropertyChanged("ListaItemChecado");
            }
        }
        #endregion

        #region Declaração

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IEmprestimoService _emprestimoService;
        private readonly IUsuarioService _usuarioService;
        private readonly IEmpresaService _empresaService;
        #endregion

        #region Commands
        public ICommand LiberarEscaninhoCmd { get; set; }
        public ICommand AtualizarEscaninhoCmd { get; set; }
        public ICommand LiberarEscaninhoSelecionadoCmd { get; set; }
        #endregion

        #region Construtores
        [ImportingConstructor]
        public PainelEscaninhoViewModel(IEventAggregator eventAggregator,
                                        IRegionManager regionManager,
                                        IEmprestimoService emprestimoService,
                                        IUsuarioService usuarioService,
                                        IEmpresaService empresaService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _emprestimoService = emprestimoService;
            _usuarioService = usuarioService;
            _empresaService = empresaService;

            RegistrarCommands();
            // Must exist before CarregarEmprestimos runs, since that method adds to it rather than
            // creating it.
            Emprestimos = new ObservableCollection<EmprestimoEscaninho>();
            CarregarEmprestimos();
            // DispatcherTimer raises Tick on the dispatcher thread, so the periodic reload and its
            // service calls run on the UI thread.
            var timer = new DispatcherTimer {Interval = new TimeSpan(0, 0, 30)};
            // The Tick handler captures only this weak reference, so the running timer does not
            // keep the view model alive.
            var alvo = new WeakReference(this);
            timer.Tick += (s, e) => TickFraco(alvo, (DispatcherTimer)s, e);
            timer.Start();
        }

        /// <summary>
        /// Forwards a tick to the view model while it is still alive. Once it has been collected,
        /// the next tick stops the timer, which ends the periodic reloads.
        /// </summary>
        private static void TickFraco(WeakReference alvo, DispatcherTimer timer, EventArgs e)
        {
            var vm = alvo.Target as PainelEscaninhoViewModel;
            if (vm == null)
            {
                timer.Stop();
                return;
            }
            vm.timer_Tick(timer, e);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The collection is replaced before reloading; otherwise every tick would append a
            // second copy of every row.
            Emprestimos = new ObservableCollection<EmprestimoEscaninho>();
            CarregarEmprestimos();
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CarregarEmprestimos();
        }

        #endregion
        
        #region Métodos
        
        #region RegistrarCommandos
        private void RegistrarCommands()
        {
            // DelegateCommand<object> passes the command parameter as an object. LiberarEscaninho
            // unboxes it as an int.
            LiberarEscaninhoCmd = new DelegateCommand<object>(LiberarEscaninho);
            AtualizarEscaninhoCmd = new DelegateCommand(AtualizarEscaninho);
            LiberarEscaninhoSelecionadoCmd = new DelegateCommand<object>(LiberarSelecionado);
        }
        #endregion

        #region AtualizarEscaninho
        /// <summary>
        /// Clearing the checked codes as well means codes chosen before the refresh are not
        /// released afterwards.
        /// </summary>
        private void AtualizarEscaninho()
        {
            Emprestimos = new ObservableCollection<EmprestimoEscaninho>();
            ListaItemChecado = new List<int>();
            CarregarEmprestimos();
        }
        #endregion

        #region Processar
        private void CarregarEmprestimos()
        {
            // Each row costs one call for its unit and, when it has a user, one call for the name.
            // Twenty rows can therefore add up to forty service calls.
            var emprestimos = new ObservableCollection<WelvoZo.Corporativo.POCO.EscaninhosOcupados_Result>(_emprestimoService.ListarEscaninhos());

            if (emprestimos != null && emprestimos.Count > 0)
            {
                foreach (var emp in emprestimos)
                {
                    // The .Value reads throw InvalidOperationException when a column is null. A
                    // missing user shows "-". StLiberaEscaninho is true only when PODE_LIBERAR
                    // equals 1. SistemaLegado and NuItensValidacaoLegado both take
                    // VALIDACAO_LEGADO.
                    Emprestimos.Add(new EmprestimoEscaninho()
                                        {
                                            CoEmprestimo = emp.CO_SEQ_EMPRESTIMO,
                                            CoEscaninho = (int)emp.CO_ESCANINHO.Value,
                                            NomeUsuario = (emp.CO_USUARIO != null) ? _usuarioService.CapturarUsuarioId((decimal)emp.CO_USUARIO).DS_NOME : "-",
                                            NuItensSolicitados = emp.SOLICITADOS.Value,
                                            NuItensLocalizados = emp.LOCALIZADOS.Value,
                                            NoEscaninho = emp.DEPOSITADO_ESCANINHO.Value,
                                            SistemaLegado = emp.VALIDACAO_LEGADO.Value,
                                            NuItensNaoLocalizados = emp.NAO_LOCALIZADOS.Value,
                                            NuItensValidacaoLegado = emp.VALIDACAO_LEGADO.Value,
                                            NuItensPendentes = emp.PENDENTES.Value,
                                            UnidadeRequisitante =
                                                _empresaService.CapturarUnidade(emp.CO_UNIDADE_REQUISITANTE).DS_NOME_FINAL,
                                                StLiberaEscaninho = (emp.PODE_LIBERAR == 1) ? true: false
                                        });
                }

                // Raised again because adding items does not change the property itself.
                RaisePropertyChanged("Emprestimos");
            }

            // Runs even when nothing was loaded. Three rows give "Total : 3"; an empty list gives
            // "Total : 0".
            TotalEmprestimos = string.Format("Total : {0}", Emprestimos.Count);
            DataAtualizacao = string.Format("Última atualização: {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
        }
        #endregion

        #region LiberarSelecionado 
        /// <summary>
        /// The command parameter is ignored; the codes come from ListaItemChecado. With three
        /// checked codes the list reloads three times. If one release throws, the loop stops:
        /// earlier codes are already released, the checked list is kept, and the message is shown.
        /// </summary>
        private void LiberarSelecionado(object itemChecado)
        {
            try
            {
                foreach (var cod in ListaItemChecado)
                {
                    //Liberando o escaninho pelo código do empréstimo
                    LiberarEscaninho(cod);
                }

                ListaItemChecado = new List<int>();

            }
            catch (Exception erro)
            {
                // Shows both validation errors from LiberarEscaninho and service failures, without
                // rethrowing.
                MessageBox.Show(erro.Message, "Escaninho", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
        #endregion

        #region LiberarEscaninho 
        private void LiberarEscaninho(object codigoEmprestimo)
        {
            // A parameter that is not a boxed int throws InvalidCastException here. When called
            // from LiberarEscaninhoCmd this exception is not caught in this class.
            int coEmprestimo = (int)codigoEmprestimo;
            // The current user's code is sent to the service along with the loan code.
            decimal codUsuario = UsuarioWPF.GetUser().CodUsuario;//Capturar usuário

            // Zero or negative codes raise a validation exception. No service call is made and no
            // reload happens.
            if (coEmprestimo > 0)
            {
                _emprestimoService.LiberarEscaninho(coEmprestimo, codUsuario);

                // Replaced before reloading, so the released loan's row is not left alongside the
                // new rows.
                Emprestimos = new ObservableCollection<EmprestimoEscaninho>();
                CarregarEmprestimos();
            }
            else
            {
                throw new CLValidationException("Código de empréstimo inválido!");
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Both ITabDefinition overloads take no action; any tab parameters are ignored.
        /// </summary>
        public void DefineTab(object parameter)
        {
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }
    }
}
