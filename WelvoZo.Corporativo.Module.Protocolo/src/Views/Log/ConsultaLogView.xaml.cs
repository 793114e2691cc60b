using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Log
{
    /// <summary>
    /// History search: document, envelope, user, product and document type and a period; the
    /// result is paged by the view model's PgControl.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConsultaLogView : CLViewBase<ConsultaLogViewModel>
    {
        public ConsultaLogView()
        {
            InitializeComponent();
            ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;
        }

        private void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator.IsBusy = false;
            dgPage.PgControl = ViewModel.PgControl;
        }

        /// <summary>
        /// The product and document type come from the selector; a new search starts on page 1.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.PgControl.PaginaAtual = 1;
            Pesquisar();
        }

        private void Pesquisar()
        {
            ViewModel.Produto = produtoTipoDocView.Produto;
            ViewModel.ProdutoTipoDocSelecionado = produtoTipoDocView.ProdutoTipoDocumento;
            busyIndicator.IsBusy = true;
            ViewModel.PesquisarCmd.Execute(null);
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            produtoTipoDocView.Limpar();
            ViewModel.LimparCmd.Execute(null);
            dgPage.PgControl = ViewModel.PgControl;
        }

        private void dgPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            Pesquisar();
        }
    }
}
