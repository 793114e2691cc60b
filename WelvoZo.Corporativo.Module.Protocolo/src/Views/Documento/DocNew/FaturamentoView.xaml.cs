namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
	using WelvoZo.Corporativo.Module.Protocolo.Base;
	using System;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for FaturamentoView.xaml
	/// </summary>
	public partial class FaturamentoView : DocNewViewBase<FaturamentoViewModel>
	{
		public FaturamentoView()
		{
			this.InitializeComponent();
			this.Loaded += new RoutedEventHandler(FaturamentoView_Loaded);
			// The unit picker takes no binding: CarregarFaturamento (on a worker thread) and the
			// product rule hand it the billing unit, and an invoice number locks it.
			this.ViewModel.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName == "UnidadeFaturamento" || e.PropertyName == "HabilitaUnidade")
					this.Dispatcher.BeginInvoke(new Action(() =>
					{
						unidadeFaturamento.Unidade = ViewModel.UnidadeFaturamento;
						unidadeFaturamento.EmpresaReadOnly = unidadeFaturamento.UnidadeReadOnly = !ViewModel.HabilitaUnidade;
					}));
			};
		}

		private void FaturamentoView_Loaded(object sender, RoutedEventArgs e)
		{
			// The product rule can be applied only while the document is in edit mode and has no
			// invoice number yet; this is evaluated once on load, so later changes to either value
			// do not re-enable or disable the item.
			btnAplicarRegraProduto.IsEnabled = ViewModel.VisibilidadeCampos == Visibility.Visible
					&& ViewModel.NumeroFatura.Equals(string.Empty);
		}

		private void btnRegraProduto_Click(object sender, RoutedEventArgs e)
		{
			ViewModel.AplicarRegraProdutoCmd.Execute(null);
		}
	}
}
