/*
 * A user search screen and its view model. The view copies its fields into the view model's
 * Usuario filter, resets the page and runs PesquisaCmd, which wraps Pesquisar; Pesquisar finishes
 * the filter, asks IUsuarioService for one page plus the total count, and stores both. The pager's
 * page event sets PgControl.PaginaAtual and reruns the same command, and WorkedCompleted rebinds
 * the pager. Editing publishes AdicionarTabEvent to open a UsuarioEditView tab. When
 * IsAddingUserToProfile is true, first-column checkboxes publish UsuarioEvent for the chosen user,
 * and the print button opens a quantity window that prints code labels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using C1.WPF.DataGrid;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using Microsoft.Windows.Controls;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Security.Views.Usuario
{
    /// <summary>
    /// Non-shared export, so each view gets its own instance and its own filter and page state.
    /// </summary>
    [Export(typeof(UsuarioFindViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UsuarioFindViewModel : CLViewModelBase, ITabDefinition
    {
        IUsuarioService _usuarioService;
        IEventAggregator _eventAggregator;
        IRegionManager _regionManager;

        /// <summary>
        /// ID filter text set by ValidaCampos; empty means no ID filter, which Pesquisar turns into
        /// key 0.
        /// </summary>
        private string _coUsuario = string.Empty;

        private ObservableCollection<TB_SITUACAO_USUARIO> _listSituacao;
        /// <summary>
        /// Loaded once in the constructor; there is no setter.
        /// </summary>
        public ObservableCollection<TB_SITUACAO_USUARIO> ListSituacao
        {
            get { return _listSituacao; }
        }

        private ObservableCollection<decimal> _usuariosPerfil;

        public ObservableCollection<decimal> UsuariosPerfil
        {
            get { return _usuariosPerfil; }
            set
            {
                _usuariosPerfil = value;
                RaisePropertyChanged(() => this.UsuariosPerfil);
            }
        }

        private ObservableCollection<TB_USUARIO> _list;
        public ObservableCollection<TB_USUARIO> List
        {
            get { return _list; }
            set
            {
                _list = value;
                RaisePropertyChanged(() => this.List);
            }
        }


        private WelvoZo.Corporativo.POCO.TB_UNIDADE _unidade;
        /// <summary>
        /// The setter raises no change notification; the view sets it from the unit selector just
        /// before a search.
        /// </summary>
        public WelvoZo.Corporativo.POCO.TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set { _unidade = value; }
        }


        private TB_USUARIO _usuario;
        /// <summary>
        /// Acts as the search filter: ValidaCampos fills its name, email, login and CPF, and
        /// Pesquisar adds unit and key.
        /// </summary>
        public TB_USUARIO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChanged(() => this.Usuario);
            }
        }

        private string _nome;
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _login;
        public string Login
        {
            get { return _login; }
            set { _login = value; }
        }

        private string _cpf;
        public string Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public string CoUsuario
        {
            get { return _coUsuario; }
            set 
            { 
                _coUsuario = value;
                RaisePropertyChanged(() => this.CoUsuario);
            }
        }
        
       
        private int _qtdeTotal;
        /// <summary>
        /// Filled through the out argument of FiltrarUsuario; it is read-only and raises no
        /// notification.
        /// </summary>
        public int QtdeTotal
        {
            get { return _qtdeTotal; }
        }

        private int _pgAtual = 1;
        public int PgAtual
        {
            get { return _pgAtual; }
            set { _pgAtual = value; }
        }

        /// <summary>
        /// The view subscribes to its WorkedCompleted event to hide the busy indicator and rebind
        /// the pager.
        /// </summary>
        public AsyncCommand<string, string> PesquisaCmd { get; set; }

        /// <summary>
        /// Holds the page number, page size and total count; RegistrarCommands sets the first two,
        /// Pesquisar the total.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        private ICommand _editarCmd;
        public ICommand EditarCmd
        {
            get { return _editarCmd; }
        }

        private ICommand _usuarioSelecionadoCmd;
        public ICommand UsuarioSelecionadoCmd
        {
            get { return _usuarioSelecionadoCmd; }
        }
        
        /// <summary>
        /// Commands are registered first. Usuario starts as an empty TB_USUARIO, so the view and
        /// Pesquisar can write filter fields on it without a null check.
        /// </summary>
        [ImportingConstructor]
        public UsuarioFindViewModel(IUsuarioService usuarioService, IEventAggregator eventAggregator, IRegionManager regionManager)
        {
            _usuarioService = usuarioService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;

            RegistrarCommands();

            //pressentation
            _listSituacao = usuarioService.ListarSituacao();
            // The list goes straight into the field, so the notification is raised by hand.
            RaisePropertyChanged(() => this.ListSituacao);
            this.Usuario = new TB_USUARIO();
           
        }

        private void RegistrarCommands()
        {
            PesquisaCmd = new AsyncCommand<string, string>(Pesquisar);
            _editarCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<Object>(Editar);
            _usuarioSelecionadoCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<Object>(Selecionar);
            _pgControl.PaginaAtual = 1;
            // Page size passed to FiltrarUsuario on every search.
            _pgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// The view passes a long key; it is parsed to decimal and matched against the current page
        /// in List. Single throws if no row or more than one row matches.
        /// </summary>
        private void Selecionar(object coUsuario)
        {
            TB_USUARIO tbUsuario = List.Single(P => P.CO_SEQ_USUARIO == decimal.Parse(coUsuario.ToString()));


            UsuarioEventArgs usuarioEventArgs = new UsuarioEventArgs
            {
                Usuario = tbUsuario,
                CoSeqUsuario = tbUsuario.CO_SEQ_USUARIO
            };

            _eventAggregator.GetEvent<UsuarioEvent>().Publish(usuarioEventArgs);
        }
        
        /// <summary>
        /// The edit button's Tag text goes to the new tab unchanged as TransferObject.
        /// </summary>
        private void Editar(object login)
        {
            TabEventArgs tabEventArgs = new TabEventArgs()
            {
                Header = "Segurança -> Editar Usuário",
                ViewType = typeof(UsuarioEditView),
                TransferObject = login
            };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEventArgs);
        }

        /// <summary>
        /// The argument is ignored and the return is always empty; the real result is List and the
        /// total count.
        /// </summary>
        private string Pesquisar(string obj)
        {
            if ((Unidade != null) && (Unidade.CO_SEQ_UNIDADE > 0))
            {
                // The unit filter applies only when a unit with a positive key is chosen; with none,
                // the filter of an earlier search is cleared.
                this.Usuario.CO_UNIDADE = (int?)Unidade.CO_SEQ_UNIDADE;
            }
            else
            {
                this.Usuario.CO_UNIDADE = null;
            }

            if (!string.IsNullOrEmpty(this.Usuario.NU_CPF))
            {
                // The cleaned number is stored back on Usuario; ValidaCampos sets it again from
                // the text box before each button search.
                this.Usuario.NU_CPF = LimparCampos.Limpar(this.Usuario.NU_CPF);
            }
            
            // For example "42" gives key 42 and empty gives 0; ValidaCampos has already checked
            // the text with Int64.TryParse.
            this.Usuario.CO_SEQ_USUARIO = !string.IsNullOrEmpty(this.CoUsuario) ? decimal.Parse(this.CoUsuario) : 0;

            // Writing the fields directly skips the setter, so List is notified on the next line.
            // The total is copied into PgControl so the pager can count pages.
            _list = _usuarioService.FiltrarUsuario(out _qtdeTotal,this.Usuario,PgControl.RegistrosPorPagina,PgControl.PaginaAtual);
            RaisePropertyChanged(() => this.List);
            PgControl.TotalRegistros = _qtdeTotal;

            return string.Empty;
        }

        /// <summary>
        /// A non-null parameter becomes the name filter and starts a search right away, without
        /// PesquisaCmd or the busy indicator; null does nothing.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null)
            {
                this.Usuario.DS_NOME = parameter.ToString();
                Pesquisar(string.Empty);
            }
        }

        #region ITabDefinition Members


        /// <summary>
        /// The dictionary overload does nothing.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "UsuarioFindViewRegion")]
    public partial class UsuarioFindView : CLViewBase<UsuarioFindViewModel>
    {
        /// <summary>
        /// Registered under the name IsAddingUserToProfile; when true, the grid's first column
        /// shows selection checkboxes.
        /// </summary>
        public static readonly DependencyProperty AddingUserToProfileProperty =
            DependencyProperty.Register("IsAddingUserToProfile", typeof(bool), typeof(UsuarioFindView), new PropertyMetadata(OnIsAddingUserToProfileChanged));

        /// <summary>
        /// Writes the new value back through the CLR property; WPF calls this callback only when
        /// the value changes, so it does not repeat.
        /// </summary>
        private static void OnIsAddingUserToProfileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as UsuarioFindView).IsAddingUserToProfile = (bool)e.NewValue;
        }
        public bool IsAddingUserToProfile
        {
            get { return AddingUserToProfileProperty == null ? false : (bool)GetValue(AddingUserToProfileProperty); }
            set { SetValue(AddingUserToProfileProperty, value); }
        }

        /// <summary>
        /// Key of the user whose print button was clicked last; btnGerarEtiqueta_Click reads it.
        /// </summary>
        long _coSeqUsuario;
        public long CoSeqUsuario
        {
            get { return _coSeqUsuario; }
            set { _coSeqUsuario = value; }
        }

        /// <summary>
        /// The handler set up here hides the busy indicator after the command completes; on Loaded
        /// the name box gets focus.
        /// </summary>
        public UsuarioFindView()
        {
            InitializeComponent();
            ViewModel.PesquisaCmd.WorkedCompleted +=new System.ComponentModel.RunWorkerCompletedEventHandler(PesquisaCmd_WorkedCompleted);
            Loaded+=new System.Windows.RoutedEventHandler(UsuarioFindView_Loaded);
        }

        /// <summary>
        /// A tab opened with a name searches at once (see the view model), so its results are shown.
        /// </summary>
        public override void DefineTab(object parameter)
        {
            // With a parameter, the view model has already searched, so the grid is shown and the
            // pager is bound to its results.
            base.DefineTab(parameter);
            if (parameter != null)
            {
                dgUsuarios.Visibility = Visibility.Visible;
                dgGridPage.PgControl = ViewModel.PgControl;
            }
        }

        private void UsuarioFindView_Loaded(object sender, RoutedEventArgs e)
        {
            txtNome.Focus();
        }
        /// <summary>
        /// Rebinding the pager makes it pick up the total count from the finished search.
        /// </summary>
        private void PesquisaCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgGridPage.PgControl = ViewModel.PgControl;
        }

        /// <summary>
        /// ValidaCampos must run first because it copies the text boxes into the view model. The
        /// unit is read from the selector, and the page is reset so a new filter never starts on a
        /// later page.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaCampos())
            {
                ViewModel.Unidade = selUnidade.Unidade;
                busyIndicator1.IsBusy = true;
                // A new search starts on the first page.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.PesquisaCmd.Execute(null);
                dgUsuarios.Visibility = Visibility.Visible;
                // The indicator is turned off right after Execute; WorkedCompleted turns it off
                // again when the command finishes.
                busyIndicator1.IsBusy = false;
            }
        }

        public void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            CleanControls();
        }

        /// <summary>
        /// Clears the inputs, hides the grid and gives the pager a fresh, empty PaginacaoControl.
        /// The view model's Usuario keeps its old filter values until ValidaCampos rewrites them at
        /// the next search.
        /// </summary>
        public void CleanControls()
        {
            txtID.Clear();
            txtEmail.Clear();
            txtLogin.Clear();
            txtNome.Clear();
            dgUsuarios.Visibility = Visibility.Collapsed;
            selUnidade.Empresa = null;
            txtCpf.Clear();
            ViewModel.Unidade = null;
            dgGridPage.PgControl = new PaginacaoControl();
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag is passed as text, not parsed, and ends up as the edit tab's TransferObject.
            String login = ((Button)sender).Tag.ToString();
            ViewModel.EditarCmd.Execute(login);
        }

        /// <summary>
        /// Reruns the stored filter for another page without calling ValidaCampos, so edits made to
        /// the fields since the last search do not apply.
        /// </summary>
        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            // Pesquisar reads the page to fetch from PgControl.
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.PesquisaCmd.Execute(null);
        }

        private void Complete_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag holds CO_SEQ_USUARIO, set when the checkbox was built. Only Checked is
            // handled, so unchecking publishes nothing.
            long coSeqUsuario = long.Parse(((CheckBox)sender).Tag.ToString());
            ViewModel.UsuarioSelecionadoCmd.Execute(coSeqUsuario);
        }

        /// <summary>
        /// Returns true when every field is valid. A non-numeric ID stops at once with its own
        /// message. CPF or CNPJ errors are collected and shown together, but name, email, login and
        /// CPF are still copied into Usuario before false is returned.
        /// </summary>
        public Boolean ValidaCampos()
        {

            string mensagemErro = string.Empty;

            string valor;
            long coUsuario = 0;

            valor = txtID.Text;

            // For example "123" becomes the ID filter, while "12a" fails TryParse and returns
            // false before the other fields are copied.
            if (valor.Length > 0)
            {
                if (!Int64.TryParse(valor, out coUsuario))
                {
                    mensagemErro += "Número do ID do usuário inválido. Só é permitido números.\n";
                    Microsoft.Windows.Controls.MessageBox.Show(mensagemErro, "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                ViewModel.CoUsuario = valor;
            }
            else
            {
                ViewModel.CoUsuario = string.Empty;
            }

            // Removing the mask placeholder "_" shows whether anything was typed into the masked
            // box.
            if (!string.IsNullOrEmpty(txtCpf.Text.Replace("_","")))
            {
                // Exactly 14 characters after cleaning is checked as a CNPJ; any other length is
                // checked as a CPF.
                if (LimparCampos.Limpar(txtCpf.Text).Length == 14)
                {
                    if (DigitoVerificador.ValidaCnpj(LimparCampos.Limpar(txtCpf.Text)) == false)
                    {
                        mensagemErro += "CNPJ inválido \n";
                    }

                    // The masked text is stored as typed; Pesquisar cleans it before the query.
                    ViewModel.Usuario.NU_CPF = txtCpf.Text;
                }
                else
                {
                    if (DigitoVerificador.ValidarCpf(LimparCampos.Limpar(txtCpf.Text)) == false)
                    {
                        mensagemErro += "CPF inválido \n";
                        ViewModel.Usuario.NU_CPF = txtCpf.Text;
                    }

                    ViewModel.Usuario.NU_CPF = txtCpf.Text;
                }
            }
            else
            {
                ViewModel.Usuario.NU_CPF = string.Empty;
            }

            // A null or empty box is stored as an empty string, never null.
            ViewModel.Usuario.DS_NOME = !string.IsNullOrEmpty(txtNome.Text) ? txtNome.Text : string.Empty;
            ViewModel.Usuario.DS_EMAIL = !string.IsNullOrEmpty(txtEmail.Text) ? txtEmail.Text : string.Empty;
            ViewModel.Usuario.DS_LOGIN = !string.IsNullOrEmpty(txtLogin.Text) ? txtLogin.Text : string.Empty;

            if (!String.IsNullOrEmpty(mensagemErro))
            {
                Microsoft.Windows.Controls.MessageBox.Show(mensagemErro, "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        private void dgUsuarios_LoadedCellPresenter(object sender, C1.WPF.DataGrid.DataGridCellEventArgs e)
        {
            // Only the first column is handled. Add-to-profile mode puts an unchecked checkbox
            // tagged with the user key in it; otherwise the cell is emptied. Cells with no data
            // item are left as they are.
            if (e.Cell.Column.Index == 0)
            {
                TB_USUARIO usuario = (TB_USUARIO)e.Cell.Row.DataItem;
                if (usuario != null)
                {
                    if (IsAddingUserToProfile == true)
                    {
                        CheckBox checkBox = new CheckBox();
                        checkBox.IsChecked = false;
                        checkBox.Margin = new System.Windows.Thickness(2, 4, 0, 0);
                        checkBox.Tag = usuario.CO_SEQ_USUARIO;
                        checkBox.Checked+=new RoutedEventHandler(Complete_Checked);

                        ((ContentControl)e.Cell.Presenter).Content = checkBox;
                    }
                    else
                    {
                        (e.Cell.Presenter as ContentControl).Content = null;
                    }
                }
            }
        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // The key is only stored here; printing happens in btnGerarEtiqueta_Click after a
            // quantity is entered in the child window.
            CoSeqUsuario = long.Parse(((Button)sender).Tag.ToString());
            childQuantidade.Show();

        }

        /// <summary>
        /// The label text is "US", the key padded to nine digits, a dash and the key's check digit;
        /// for key 1234 it is "US000001234-" followed by CapturarDigito(1234). A non-numeric
        /// quantity shows a message and prints nothing.
        /// </summary>
        private void btnGerarEtiqueta_Click(object sender, RoutedEventArgs e)
        {
            int qtde = 0;

            if (int.TryParse(txtQtde.Text, out qtde))
            {
                int digito = DigitoVerificador.CapturarDigito((int)CoSeqUsuario);
                Impressao.ImprimirEtiquetaFila(string.Format("US{0}-{1}", CoSeqUsuario.ToString().PadLeft(9, '0'), digito), qtde);
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Informe a quatidade a ser impressa.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Runs after both branches, so the quantity window always closes empty.
            txtQtde.Text = string.Empty;
            childQuantidade.Close();
        }
    }
}
