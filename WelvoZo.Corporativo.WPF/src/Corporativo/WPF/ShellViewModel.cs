/*
 * Shell view model for the WPF desktop client. It opens tabs and dialogs in response to Prism
 * events that other modules publish, and runs the main search box and the user search and edit
 * shortcuts. Its constructor subscribes to those events, builds the commands, loads the group
 * types, records the machine's IP address and logs the user's latest action. When the configured
 * interval is positive, it also starts a timer that checks whether the session has been taken by
 * another machine. The tab, notification and window commands are internal fields that the hosting
 * view must assign before the matching events arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Reflection;
using System.Windows.Media;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Model.Tipificador;
using WelvoZo.Corporativo.Infrastructure;
using System.Windows;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.POCO;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Library.Exceptions;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Security.Views.Usuario;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using System.Net;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;

namespace WelvoZo.Corporativo.WPF
{
    [Export(typeof(ShellViewModel))]
    public class ShellViewModel : NotificationObject
    {
        /// <summary>
        /// Pack URI pattern for files in this assembly's Resources folder; {0} takes the resource's
        /// relative name.
        /// </summary>
        public const string URIRESOURCES = "pack://application:,,,/WelvoZo.Corporativo.WPF;component/Resources/{0}";
        private bool _isWorking;
        /// <summary>
        /// Holds the same aggregator instance as _eventAggregator; both are set from the
        /// constructor argument.
        /// </summary>
        internal readonly IEventAggregator eventAggregator;
        private readonly IEmpresaService _empresaService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IRegionManager regionManager;
        private IEventAggregator _eventAggregator;
        private readonly IUsuarioService _usuarioService;

        /// <summary>
        /// None of these command fields is assigned in this class. Apart from the null checks in
        /// OnNotification and ShowEvent, the handlers call them directly, so an event that arrives
        /// before the host sets them throws NullReferenceException.
        /// </summary>
        internal ICommand OpenTabCmd;
        internal ICommand ModificarTabCmd;
        internal ICommand NotificationCmd;
        private ICommand _editarUsuarioCmd;

        internal ICommand OpenCmd;
        internal ICommand CloseCmd;
        internal ICommand CloseWindowsCmd;

        /// <summary>
        /// Its handlers are wired in the constructor; it sets _isWorking while DoWork runs and
        /// clears it on completion.
        /// </summary>
        BackgroundWorker _backWorker = new BackgroundWorker();

        /// <summary>
        /// Generated once per shell instance and exposed through Guid.
        /// </summary>
        private Guid _guidShell = Guid.NewGuid();

        public ICommand PesquisarDoctoGeralCmd { get; set; }
        public ICommand PesquisarUsuarioCmd { get; set; }
        public ICommand EditarUsuarioCmd { get { return _editarUsuarioCmd; } }

        public Guid Guid { get { return _guidShell; } }

        public string NomeUsuario
        {
            // Each read calls the company service again and overwrites the shared
            // UsuarioWPF.Unidade. The result is "name / unit name", or null when the unit lookup
            // fails for any reason.
            get
            {
                TB_UNIDADE unidade = this.CapturarUnidade(UsuarioWPF.GetUser().Unidade);
                UsuarioWPF.Unidade = unidade;
                if (unidade != null)
                {
                    return string.Format("{0} / {1}", UsuarioWPF.GetUser().Name, unidade.DS_NOME_UNIDADE);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Swallows every exception from the service and returns null, so a failed lookup looks the
        /// same as a missing unit.
        /// </summary>
        private TB_UNIDADE CapturarUnidade(short coUnidade)
        {
            try
            {
                return _empresaService.CapturarUnidade(coUnidade);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The constructor fills this from the grouper service, dropping types whose description is
        /// DOCUMENTO or MALOTE (case-insensitive). Those types' label letters therefore cannot be
        /// resolved by VerificaOcorrenciaAgrupador or stripped by CapturarNumAgrupador.
        /// </summary>
        private ObservableCollection<TA_TIPO_GRUPO> _listTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>();

        public ObservableCollection<TA_TIPO_GRUPO> ListTipoGrupo
        {
            get { return _listTipoGrupo; }
            set
            {
                _listTipoGrupo = value;
                RaisePropertyChanged(() => ListTipoGrupo);
            }
        }

        /// <summary>
        /// Set by VerificaOcorrenciaAgrupador, which stores null when nothing is found, and read by
        /// PesquisarDoctoGeral to decide which tab to open.
        /// </summary>
        private TB_AGRUPADOR _agrupadorPesquisado;

        public TB_AGRUPADOR AgrupadorPesquisado
        {
            get { return _agrupadorPesquisado; }
            set
            {
                _agrupadorPesquisado = value;
                RaisePropertyChanged(() => AgrupadorPesquisado);
            }
        }

        #region Configurações

        /// <summary>
        /// Number of minutes between session checks, read from appSettings on every access. A
        /// missing or empty value gives 0, which turns the timer off; a non-numeric value makes
        /// short.Parse throw.
        /// </summary>
        public short TimeValidateConnection
        {
            get
            {
                if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TimeValidateConnection"]))
                    return 0;

                return short.Parse(System.Configuration.ConfigurationManager.AppSettings["TimeValidateConnection"]);
            }
        }

        /// <summary>
        /// System code sent with the session validation and last-action calls; 0 when the setting
        /// is absent.
        /// </summary>
        public short CoSistema
        {
            get
            {
                if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["CLAuthentication.Sistema"]))
                    return 0;

                return short.Parse(System.Configuration.ConfigurationManager.AppSettings["CLAuthentication.Sistema"]);
            }
        }

        public string IpAddress { get; set; }

        /// <summary>
        /// Becomes true once the timer has detected the session in use elsewhere, which stops
        /// further checks.
        /// </summary>
        public bool IsOtherLogAcao { get; set; }
        #endregion


        [ImportingConstructor]
        public ShellViewModel(IRegionManager regionManager, IEventAggregator eventAggregator,
      IEmpresaService empresaService, IAgrupadorService agrupadorService, IUsuarioService usuarioService)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this._empresaService = empresaService;
            this._agrupadorService = agrupadorService;
            this._usuarioService = usuarioService;

            // Prism's default subscription runs each handler synchronously on the publishing
            // thread, so a publish of AdicionarTabEvent builds the tab before Publish returns.
            eventAggregator.GetEvent<AdicionarTabEvent>().Subscribe(OnAdicionarTab);
            eventAggregator.GetEvent<ModificarTabEvent>().Subscribe(OnModificarTab);
            eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Subscribe(ShowEvent);
            eventAggregator.GetEvent<NotificacaoEvent>().Subscribe(this.OnNotification);
            // Inclusão/Alteração da Documento
            eventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectEvent>().Subscribe(OnProdutoTipoDocumentoSelect);
            eventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectedEvent>().Subscribe(OnProdutoTipoDocumentoSelected);
            // Consulta Documento
            eventAggregator.GetEvent<ConsultarDocEvent>().Subscribe(OnConsultarDoc);
            eventAggregator.GetEvent<ConsultaDocCloseEvent>().Subscribe(OnConsultaDocumentoClose);

            // The commands must exist before the view binds to them, so they are created inside
            // the constructor.
            RegistrarCommands();
            this._eventAggregator = eventAggregator;

            _backWorker.DoWork += backWorker_DoWork;
            _backWorker.RunWorkerCompleted += _backWorker_RunWorkerCompleted;


            //_ListTipoGrupo
            ListTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>(_agrupadorService.ListarTipoGrupo().Where(p=>p.DS_DESCRICAO.ToUpper() != "DOCUMENTO" && p.DS_DESCRICAO.ToUpper() != "MALOTE"));

            //ABCPdf
            WebSupergoo.ABCpdf10.XSettings.InstallRedistributionLicense("YOUR-ABCPDF-LICENSE-KEY");

            // The IP is the first entry in the resolved address list, of whatever address family
            // comes first. It has to be set before UpdateLastLogAcaoUsuario and
            // PreencherUsuarioConsulta run below, because both send it to the user service.
            string hostName = Dns.GetHostName(); 
            IPAddress address = Dns.Resolve(hostName).AddressList[0];

            this.IpAddress = address.ToString();

            // With TimeValidateConnection at 0 no timer is created and the session is never
            // checked again.
            if (this.TimeValidateConnection > 0)
            {
                this.IsOtherLogAcao = false;

                System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
                // Minutes are converted to seconds: a setting of 5 gives 300 seconds between
                // ticks.
                timer.Interval = new TimeSpan(0, 0, 60 * this.TimeValidateConnection);
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }

            //Atualiza a ultima ação do login na base
            this.UpdateLastLogAcaoUsuario();

            //Preenche com o usuario a consulta
            this.PreencherUsuarioConsulta(hostName);

        }

        /// <summary>
        /// Builds the three public commands bound by the shell view; each forwards the command
        /// parameter as an object.
        /// </summary>
        private void RegistrarCommands()
        {
            PesquisarDoctoGeralCmd = new DelegateCommand<object>(this.PesquisarDoctoGeral);
            PesquisarUsuarioCmd = new DelegateCommand<object>(this.PesquisarUsuario);
            _editarUsuarioCmd = new DelegateCommand<object>(this.EditarUsuario);
        }



        void _backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _isWorking = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread and passes the worker argument, as a string, to
        /// NotificationCmd.
        /// </summary>
        void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _isWorking = true;
            NotificationCmd.Execute(e.Argument.ToString());
        }

        /// <summary>
        /// Ignored when the host has not set NotificationCmd yet.
        /// </summary>
        private void OnNotification(NotificaoEventArgs e)
        {
            if (this.NotificationCmd != null)
            {
                this.NotificationCmd.Execute(e);
            }
        }

        /// <summary>
        /// Nothing is shown unless CloseWindowsCmd is assigned. Open windows are closed first, then
        /// the message goes to the MessageViewModel resolved from the service locator.
        /// </summary>
        public void ShowEvent(MessageEventArgs e)
        {
            if (CloseWindowsCmd != null)
            {
                this.CloseWindowsCmd.Execute(null);

                MessageViewModel m = ((MessageViewModel)ServiceLocator.Current.GetInstance(typeof(MessageViewModel)));
                m.ShowEvent(e);
            }
        }

        //PesquisarDoctoGeral
        private void PesquisarDoctoGeral(Object txtDoc)
        {
            // A found grouper wins over the typed text. Because the property is only replaced by
            // the next VerificaOcorrenciaAgrupador call, a stale match here opens that grouper
            // again.
            if (AgrupadorPesquisado != null && AgrupadorPesquisado.CO_SEQ_GRUPO > 0)
            {
                String titleTab = AgrupadorPesquisado.NUMERO_FORMATADO;

                // The tab title gets a prefix only for the two seal types; every other type shows
                // the bare formatted number.
                if (AgrupadorPesquisado.CO_TIPO_GRUPO == (short)TipoGrupo.Lacre)
                {
                    titleTab = string.Format("LACRE: {0}", AgrupadorPesquisado.NUMERO_FORMATADO);
                }
                else if (AgrupadorPesquisado.CO_TIPO_GRUPO == (short)TipoGrupo.LACREBAG)
                {
                    titleTab = string.Format("LACRE BAG: {0}", AgrupadorPesquisado.NUMERO_FORMATADO);
                }

                Dictionary<string, object> transferObjects = new Dictionary<string, object>();
                transferObjects.Add("Agrupador", AgrupadorPesquisado.CO_SEQ_GRUPO);
                
                // AbaAtiva picks which inner view the package search tab shows first: documents
                // for DOCUMENTOCORP, the information view for LACREBAG, and the group grid for the
                // rest.
                if (AgrupadorPesquisado.CO_TIPO_GRUPO == (short)TipoGrupo.DOCUMENTOCORP)
                {
                    transferObjects.Add("AbaAtiva", typeof(DocumentoGrid));
                }
                else if(AgrupadorPesquisado.CO_TIPO_GRUPO == (short)TipoGrupo.LACREBAG)
                {
                    transferObjects.Add("AbaAtiva", typeof(InformacoesView));
                }
                else 
                {
                    transferObjects.Add("AbaAtiva", typeof(GrupoGrid));
                }

                TabEventArgs tabEventArgs = new TabEventArgs()
                {
                    Header = titleTab,
                    TransferObjects = transferObjects,
                    ViewType = typeof(WelvoZo.Corporativo.Module.Protocolo.Views.Pacote.PesquisarPacoteView)
                };

                this._eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEventArgs);

            }
            else
            {
                // With no grouper found, the raw text goes to the unified document search as a
                // single TransferObject.
                TabEventArgs tabEventArgs = new TabEventArgs()
                {
                    Header = "Documentos -> Consultar",
                    TransferObject = txtDoc,
                    ViewType = typeof(WelvoZo.Corporativo.Module.Protocolo.Views.Documento.ConsultaUnificadaView)
                };

                //Estou enviando o TabEvent para a tela principal controlar a Criação da tela
                this._eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEventArgs);
            }
        }

        /// <summary>
        /// Returns true and stores the first match in AgrupadorPesquisado when the label text
        /// identifies an existing grouper; otherwise it stores null and returns false.
        /// </summary>
        public bool VerificaOcorrenciaAgrupador(string numeroAgrupador)
        {
            // The first two characters, uppercased, must equal some DS_LETRA_ETIQ in
            // ListTipoGrupo. Input shorter than two characters makes Substring throw, and an
            // unknown prefix makes First throw InvalidOperationException.
            string tipoGrupo = numeroAgrupador.Substring(0, 2).ToUpper();

            // Only the first page of 25 records is fetched, and only its first row is used.
            PaginacaoControl pagination = new PaginacaoControl() {  PaginaAtual = 1, RegistrosPorPagina = 25 };

            var agrupador = new WelvoZo.Corporativo.POCO.Pesquisa.Agrupador()
            {                
                Metadatas = new List<Metadata>(),                
                TipoGrupo = (TipoGrupo)ListTipoGrupo.First(p => p.DS_LETRA_ETIQ == tipoGrupo).CO_SEQ_TIPO_GRUPO
            };

            // Seal types are searched by the LACRE metadata value. Other types are searched by
            // grouper code, both using the number CapturarNumAgrupador extracts.
            if (agrupador.TipoGrupo == TipoGrupo.Lacre || agrupador.TipoGrupo == TipoGrupo.LACREBAG)
            {
                agrupador.Metadatas.Add(new WelvoZo.Corporativo.POCO.Pesquisa.Metadata()
                {
                    Codigo = (short)WelvoZo.Corporativo.POCO.Enums.TA_METADATA.LACRE,
                    Valor = this.CapturarNumAgrupador(numeroAgrupador).ToString()
                });
            }
            else
            {
                agrupador.Codigo = this.CapturarNumAgrupador(numeroAgrupador);
            }

            var collectionInclude = new ObservableCollection<string>() { "TA_TIPO_GRUPO", "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA" };

            // The includes load the type and the metadata with its type view together with each
            // grouper.
            this.AgrupadorPesquisado = _agrupadorService.Filter(agrupador, ref pagination, collectionInclude).FirstOrDefault();

            //se não encontrar nada retorna false
            if (this.AgrupadorPesquisado == null)
                return false;

            return true;
        }

        /// <summary>
        /// Extracts the numeric part of a label and returns 0 when nothing numeric is left.
        /// </summary>
        public long CapturarNumAgrupador(string NuAgrupador)
        {
            // Replacing the letter O with zero happens before the type letters are removed, so a
            // DS_LETRA_ETIQ containing O will no longer match.
            string numero = NuAgrupador.ToUpper().Replace("O", "0");

            // Every known type letter code is removed wherever it occurs, not only at the start.
            this.ListTipoGrupo.Where(n => !string.IsNullOrEmpty(n.DS_LETRA_ETIQ)).ToList().ForEach(n =>
            {
                numero = numero.Replace(n.DS_LETRA_ETIQ, string.Empty);
            });

            // Everything from the first hyphen on is dropped. Example: if a type's letters are
            // "DC", then "dc123o-4" becomes "DC1230-4", then "1230-4", then "1230", and returns
            // 1230. A label whose hyphen ends up first leaves an empty string, which gives 0.
            int hifem = numero.IndexOf('-');
            if (numero.Contains("-"))
                numero = numero.Remove(hifem, numero.Length - hifem);

            long number = 0;
            if (Int64.TryParse(numero, out number))
                return number;

            return 0;
        }

        //OnAdicionarTab
        internal void OnAdicionarTab(TabEventArgs e)
        {
            object viewObject;

            // A given ViewType takes precedence over ViewName.
            Assembly assembly = null;
            if(e.ViewType != null)
            {
                assembly = e.ViewType.Assembly;
            }
            else if (!string.IsNullOrEmpty(e.ViewName))
            {
                // With only a view name, the type is looked up among loaded assemblies whose name
                // contains "WELVOZO", comparing full type names case-insensitively.
                assembly = AppDomain.CurrentDomain.GetAssemblies().Where(n => n.FullName.ToUpper().Contains("WELVOZO")
                    && n.GetTypes().Any(t => t.FullName.ToUpper().Equals(e.ViewName.ToUpper()))).FirstOrDefault();
            }

            // Reached when neither ViewType nor a matching ViewName is supplied, or when the name
            // matches no type in those assemblies.
            if(assembly == null)
            {
                throw new CLValidationException("Assembly não encontrado!");
            }

            // The view model is found by appending "MODEL" to the view's full name,
            // case-insensitively, in the same assembly. For example, a view named X.Views.FooView
            // pairs with X.Views.FooViewModel.
            Type myTypeView = e.ViewType ?? assembly.GetTypes().FirstOrDefault(n => n.FullName.ToUpper().Equals(e.ViewName.ToUpper()));

            //Pasta raiz do Shell (view) + Pasta Model (ViewModel do Shell) + nome da classe (Shell) + MODEL(VIEWMODEL) 
            Type viewModel = assembly.GetTypes().FirstOrDefault(n => n.FullName.ToUpper().Equals(myTypeView.FullName.ToUpper() + "MODEL"));

            //Usado diretamente pela janela de Message
            // A view with no "<View>Model" type is created by its parameterless constructor.
            if (viewModel != null && myTypeView.GetConstructor(new Type[] { viewModel }) != null)
            {
                // A supplied Model is passed to the view's constructor as is; otherwise a new view
                // model is resolved from the service locator.
                if (e.Model != null)
                {
                    viewObject = Activator.CreateInstance(myTypeView, new object[] { e.Model });
                }
                else
                {
                    viewObject = Activator.CreateInstance(myTypeView, new object[] { ServiceLocator.Current.GetInstance(viewModel) });
                }
            }
            else
            {
                viewObject = Activator.CreateInstance(myTypeView);
            }


            // Init Language
            if (viewObject != null)
            {
                // Both properties are looked up by name through reflection, so any view type
                // exposing Language or Guid receives them.
                PropertyInfo propriedade = viewObject.GetType().GetProperty("Language");
                if (propriedade != null)
                {
                    propriedade.SetValue(viewObject, System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name), null);
                }

                propriedade = viewObject.GetType().GetProperty("Guid");
                if (propriedade != null)
                {
                    // Each tab gets its own Guid unless the publisher chose one, or its view model
                    // already made one (and may have handed it to the views it hosts). Through the
                    // view it reaches the view model (which registers its events then) and comes
                    // back with CloseTabEvent when the tab closes.
                    if (e.Guid == Guid.Empty)
                    {
                        var atual = (viewObject as FrameworkElement)?.DataContext as CLViewModelBase;
                        e.Guid = atual != null && atual.Guid != Guid.Empty ? atual.Guid : Guid.NewGuid();
                    }
                    propriedade.SetValue(viewObject, e.Guid, null);
                }

                // A non-empty TransferObjects dictionary wins; the single TransferObject is used
                // only when the dictionary is null or empty.
                if (viewObject is ITabDefinition)
                {
                    if (e.TransferObjects != null && e.TransferObjects.Count > 0)
                    {
                        ((ITabDefinition)viewObject).DefineTab(e.TransferObjects);
                    }
                    else if (e.TransferObject != null)
                    {
                        ((ITabDefinition)viewObject).DefineTab(e.TransferObject);
                    }
                }
            }

            // The tab holds the view only when it is a UIElement, and its render transform is
            // reset to identity before OpenTabCmd receives it.
            CLTabItem newContent = new CLTabItem();
            newContent.Tooltip = e.ToolTip;
            newContent.Title = e.Header;
            newContent.Content = viewObject as UIElement;
            newContent.Content.RenderTransform = Transform.Identity;
            OpenTabCmd.Execute(newContent);
        }

        /// <summary>
        /// Passes the event arguments straight to the host's ModificarTabCmd.
        /// </summary>
        private void OnModificarTab(TabEventArgs e)
        {
            ModificarTabCmd.Execute(e);
        }

        #region Usuario
        /// <summary>
        /// Publishes the search tab with this viewModel as its Model, so the synchronous tab
        /// creation builds the view around this same instance. Then it fills the name filter and
        /// runs the search. nomeUsuario must not be null, or ToString throws after the tab is
        /// already open.
        /// </summary>
        private void PesquisarUsuario(Object nomeUsuario)
        {
            //A tela tem a necessidade de receber o Model por fora, esta int de interface receberá o Model
            UsuarioFindViewModel viewModel = (UsuarioFindViewModel)ServiceLocator.Current.GetInstance(typeof(UsuarioFindViewModel));
            TabEventArgs tabEventArgs = new TabEventArgs()
            {
                Header = "Segurança -> Pesquisar Usuário",
                Model = viewModel,
                ViewType = typeof(UsuarioFindView),
                TransferObject = nomeUsuario
            };
            //Estou enviando o TabEvent para a tela principal controlar a Criação da tela
            this._eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEventArgs);

            var usuario = new TB_USUARIO();
            usuario.DS_NOME = nomeUsuario.ToString();
            viewModel.Usuario = usuario;

            viewModel.PesquisaCmd.Execute(null);


        }
        /// <summary>
        /// Opens the user edit view for the given login, with DesabilitaCampos set to true.
        /// </summary>
        private void EditarUsuario(Object login)
        {
            Dictionary<string, object> transferObjects = new Dictionary<string, object>();
            transferObjects.Add("Login", login);
            transferObjects.Add("DesabilitaCampos", true);

            TabEventArgs tabEventArgs = new TabEventArgs()
            {
                Header = "Segurança -> Editar Usuário",
                ViewType = typeof(UsuarioEditView),
                TransferObjects = transferObjects
            };

            this._eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEventArgs);
        }
        #endregion 

        /// <summary>
        /// The key "tipoDocumento" pairs this OpenCmd call with the CloseCmd call in
        /// OnProdutoTipoDocumentoSelected.
        /// </summary>
        public void OnProdutoTipoDocumentoSelect(ProdutoTipoDocumentoEventArgs e)
        {
            OpenCmd.Execute("tipoDocumento");
        }

        private void OnProdutoTipoDocumentoSelected(ProdutoTipoDocumentoEventArgs e)
        {
            CloseCmd.Execute("tipoDocumento");
        }

        /// <summary>
        /// Only the first ConsultaUnificadaView in the region is prepared: it is resized to 1000 by
        /// 600, cleared, and both of its search panels are set to allow selection and receive the
        /// arguments. The "consultardoc" window is opened even when no such view is found.
        /// </summary>
        public void OnConsultarDoc(ConsultarDocArgs args)
        {
            foreach (var view in regionManager.Regions["ConsultaUnificadaViewRegion"].Views)
            {
                if (view.GetType() == typeof(WelvoZo.Corporativo.Module.Protocolo.Views.Documento.ConsultaUnificadaView))
                {
                    ConsultaUnificadaView consulta = (ConsultaUnificadaView)view;
                    consulta.Height = 600;
                    consulta.Width = 1000;
                    consulta.LimparCamposConsultaDocumentoUnificada();
                    consulta.ViewModel.ConsultaDocumento.ViewModel.CanSelectDocument = true;
                    consulta.ViewModel.ConsultaDocumento.ViewModel.OnEdit(args);

                    consulta.ViewModel.ConsultaFullText.ViewModel.CanSelectDocument = true;
                    consulta.ViewModel.ConsultaFullText.ViewModel.OnEdit(args);
                    break;
                }
            }

            OpenCmd.Execute("consultardoc");
        }

        /// <summary>
        /// Closes the window opened under the same "consultardoc" key in OnConsultarDoc.
        /// </summary>
        private void OnConsultaDocumentoClose(ConsultaDocCloseEventArgs e)
        {
            CloseWindowsCmd.Execute("consultardoc");
        }



        /// <summary>
        /// DispatcherTimer ticks on the UI thread, so the service call runs there. After the first
        /// failed check, IsOtherLogAcao stops any further calls while the timer keeps ticking.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            if (!this.IsOtherLogAcao)
            {
                // A false result means the user's session for this IP and system is no longer
                // valid; the message shown says the user logged in on another machine.
                if (!this._usuarioService.ValidaSessaoUsuario(UsuarioWPF.GetUser().CodUsuario, this.IpAddress, this.CoSistema))
                {
                    this.IsOtherLogAcao = true;

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("Sessão expirada, usuário logado em outra máquina!",
                            "Protocolo",
                            MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);

                        // A new copy of the application is started from its own executable before
                        // this one shuts down, so the user lands on a fresh login.
                        System.Diagnostics.Process.Start(Application.ResourceAssembly.Location);
                        Application.Current.Shutdown();
                    }));
                }
            }
        }

        /// <summary>
        /// Records the user's latest action for this IP and system code; it runs once, from the
        /// constructor.
        /// </summary>
        private void UpdateLastLogAcaoUsuario()
        {
            this._usuarioService.UpdateLastLogAcaoUsuario(UsuarioWPF.GetUser().CodUsuario, this.IpAddress, this.CoSistema);
        }


        /// <summary>
        /// When the service finds the current user, the record is passed with the host name and IP
        /// to UsuarioWPF; otherwise nothing is changed.
        /// </summary>
        private void PreencherUsuarioConsulta(string hostName)
        {
            TB_USUARIO usuario = this._usuarioService.CapturarUsuarioId(UsuarioWPF.GetUser().CodUsuario);

            if (usuario != null)
            {
                UsuarioWPF.PreencherUsuarioConsulta(usuario, hostName, this.IpAddress);
            }
        }
    }
}
