/*
 * Shows the parent (principal) document's metadata read-only and lets the user open or swap it.
 * The constructor hands the view model a command that runs CarregarDocumentoPai. The view model
 * fires it from a worker thread whenever its document changes, and this view moves the load back
 * onto the UI thread.
 */
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
	using System.ComponentModel.Composition;
	using System.Linq;
	using System.Windows.Controls;

	using Microsoft.Practices.Prism.Commands;

	using C1.WPF.PdfViewer;


	using WelvoZo.Corporativo.Module.Protocolo.Base;
	using WelvoZo.Corporativo.Module.Protocolo.Views;
	using WelvoZo.Corporativo.POCO;
	using WelvoZo.Corporativo.POCO.Pesquisa;
	using WelvoZo.Corporativo.Infrastructure;
	using WelvoZo.Corporativo.Infrastructure.Events;
	using System.Windows.Input;

	[Export(typeof(MetasDocumentoPrincipalView))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class MetasDocumentoPrincipalView : DocNewViewBase<MetasDocumentoPrincipalViewModel>
	{
		private ICommand CarregarDocumentoPrincipalCmd;

		public MetasDocumentoPrincipalView()
		{
			this.InitializeComponent();

			// The view model cannot reach metasView, so it receives this command instead; until
			// this assignment runs, document changes in the view model load nothing.
			this.CarregarDocumentoPrincipalCmd = new DelegateCommand(this.CarregarDocumentoPai);
			this.ViewModel.CarregarDocumentoPrincipalCmd = this.CarregarDocumentoPrincipalCmd;
			// The parent's metadata is only shown here, never typed.
			this.metasView.ViewModel.IsReadOnly = true;
		}

		/// <summary>
		/// Passes the first entry of the full metadata list, or null when it is empty, to the
		/// enclosing DocNewView's load command.
		/// </summary>
		private void MetasDocumentoPrincipalView_TrocarDocumentoPrincipal(object sender, DocumentSelecionadoArgs e)
		{
			((DocNewView)this.ParentView).ViewModel.CarregarDocumentosPaiCmd.Execute(this.metasView.ViewModel.MetadatasCompleto.FirstOrDefault());
		}

		internal void Limpar()
		{
			this.metasView.ViewModel.Metadatas = null;
			this.ViewModel.DocFormatado = string.Empty;
			this.ViewModel.Documento = null;
		}

		public void CarregarDocumentoPai()
		{
			// The command arrives from a BackgroundWorker thread, so all UI and view-model work is
			// queued on the dispatcher at Background priority.
			this.Dispatcher.BeginInvoke(new System.Action(() =>
				{
					this.ViewModel.CarregarInformacoesDocPrincipalCmd.Execute(null);
					this.metasView.ViewModel.IsReadOnly = true;
					this.metasView.ViewModel.CarregarDocumentoPai(this.ViewModel.Documento.TB_DOCUMENTOS_PAI);

					// The flag is only ever set here, never cleared, when a parent exists.
					if (this.ViewModel.Documento.TB_DOCUMENTOS_PAI != null)
						((DocNewView)this.ParentView).ViewModel.DocPrincipalVinculado = true;
				}), System.Windows.Threading.DispatcherPriority.Background);
		}

		private void btnEditarDocPrincipal_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			ViewModel.EditarDocPrincipalCmd.Execute(null);
		}

		private void btnTrocarDocPrincipal_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Troca de documento principal
			((DocNewView)this.ParentView).ViewModel.CarregarDocumentosPaiCmd.Execute(true);
		}
	}
}
