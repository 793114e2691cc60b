/*
 * Holds the state of a shared message box: the text, which icon and which buttons are visible, and
 * a machine-info string shown with errors. ShowEvent is the entry point. It picks the buttons from
 * TipoBotao, clears the icons, shows one icon from TipoInformacao and sets the text. It then runs
 * the view's focus and opening-animation commands. The OK, Sim and Não commands each run the
 * view's closing command, then raise RespostaBotao with 'O', 'S' or 'N'. The three view-side
 * commands are assigned by the Message view, not by this class.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Expression.Drawing.Core;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

using System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic;

namespace WelvoZo.Corporativo.Controls
{
    [Export(typeof(MessageViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class MessageViewModel : CLViewModelBase
    {

        #region Fields

        private String _message ;
        private Visibility _showQuestionIcon = Visibility.Hidden;
        private Visibility _showSuccessoIcon = Visibility.Hidden;
        /// <summary>
        /// The error icon starts Collapsed, so it takes no layout space, while the other icons
        /// start Hidden and keep theirs; ShowEvent resets it to Collapsed as well.
        /// </summary>
        private Visibility _showErrorIcon = Visibility.Collapsed;
        private Visibility _showAvisoIcon = Visibility.Hidden;
        private Visibility _botaoOK = Visibility.Hidden;
        private Visibility _botaoSimNao = Visibility.Hidden;
        private String _computerConfiguration;
        #endregion Fields
        #region Properties

        public ICommand OKCmd
        {
            get;
            set;
        }

        public ICommand SimCmd
        {
            get;
            set;
        }

        public ICommand NaoCmd
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned by the Message view; ShowEvent executes it with "OK", so it must be set before
        /// any message is shown.
        /// </summary>
        internal ICommand SetFocus
        {
            get;
            set;
        }

        internal ICommand InicioCmd
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned by the Message view; it queues the closing storyboard and is run by every
        /// answer button.
        /// </summary>
        internal ICommand FimCmd
        {
            get;
            set;
        }

        public Visibility ShowQuestionIcon
        {
            get { return _showQuestionIcon; }
            set
            {
                this._showQuestionIcon = value;
                RaisePropertyChanged(() => ShowQuestionIcon);
            }
        }

        public Visibility ShowSuccessoIcon
        {
            get { return _showSuccessoIcon; }
            set
            {
                this._showSuccessoIcon = value;
                RaisePropertyChanged(() => ShowSuccessoIcon);
            }
        }

        public Visibility ShowErrorIcon
        {
            get { return _showErrorIcon; }
            set
            {
                this._showErrorIcon = value;
                RaisePropertyChanged(() => ShowErrorIcon);
            }
        }

        public Visibility ShowAvisoIcon
        {
            get { return _showAvisoIcon; }
            set
            {
                this._showAvisoIcon = value;
                RaisePropertyChanged(() => ShowAvisoIcon);
            }
        }

        #endregion Properties
        #region Events

        /// <summary>
        /// Receives the answer code: 'O' for OK, 'S' for Sim, 'N' for Não.
        /// </summary>
        public event EventHandlerT<char> RespostaBotao;
        #endregion Events
        #region Properties
        public String Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }

        }

        /// <summary>
        /// Written only for ERRO messages, so after an error it keeps that text until the next
        /// error replaces it.
        /// </summary>
        public String ComputerConfiguration
        {
            get
            {
                return this._computerConfiguration;
            }
            set
            {
                this._computerConfiguration = value;
                RaisePropertyChanged(() => ComputerConfiguration);
            }
        }

        public Visibility BotaoOK
        {
            get
            {
                return this._botaoOK;
            }
            set
            {
                this._botaoOK = value;
                RaisePropertyChanged(() => BotaoOK);
            }
        }

        public Visibility BotaoSimNao
        {
            get
            {
                return this._botaoSimNao;
            }
            set
            {
                this._botaoSimNao = value;
                RaisePropertyChanged(() => BotaoSimNao);
            }
        }

        #endregion Properties


        /// <summary>
        /// Builds only the answer commands; SetFocus, InicioCmd and FimCmd stay null until the view
        /// assigns them.
        /// </summary>
        [ImportingConstructor]
        public MessageViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            RegistrarCommands();
        }

        private void RegistrarCommands()
        {
            OKCmd = new DelegateCommand(OkClick);
            SimCmd = new DelegateCommand(SimClick);
            NaoCmd = new DelegateCommand(NaoClick);
        }

        /// <summary>
        /// FimCmd only queues the storyboard on the dispatcher, so subscribers receive 'O' before
        /// the closing animation actually starts.
        /// </summary>
        private void OkClick()
        {
            FimCmd.Execute(null);
            OnBotaoResposta(new EventArgsT<char>('O'));
        }

        private void SimClick()
        {
            FimCmd.Execute(null);
            OnBotaoResposta(new EventArgsT<char>('S'));
        }

        private void NaoClick()
        {
            FimCmd.Execute(null);
            OnBotaoResposta(new EventArgsT<char>('N'));
        }

        /// <summary>
        /// The null check lets the buttons work when nothing has subscribed to RespostaBotao.
        /// </summary>
        protected virtual void OnBotaoResposta(EventArgsT<char> e)
        {
            if (RespostaBotao != null)
            {
                RespostaBotao(this, e);
            }
        }

        /// <summary>
        /// Hides everything with Hidden, including the error icon, unlike ShowEvent, which
        /// collapses it.
        /// </summary>
        private void OcultarTodos()
        {
            ShowSuccessoIcon = Visibility.Hidden;
            ShowQuestionIcon = Visibility.Hidden;
            ShowAvisoIcon = Visibility.Hidden;
            ShowErrorIcon = Visibility.Hidden;
            BotaoOK = Visibility.Hidden;
            BotaoSimNao = Visibility.Hidden;
        }

        public void ShowEvent(MessageEventArgs e)
        {
            // Any TipoBotao other than OK or SIM_NAO leaves both button groups as the previous
            // message left them.
            switch (e.TipoBotao)
            {
                case TipoBotao.OK:
                    BotaoOK = Visibility.Visible;
                    BotaoSimNao = Visibility.Hidden;
                    break;
                case TipoBotao.SIM_NAO:
                    BotaoSimNao = Visibility.Visible;
                    BotaoOK = Visibility.Hidden;
                    break;
            }

            // Clearing every icon first means at most one icon is visible after the switch below;
            // a TipoInformacao with no matching case shows none.
            ShowAvisoIcon = Visibility.Hidden;
            ShowErrorIcon = Visibility.Collapsed;
            ShowQuestionIcon = Visibility.Hidden;
            ShowSuccessoIcon = Visibility.Hidden;

            switch (e.TipoInformacao)
            {
                
                case TipoInformacao.AVISO:
                    ShowAvisoIcon = Visibility.Visible;
                    break;
                case TipoInformacao.ERRO:
                    ShowErrorIcon = Visibility.Visible;
                    // Only errors gather machine and process memory figures for display.
                    this.SetComputerInfoMsg();
                    break;
                case TipoInformacao.QUESTAO:
                    ShowQuestionIcon = Visibility.Visible;
                    break;
                case TipoInformacao.SUCESSO:
                    ShowSuccessoIcon = Visibility.Visible;
                    break;
            }

            Message = e.Message;

            // Passes "OK" whichever button layout is shown; focus is then requested before the
            // opening storyboard is queued.
            SetFocus.Execute("OK");
            InicioCmd.Execute(null);
        }

        private void SetComputerInfoMsg()
        {
            // Reads this process, total and free physical memory, and the OS name, then samples
            // the process's private working set through a performance counter.
            Process currentProc = System.Diagnostics.Process.GetCurrentProcess();
            Microsoft.VisualBasic.Devices.ComputerInfo pc = new Microsoft.VisualBasic.Devices.ComputerInfo();
            // Converts bytes to gigabytes by dividing by 1024³; for example, 17179869184 bytes /
            // 1073741824 gives 16.00.
            double totalMem = ((pc.TotalPhysicalMemory) / Math.Pow(1024, 3));
            double memDisponivel = ((pc.AvailablePhysicalMemory) / Math.Pow(1024, 3));
            String so = pc.OSFullName;

            PerformanceCounter workingSetCounter = new PerformanceCounter();
            workingSetCounter.CategoryName = "Process";
            workingSetCounter.CounterName = "Working Set - Private";
            // The counter instance is chosen by this process's name within the "Process" category.
            workingSetCounter.InstanceName = currentProc.ProcessName;

            // Divides bytes by 1024² to get megabytes; for example, 157286400 bytes gives 150.00.
            // The counter is disposed right after this single read.
            Double currentMemUse = workingSetCounter.NextValue() / Math.Pow(1024,2);
            workingSetCounter.Dispose();

            // Each figure starts on its own line, and n2 prints memory values with two decimals.
            ComputerConfiguration = String.Format("\nMemória total : {0:n2}GB\nMemória disponível: {1:n2}GB\nSistema Operacional : {2}\nMemória da aplicação: {3:n2}MB", totalMem, memDisponivel, so, currentMemUse);
        }
    }
}
