/*
 * Code-behind for the main window. It builds the themed chrome and wires the view model's commands
 * to methods that open tabs, show or close the two child windows and raise tray balloon
 * notifications. It also handles the header buttons, quick search, language switching and a
 * machine-settings dialog. The view model arrives through the MEF-imported ViewModel property,
 * which is the DataContext, and Shell_Loaded hands it the commands made in the constructor, so
 * composition must happen before the window loads. Maximizing is emulated: Maximizar and Restaurar
 * swap the window bounds with saved restore values while WindowState stays Normal.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel.Configuration;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using C1.WPF;
using C1.WPF.Docking;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.COM;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Model.Tipificador.Views;
using WelvoZo.Corporativo.Module.Configuracao.Info;
using WelvoZo.Corporativo.Module.Protocolo;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.Module.Protocolo.Views.EsteiraRFID;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient;
using WelvoZo.Corporativo.ServiceClient.PerformanceService;
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using Application = System.Windows.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using WindowStartupLocation = System.Windows.WindowStartupLocation;
using WindowState = System.Windows.WindowState;

namespace WelvoZo.Corporativo.WPF {
	/// <summary>
	/// Interaction logic for Shell.xaml
	/// </summary>
	[Export]
	public partial class Shell : Window {
		#region Constantes

		/// <summary>
		/// Base pack URI for images in this assembly's Resources folder; themed images sit in a
		/// subfolder named after Theme.
		/// </summary>
		private const string URIRESOURCES = "pack://application:,,,/WelvoZo.Corporativo.WPF;component/Resources/";
		/// <summary>
		/// System codes compared with the "CLAuthentication.Sistema" setting; they decide the theme
		/// rule and what quick search looks up.
		/// </summary>
		private const int CO_SISTEMA_PROTOCOLO = 69;
		private const int CO_SISTEMA_SECURITY = 36;

		#endregion

		#region instancia para trabalhar notify icon

		/// <summary>
		/// Tray icon created with the window; Shell_Loaded makes it visible and Shell_Closing
		/// disposes it.
		/// </summary>
		private System.Windows.Forms.NotifyIcon _notifyIcon = new System.Windows.Forms.NotifyIcon();
		public System.Windows.Forms.NotifyIcon NotifyIcon {
			get {
				return _notifyIcon;
			}
		}

		#endregion

		/// <summary>
		/// Child windows stacked over the shell; list order sets their first z-index and the order
		/// in which Open scans them.
		/// </summary>
		private List<ChildWindow> _childs = new List<ChildWindow>();

		#region tema da aplicação

		public string Theme {
			get {
				// Only the protocol system may use the configured Theme; any other system, or an
				// empty setting, falls back to "Welvozo". A missing "CLAuthentication.Sistema"
				// key throws here.
				if (ConfigurationManager.AppSettings["CLAuthentication.Sistema"].Equals(CO_SISTEMA_PROTOCOLO.ToString()))
				{
					if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["Theme"]))
					{
						return "Welvozo";
					}
					else
					{
						return ConfigurationManager.AppSettings["Theme"];
					}
				}
				else
				{
					return "Welvozo";
				}
			}
		}

		#region pesquisa rápida

		public double PesquisaRapidaLeft {
			get {
				if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["PesquisaRapidaLeft"]))
				{
					return 250;
				}
				else
				{
					return Convert.ToDouble(ConfigurationManager.AppSettings["PesquisaRapidaLeft"]);
				}
			}
		}
		/// <summary>
		/// Vertical offset of the quick-search box, 20 by default, parsed the same way as
		/// PesquisaRapidaLeft.
		/// </summary>
		public double PesquisaRapidaTop {
			get {
				if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["PesquisaRapidaTop"]))
				{
					return 20;
				}
				else
				{
					return Convert.ToDouble(ConfigurationManager.AppSettings["PesquisaRapidaTop"]);
				}
			}
		}


		#endregion

		#endregion

		#region ICommand

		/// <summary>
		/// Commands built in the constructor and handed to the view model in Shell_Loaded; each
		/// forwards its parameter to a private method of this window.
		/// </summary>
		private ICommand _cmdOpen;
		private ICommand _cmdClose;
		private ICommand _cmdCloseWindows;
		private ICommand _cmdOpenTab;
		private ICommand _cmdModificarTab;

		private ICommand _notificationCMD;

		#endregion

		#region construtor
		public Shell() {
			InitializeComponent();

			// The search icon sits 370 to the right of the box and 5 below it; with the defaults
			// the box is at (250, 20) and the icon at (620, 25).
			txtPesquisadoDoctoGeral.Margin = new Thickness(this.PesquisaRapidaLeft, this.PesquisaRapidaTop, 0, 0);
			imgBuscaDoctoGeral.Margin = new Thickness(this.PesquisaRapidaLeft + 370, this.PesquisaRapidaTop + 5, 0, 0);

			// The favicon is read from the pack resource through its stream, and the stream is
			// disposed after the icon is built.
			using (System.IO.Stream iconStream = Application.GetResourceStream(new Uri(URIRESOURCES + "favicon.ico")).Stream)
				_notifyIcon.Icon = new System.Drawing.Icon(iconStream);

			_notifyIcon.MouseDoubleClick += _notifyIcon_MouseDoubleClick;

			this._cmdOpen = new DelegateCommand<object>(this.Open);
			this._cmdClose = new DelegateCommand<object>(this.Close);
			this._cmdCloseWindows = new DelegateCommand<object>(this.CloseALL);
			this._cmdOpenTab = new DelegateCommand<object>(this.OpenTab);
			this._cmdModificarTab = new DelegateCommand<object>(this.ModificarTab);
			this._notificationCMD = new DelegateCommand<object>(this.Notification);
			// Header images load from the theme subfolder, so every Theme value needs
			// headerTab.png, headerLogo.png and topBackground.png there.
			imgTitleTab.Source = new BitmapImage(new Uri(URIRESOURCES + this.Theme + "/headerTab.png"));

			imgHeaderLogo.Source = new BitmapImage(new Uri(URIRESOURCES + this.Theme + "/headerLogo.png"));

			// Tiles of absolute size 1 by 37, aligned to the bottom and not stretched, repeat the
			// strip across the title bar.
			ImageBrush topBackGround = new ImageBrush(new BitmapImage(new Uri(URIRESOURCES + this.Theme + "/topBackground.png"))) {
				AlignmentY = AlignmentY.Bottom,
				Stretch = Stretch.None,
				TileMode = TileMode.Tile,
				Viewport = new Rect(new System.Windows.Point(0, 0), new System.Windows.Point(1.0, 37)),
				ViewportUnits = BrushMappingMode.Absolute
			};

			grdTitleTop.Background = topBackGround;

			//declaração dos childWindows para ficarem em cima da shell
			_childs.Add(this.extConsultaDoc);
			_childs.Add(this.extTipoDocumento);
			// The first child gets z-index 10 and the next 9, so extConsultaDoc starts above
			// extTipoDocumento.
			int zindex = 10;
			foreach (var child in _childs)
			{
				child.SetValue(Canvas.ZIndexProperty, zindex);
				zindex--;
			}

			// Index 0 is the entry that lstwithimg_SelectionChanged maps to pt-BR.
			lstwithimg.SelectedIndex = 0;

			txtPesquisadoDoctoGeral.Focus();

		}


		#endregion

		#region inicializar a aplicação

		private void Shell_Closing(object sender, CancelEventArgs e) {
			_notifyIcon.Dispose();
		}

		private void Shell_Loaded(object sender, RoutedEventArgs e) {
			// The view model gets these commands only here, so until the window has loaded they
			// are not set by this window.
			ViewModel.OpenCmd = this._cmdOpen;
			ViewModel.CloseCmd = this._cmdClose;
			ViewModel.CloseWindowsCmd = this._cmdCloseWindows;
			ViewModel.OpenTabCmd = this._cmdOpenTab;
			ViewModel.ModificarTabCmd = this._cmdModificarTab;
			ViewModel.NotificationCmd = this._notificationCMD;

			NotifyIcon.BalloonTipTitle = "Sistema Protocolo Eletrônico";
			NotifyIcon.BalloonTipText = "Sua aplicação tem um ícone na barra de ferramentas, " +
										"esse ícone serve para a aplicação interagir com você.";
			NotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			NotifyIcon.BalloonTipClicked += NotifyIcon_BalloonTipClicked;
			// Visible is set before the balloon is shown; a NotifyIcon only displays balloons
			// while visible.
			NotifyIcon.Visible = true;
			NotifyIcon.ShowBalloonTip(5000);

			// The environment warning shows when any client endpoint address, lowercased, contains
			// the development marker; once set, the flag stays true for the rest of the loop.
			var configText = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
			bool isDevelopment = false;
			for (var i = 0; i < configText.Endpoints.Count; i++)
			{
				if (!isDevelopment && configText.Endpoints[i].Address.ToString().ToLower().Contains("servicesigedev"))
				{
					isDevelopment = true;
				}
			}

			var strEnvironment = string.Empty;

			if (isDevelopment)
			{
				strEnvironment = "Atenção: Você está em ambiente {0} de ";
			}
			if (isDevelopment)
			{
				strEnvironment += " > DESENVOLVIMENTO";
			}

			if (!strEnvironment.Equals(string.Empty))
			{
				string labelStr = "";
				// labelStr becomes " * MISTO * " only when more than one '>' marker has been
				// appended; with the single development marker the count is 1, so {0} is filled
				// with an empty string.
				if (strEnvironment.Count(o => o.Equals('>')) > 1)
				{
					labelStr = " * MISTO * ";
				}
				lblTeste.Content = string.Format(strEnvironment, labelStr);
				lblTeste.Visibility = Visibility.Visible;
				// Double-clicking the environment warning lists every endpoint address and the
				// WelvozoJur TCP address.
				lblTeste.MouseDoubleClick += (object o, MouseButtonEventArgs args) => {
					DumpConfiguration();
				};
			}

			// The key handler is attached to the application's main window rather than to this
			// instance.
			Application.Current.MainWindow.KeyUp += new KeyEventHandler(Shell_KeyUp);
		}

		/// <summary>
		/// Reads the endpoints through the client section's default collection property, puts each
		/// absolute URI on its own line, adds the TCP address setting, and shows the text in a
		/// message box. It returns without a message when the section is missing.
		/// </summary>
		private void DumpConfiguration()
		{
			var configText = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
			if (configText == null) return;

			var sections = configText
			   .ElementInformation
			   .Properties[string.Empty]
			   .Value as ChannelEndpointElementCollection;

			var strEnvironment = new StringBuilder();

			foreach (ChannelEndpointElement section in sections)
			{
				strEnvironment.AppendFormat("{0}\n", section.Address.AbsoluteUri);
			}

			strEnvironment.AppendFormat("--> WelvozoJUR TCP: {0}\n", ConfigurationManager.AppSettings["WelvozoJurAddress"]);

			MessageBox.Show(strEnvironment.ToString(), "Configuração", MessageBoxButton.OK, MessageBoxImage.Information);
		}

		/// <summary>
		/// On Ctrl+C, copies the pending value in
		/// Application.Current.Properties["ValorAreaTransferencia"] to the clipboard and then
		/// clears that value. Within one second of the last copy, any key-up puts LastCopy back on
		/// the clipboard instead. Every call ends by storing the current clipboard text in
		/// LastCopy.
		/// </summary>
		void Shell_KeyUp(object sender, KeyEventArgs e)
		{
			var now = DateTime.Now;
			if((now - TimeLastCopy).TotalSeconds > 1)
			{
				// Both halves test for Ctrl+C; the first allows other modifiers alongside Control,
				// and the second requires Control alone.
				if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
					Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.C)
				{
					if (Application.Current.Properties["ValorAreaTransferencia"] != "" && Application.Current.Properties["ValorAreaTransferencia"] != null)
					{
						Clipboard.SetText(Application.Current.Properties["ValorAreaTransferencia"].ToString());
					}
					else if (Application.Current.Properties["ValorAreaTransferencia"] == "")
					{
						Clipboard.SetText("");
					}
					Application.Current.Properties["ValorAreaTransferencia"] = null;
					TimeLastCopy = now;
				}
				else if(e.Key == Key.LeftCtrl)
				{
					// A left Ctrl released on its own opens a one-second window in which a later C
					// key-up counts as a copy.
					LeftCtrlPressed = true;
					TimeLeftCtrlPressed = now;
				}
				else if(e.Key == Key.C && LeftCtrlPressed)
				{
					// For example, LeftCtrl released at t and C released at t+0.4 s copies; at
					// t+1.2 s nothing happens and LeftCtrlPressed stays true.
					if ((now - TimeLeftCtrlPressed).TotalSeconds < 1)
					{
						if (Application.Current.Properties["ValorAreaTransferencia"] != "" && Application.Current.Properties["ValorAreaTransferencia"] != null)
						{
							Clipboard.SetText(Application.Current.Properties["ValorAreaTransferencia"].ToString());
						}
						else if (Application.Current.Properties["ValorAreaTransferencia"] == "")
						{
							Clipboard.SetText("");
						}
						Application.Current.Properties["ValorAreaTransferencia"] = null;
						LeftCtrlPressed = false;
						TimeLastCopy = now;
					}
				}
			}
			else
			{
				// Inside the one-second window the previous text is put back, so the value just
				// copied stays on the clipboard.
				Clipboard.SetText(LastCopy);
			}
			LastCopy = Clipboard.GetText();
		}

		/// <summary>
		/// Takes either a plain string, shown under the default title, or a NotificaoEventArgs
		/// carrying its own title and message; any other type fails the cast.
		/// </summary>
		private void Notification(Object notificacao) {
			string mensagem;
			string titulo = "Sistema Protocolo Eletrônico";
			if (notificacao is string)
				mensagem = notificacao.ToString();
			else {
				titulo = ((NotificaoEventArgs)notificacao).Titulo;
				mensagem = ((NotificaoEventArgs)notificacao).Mensagem;
			}

			
			// The balloon update is queued on the window's dispatcher, so it can be started from a
			// thread other than the UI thread.
			this.Dispatcher.BeginInvoke(new Action(()=>{
				this.NotifyIcon.BalloonTipTitle = titulo;
				this.NotifyIcon.BalloonTipText = mensagem;
				// The BalloonTipClicked subscription is replaced, so a click runs
				// RestoreApplication once.
				this.NotifyIcon.BalloonTipClicked -= new EventHandler(NotifyIcon_BalloonTipClicked);
				this.NotifyIcon.BalloonTipClicked += new EventHandler(NotifyIcon_BalloonTipClicked);
				this.NotifyIcon.ShowBalloonTip(5000);
				this.NotifyIcon.Visible = true;
			}));
		}

		#endregion

		#region abrir e fechar abas

		/// <summary>
		/// Wraps a CLTabItem in a dock tab, using HeaderContent as the header when set and Title
		/// otherwise, then selects the new tab, which is last.
		/// </summary>
		private void OpenTab(object parameter) {
			CLTabItem tabItem = (CLTabItem)parameter;

			C1DockTabItem tabItemD1 = new C1DockTabItem() { 
				ToolTip = tabItem.Tooltip,
				Header = tabItem.HeaderContent == null ? (object)tabItem.Title : tabItem.HeaderContent,
				Content = tabItem.Content
			};
			dckTabControlTop.Items.Add(tabItemD1);
			dckTabControlTop.SelectedIndex = dckTabControlTop.Items.Count - 1;
		}

		private void ModificarTab(object parameter) {
			TabEventArgs e = (TabEventArgs)parameter;

			// Renames the currently selected tab, not one named in the arguments; with no
			// selection the index is -1 and the indexer throws.
			var tab = (C1DockTabItem)dckTabControlTop.Items[dckTabControlTop.SelectedIndex];
			tab.Header = e.Header;
		}

		#endregion



		private void RestoreApplication() {
		}

		#region metodos de eventos handle

		private void _notifyIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {

			RestoreApplication();
		}

		[Import]
		[SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Needs to be a property to be composed by MEF")]

		private ShellViewModel ViewModel {
			// MEF sets this property, which stores the view model as the DataContext; the getter
			// returns null if DataContext holds any other type.
			get { return this.DataContext as ShellViewModel; }
			set { this.DataContext = value; }
		}

		private void Window_Closing(object sender, CancelEventArgs e) {
		}

		
		/// <summary>
		/// Minimizing hides the window and leaves the tray icon. A system maximize is redirected to
		/// Maximizar, which puts WindowState back to Normal with working-area bounds.
		/// </summary>
		private void Window_StateChanged(object sender, EventArgs e) {
			if (WindowState == WindowState.Minimized)
			{
				Hide();
			}
			else
			{
				Show();
			}

			if (!Maximized && WindowState == WindowState.Maximized)
			{
				Maximizar();
			}
		}

		private void NotifyIcon_BalloonTipClicked(object sender, EventArgs e) {
			RestoreApplication();
		}

		/// <summary>
		/// Publishes the text of the first added item as the report name, except while the window
		/// is minimized.
		/// </summary>
		private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (WindowState != WindowState.Minimized)
			{

				ViewModel.eventAggregator.GetEvent<RelatorioEvent>().Publish(
					new RelatorioEventArgs() { NomeRelatorio = e.AddedItems[0].ToString() });
			}
		}

		private void imgClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			base.Close();
		}

		private void imgMaximize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			Maximizar();
		}

		private void imgRestore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			Restaurar();
		}

		private void imgMinimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			Minimizar();
		}

		private void imgInfo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			new AboutBox().ShowDialog();
		}

		private void imgDesenvolvidoPor_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			System.Diagnostics.Process.Start("http://www.welvozo.example");
		}

		private void imgHelp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			MessageBox.Show("Breve disponível", "Ajuda", MessageBoxButton.OK, MessageBoxImage.Information);
		}

		private void imgUser_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// Opens user editing for the logged-in user's login.
			ViewModel.EditarUsuarioCmd.Execute(UsuarioWPF.GetUser().Login);
		}

		private void imgPrint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			Impressao.AbrirSelecionarImpressora();
		}

		private void Window_SizeChanged(object sender, SizeChangedEventArgs e) {
			// The content fills the main grid below the title and logo; for example, main 800,
			// title 27 and logo 64 give 709.
			grdContent.Height = grdMain.ActualHeight - (grdTitle.ActualHeight + imgHeaderLogo.ActualHeight);
		}

		#endregion

		#region metodos privados

		private void Minimizar() {
			WindowState = WindowState.Minimized;
		}

		/// <summary>
		/// Saves the current bounds for Restaurar, then sizes the window to the primary screen's
		/// working area at (0, 0) with WindowState Normal and resizing off. Setting Maximized keeps
		/// Window_StateChanged from calling this again.
		/// </summary>
		private void Maximizar() {
			Maximized = true;
			WidthRestore = Width;
			HeightRestore = Height;
			TopRestore = Top;
			LeftRestore = Left;

			Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			Left = 0;
			Top = 0;
			WindowState = WindowState.Normal;

			ResizeMode = ResizeMode.NoResize;

			imgRestore.Visibility = Visibility.Visible;
			imgMaximize.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Puts back the bounds saved by the last Maximizar call and turns resizing with grip back
		/// on.
		/// </summary>
		private void Restaurar() {

			Maximized = false;

			Width = WidthRestore;
			Height = HeightRestore;
			Top = TopRestore;
			Left = LeftRestore;
			WindowState = WindowState.Normal;

			ResizeMode = ResizeMode.CanResizeWithGrip;

			imgRestore.Visibility = Visibility.Hidden;
			imgMaximize.Visibility = Visibility.Visible;
		}

		#endregion

		#region propriedades

		/// <summary>
		/// Restore bounds and flags shared by Maximizar, Restaurar and Shell_KeyUp; PCSettings
		/// holds the text ShowPCSettings builds for btnExportar_Click.
		/// </summary>
		public bool Maximized { get; set; }
		public double TopRestore { get; set; }
		public double LeftRestore { get; set; }
		public double WidthRestore { get; set; }
		public double HeightRestore { get; set; }
		public bool LeftCtrlPressed { get; set; }
		public string LastCopy { get; set; }
		public DateTime TimeLastCopy { get; set; }
		public string PCSettings { get; set; }
		public DateTime TimeLeftCtrlPressed { get; set; }

		#endregion

		private void imgBalanca_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			SerialComPort.AbrirPorta(true);
		}

		#region Pesquisa Rápida

		/// <summary>
		/// Empty text does nothing, and text under 5 characters only warns. For the protocol
		/// system, if the first two characters, upper-cased, match a DS_LETRA_ETIQ in
		/// ViewModel.ListTipoGrupo, the text is first checked as a grouper, and the search stops
		/// when none is found; otherwise the document search runs directly. The security system
		/// searches users, and other system codes do nothing.
		/// </summary>
		private void imgBuscaDoctoGeral_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (!String.IsNullOrEmpty(this.txtPesquisadoDoctoGeral.Text))
			{
				ViewModel.AgrupadorPesquisado = null;
				if (txtPesquisadoDoctoGeral.Text.Length < 5)
				{
					Microsoft.Windows.Controls.MessageBox.Show("São necessários no mínimo 5 caracteres para realização da pesquisa!"
															  , "Pesquisa Rápida", MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}

				// Throws when the setting is missing or is not an integer.
				int sistema = int.Parse(ConfigurationManager.AppSettings["CLAuthentication.Sistema"]);

				if(sistema == CO_SISTEMA_PROTOCOLO) {
					// The 5-character minimum keeps Substring(0, 2) in range.
					if (ViewModel.ListTipoGrupo.Any(p => p.DS_LETRA_ETIQ.Equals(
						txtPesquisadoDoctoGeral.Text.Substring(0, 2).ToUpper())))
					{
						if (!ViewModel.VerificaOcorrenciaAgrupador(txtPesquisadoDoctoGeral.Text))
						{
							Microsoft.Windows.Controls.MessageBox.Show("Não foram encontrados registros.",
								"Pesquisa Rápida", MessageBoxButton.OK, MessageBoxImage.Warning);
							return;
						}
					}
					ViewModel.PesquisarDoctoGeralCmd.Execute(this.txtPesquisadoDoctoGeral.Text);

				} else if(sistema == CO_SISTEMA_SECURITY)
				{
					ViewModel.PesquisarUsuarioCmd.Execute(this.txtPesquisadoDoctoGeral.Text);
				}

			}
		}

		private void txtPesquisadoDoctoGeral_KeyDown(object sender, KeyEventArgs e) {
			if (e.Key == Key.Return)
			{
				e.Handled = true;
				// The search handler does not read its arguments, so null is passed for both.
				imgBuscaDoctoGeral_MouseLeftButtonDown(null, null);
			}
			else
			{
				return;
			}
		}
		#endregion

		#region Execução da troca de linguagem

		/// <summary>
		/// Indexes 0 to 3 map to pt-BR, en-US, es-ES and fr-FR; any other index leaves the culture
		/// unchanged.
		/// </summary>
		private void lstwithimg_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (lstwithimg.SelectedIndex == 0)
			{
				WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture = new CultureInfo("pt-BR");
			}
			else if (lstwithimg.SelectedIndex == 1)
			{
				WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture = new CultureInfo("en-US");
			}
			else if (lstwithimg.SelectedIndex == 2)
			{
				WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture = new CultureInfo("es-ES");
			}
			else if (lstwithimg.SelectedIndex == 3)
			{
				WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture = new CultureInfo("fr-FR");
			}
		}
		#endregion

		#region expandir toolbar e titulo

		/// <summary>
		/// Toggles between two headers. Expanded shows the buttons, logo and quick search, with
		/// content starting below the title and logo. Collapsed shows only the menu bar image, with
		/// content starting at 27. lblTeste moves between 72 and 6 from the top.
		/// </summary>
		private void imgExpander_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (ccBotoes.Visibility == Visibility.Collapsed)
			{
				imgExpander.ToolTip = "Minimizar cabeçalho";
				imgExpander.Source = new BitmapImage(new Uri(URIRESOURCES + "expanderUP.png"));
				imgHeaderBarraMenu.Visibility = Visibility.Hidden;
				Canvas.SetTop(ccExpander, 64);
				ccBotoes.Visibility = Visibility.Visible;
				imgHeaderLogo.Visibility = Visibility.Visible;
				txtPesquisadoDoctoGeral.Visibility = Visibility.Visible;
				imgBuscaDoctoGeral.Visibility = Visibility.Visible;
				Canvas.SetTop(grdContent, grdTitle.ActualHeight + imgHeaderLogo.ActualHeight);
				Canvas.SetTop(ccMenuRegion, 68);
				grdContent.Height = grdMain.ActualHeight - (grdTitle.ActualHeight + imgHeaderLogo.ActualHeight);
				Canvas.SetTop(lblTeste, 72);
				Canvas.SetRight(lblTeste, 5);
			}
			else
			{
				imgExpander.ToolTip = "Maximizar cabeçalho";
				imgExpander.Source = new BitmapImage(new Uri(URIRESOURCES + "expanderDown.png"));
				imgHeaderBarraMenu.Visibility = Visibility.Visible;
				Canvas.SetTop(ccExpander, -2);
				ccBotoes.Visibility = Visibility.Collapsed;
				imgHeaderLogo.Visibility = Visibility.Collapsed;
				txtPesquisadoDoctoGeral.Visibility = Visibility.Collapsed;
				imgBuscaDoctoGeral.Visibility = Visibility.Collapsed;
				Canvas.SetTop(grdContent, 27);
				Canvas.SetTop(ccMenuRegion, 0);
				grdContent.Height = grdMain.ActualHeight - 27;
				Canvas.SetTop(lblTeste, 6);
				Canvas.SetRight(lblTeste, 5);
			}
		}

		#endregion

		#region navegação entre telas

		public void OnTipoDocumentoSelected(ProdutoTipoDocumentoEventArgs e)
		{
			extTipoDocumento.Close();
		}

		/// <summary>
		/// Both closes are queued on the dispatcher; the try covers only the queuing, not the
		/// closes when they run.
		/// </summary>
		private void CloseALL(object obj)
		{
			try
			{
				this.Dispatcher.BeginInvoke(new Action(() => {
					extTipoDocumento.Close();
					extConsultaDoc.Close();
				}));
			}
			catch{}
		}

		/// <summary>
		/// The names "tipoDocumento" and "consultardoc" pick the child window, the same names Open
		/// accepts; other names are ignored.
		/// </summary>
		private void Close(object nome) {
			this.Dispatcher.BeginInvoke(new Action(() => {

				if (nome.Equals("tipoDocumento"))
				{
					extTipoDocumento.Close();
				}
				else if (nome.Equals("consultardoc"))
				{
					extConsultaDoc.Close();
				}
			}));
		}

		private void Open(object nome) {
			ChildWindow child = null;
			// Before extTipoDocumento is shown, its view gets this window's actual width and
			// height.
			if (nome.Equals("tipoDocumento"))
			{
				
				child = extTipoDocumento;
				tipoDocView.WidthAll = this.ActualWidth;
				tipoDocView.HeigthAll = this.ActualHeight;
			}
			else if (nome.Equals("consultardoc"))
			{
				child = extConsultaDoc;
			}

			if (child != null)
			{
				//fica em primeiro lugar por padrão sempre
				child.SetValue(Canvas.ZIndexProperty, 50);
				child.Show();

				child.SetValue(Canvas.ZIndexProperty, 50);//faz ficar em primeiro na lista (em cima de todos)

				//analiza o z-index de todos os windows abertos
				int indexChild = 120;
				var childsAsClose = new List<ChildWindow>();
				// The scan stops at the first other open child. That child is closed, given
				// z-index 120 and kept in childsAsClose, then shown again below, after which the
				// requested child is shown once more with z-index 50.
				foreach (var childA in _childs)
				{
					if ((childA as ChildWindow).WindowState == Microsoft.Windows.Controls.WindowState.Open && childA != child)
					{
						childA.SetValue(Canvas.ZIndexProperty, indexChild);//faz ficar em primeiro na lista (em cima de todos)
						childA.Close();
						childA.SetValue(Canvas.ZIndexProperty, indexChild);//faz ficar em primeiro na lista (em cima de todos)
						childsAsClose.Add(childA);
						indexChild--;
						break;
					}
				}
				//tira do closed os que abrirão
				foreach (var childA in childsAsClose)
				{
					childA.Show();
				}

				//coloca o que a função chamou na frente
				child.SetValue(Canvas.ZIndexProperty, 50);//faz ficar em primeiro na lista (em cima de todos)
				child.Show();
				child.SetValue(Canvas.ZIndexProperty, 50);//faz ficar em primeiro na lista (em cima de todos)

				// extTipoDocumento's view reloads each time it is opened through Open.
				if (child == extTipoDocumento)
					tipoDocView.Atualizar();

			}

		}

		#endregion

		private void dckTabControlTop_TabItemClosing(object sender, CancelSourceEventArgs e)
		{
			// The tab's content is identified by its type's full name; the matching view model's
			// Guid tells subscribers which tab closed. Unknown content gets a fresh Guid, so no
			// subscriber keyed by an existing Guid will match.
			string conteudo = ((ContentControl)e.Source).Content.GetType().FullName;

			Guid guid;
			if(conteudo.Equals(typeof(TipificarDocumentosView).FullName))
			{
				guid = (((ContentControl)e.Source).Content as TipificarDocumentosView).ViewModel.Guid;
			}
			else if(conteudo.Equals(typeof(DocNewView).FullName))
			{
				guid = (((ContentControl)e.Source).Content as DocNewView).ViewModel.Guid;
			}
			else if(conteudo.Equals(typeof(EsteiraRFIDView).FullName))
			{
				guid = (((ContentControl)e.Source).Content as EsteiraRFIDView).ViewModel.Guid;
			}
			else if (conteudo.Equals(typeof(TipificarDocumentosView).FullName))
			{
				guid = (((ContentControl)e.Source).Content as TipificarDocumentosView).ViewModel.Guid;
			}
			else if (conteudo.Equals(typeof(Module.Protocolo.Views.Documento.ConsultaUnificadaView).FullName))
			{
				guid = (((ContentControl)e.Source).Content as Module.Protocolo.Views.Documento.ConsultaUnificadaView).ViewModel.Guid;
			}
			else
			{
				guid = Guid.NewGuid();
			}
			// TransferObject carries the closing tab itself, so subscribers get it along with the
			// Guid.
			ViewModel.eventAggregator.GetEvent<CloseTabEvent>().Publish(new TabEventArgs() {
				GUID = guid,
				TransferObject = e.Source
			});
		}

		private void ExtNatal_Closed(object sender, EventArgs e)
		{
			this.ExtNatal.Close();
		}

		private void ExtNatal_Closing(object sender, CancelEventArgs e)
		{
			// Closing hides ExtNatal; the Closed handler above then calls Close on it.
			this.ExtNatal.Visibility = Visibility.Hidden;
		}

		private void imgConfigRede_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			ShowPCSettings();
		}

		/// <summary>
		/// Builds a tool window in code. An export button and a speed line share a 50-high top row,
		/// and the MachineInfo text scrolls in the lower row. The speed test runs before the dialog
		/// opens, so a service failure aborts the client, rethrows, and no dialog appears.
		/// </summary>
		private void ShowPCSettings()
		{
			Window w = new Window();
			w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			w.HorizontalContentAlignment = HorizontalAlignment.Center;
			w.VerticalContentAlignment = VerticalAlignment.Center;
			w.Width = 500;
			w.Height = 510;
			w.WindowStyle = WindowStyle.ToolWindow;
			w.Title = "Configurações da máquina";

			Grid gridContent = new Grid();
			//criando as linhas do grid
			RowDefinition gridRow1 = new RowDefinition() { Height = new System.Windows.GridLength(50) };
			RowDefinition gridRow2 = new RowDefinition() { Height = new System.Windows.GridLength(1, GridUnitType.Star) };
			//adicionando as coluns no grid
			ColumnDefinition gridCol = new ColumnDefinition() { Width = new GridLength(350) };
			ColumnDefinition gridCol2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };

			gridContent.RowDefinitions.Add(gridRow1);
			gridContent.RowDefinitions.Add(gridRow2);

			gridContent.ColumnDefinitions.Add(gridCol);
			gridContent.ColumnDefinitions.Add(gridCol2);

			Button btnExportar = new Button();
			btnExportar.Width = 30;
			btnExportar.HorizontalAlignment = HorizontalAlignment.Left;
			btnExportar.VerticalAlignment = VerticalAlignment.Center;
			btnExportar.HorizontalContentAlignment = HorizontalAlignment.Center;
			btnExportar.ToolTip = "Exportar para .txt";
			btnExportar.Click += new RoutedEventHandler(btnExportar_Click);

			StackPanel sp = new StackPanel();
			sp.Orientation = Orientation.Horizontal;
			Image img = new Image();

			img.Height = 17;
			img.Width = 17;
			BitmapImage logo = new BitmapImage();
			logo.BeginInit();
			logo.UriSource = new Uri("pack://application:,,,/WelvoZo.Corporativo.Infrastructure;component/Resources/export-jpeg.png");
			logo.EndInit();
			img.Source = logo;

			sp.Children.Add(img);
			btnExportar.Content = sp;

			btnExportar.SetValue(Grid.RowProperty, 0);
			btnExportar.SetValue(Grid.ColumnProperty, 0);
			btnExportar.SetValue(Grid.ColumnSpanProperty, 2);

			TextBlock tbContent = new TextBlock();
			MachineInfo mi = new MachineInfo();
			tbContent.Text = mi.GetInfo();
			// PCSettings keeps the machine text for btnExportar_Click; the speed line is put in
			// front of it further down.
			this.PCSettings = tbContent.Text;
			var scrollViewer = new C1ScrollViewer();
			scrollViewer.HorizontalAlignment = HorizontalAlignment.Center;
			scrollViewer.VerticalAlignment = VerticalAlignment.Stretch;
			scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
			tbContent.SetValue(Grid.RowProperty, 1);
			scrollViewer.SetValue(Grid.RowProperty, 1);
			scrollViewer.SetValue(Grid.ColumnSpanProperty, 2);
			tbContent.SetValue(Grid.RowProperty, 1);
			scrollViewer.Content = tbContent;

			var ServiceClient = new PerformanceServiceClient();
			
			double tempoTotalMs = 0;
			double velocidadeMedia = 0;
			// Five downloads of 1, 2, 3, 4 and 5 MB, 15 MB in all, with their times added into
			// tempoTotalMs.
			int size = 1048576;//1MB
			try
			{
				for (int i = 0; i < 5; ++i) {
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();
					ServiceClient.GetStream(size);
					tempoTotalMs += sw.ElapsedMilliseconds;
					size += 1048576;
					sw.Stop();
				}
				ServiceClient.Close();
			}
			catch
			{
				ServiceClient.Abort();
				throw;
			}
			// Average speed is the 15 MB over the total seconds; for example, 3000 ms gives 15 /
			// 3.0 = 5.00 MB/s. A total of 0 ms divides a double by zero and yields infinity.
			velocidadeMedia = 15 / (tempoTotalMs / 1000.00);
			
			TextBlock speedLabel = new TextBlock();
			// {0:f} prints two decimals with the current culture's separator.
			speedLabel.Text = String.Format(" Velocidade média de transmissão: {0:f}MB/s", velocidadeMedia);

			var sbXtra = new StringBuilder();
			sbXtra.AppendFormat("{0}\n {1}", speedLabel.Text, this.PCSettings);
			this.PCSettings = sbXtra.ToString();
			speedLabel.HorizontalAlignment = HorizontalAlignment.Center;
			speedLabel.VerticalAlignment = VerticalAlignment.Center;
			speedLabel.SetValue(Grid.ColumnSpanProperty, 2);

			gridContent.Children.Add(btnExportar);
			gridContent.Children.Add(speedLabel);
			gridContent.Children.Add(scrollViewer);
			w.Content = gridContent;
			w.ShowDialog();
		}

		/// <summary>
		/// Saves PCSettings, which ShowPCSettings fills before this button exists, to the chosen
		/// file. Any extension other than .txt is refused with a message, and nothing is written.
		/// </summary>
		private void btnExportar_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.FileName = "Configuração da Máquina";
			sfd.DefaultExt = ".txt";
			sfd.Filter = "Text files *.txt|*.txt";
			sfd.Title = "Save an Text File";

			if (sfd.ShowDialog() == true)
			{
				// The extension check ignores case, so a name ending in ".TXT" is accepted.
				if (!string.Equals(Path.GetExtension(sfd.FileName), ".txt", StringComparison.OrdinalIgnoreCase))
				{
					Microsoft.Windows.Controls.MessageBox.Show("Não foi possível exportar o arquivo porque a extensão é diferente de .txt.", "Imagem", MessageBoxButton.OK, MessageBoxImage.Stop);
					return;
				}
				else
				{
					// WriteAllText replaces any existing file of that name.
					File.WriteAllText(sfd.FileName, this.PCSettings);
				}
				Microsoft.Windows.Controls.MessageBox.Show("Configuração da máquina salva com sucesso!", "Configuração", MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}
	}
}
