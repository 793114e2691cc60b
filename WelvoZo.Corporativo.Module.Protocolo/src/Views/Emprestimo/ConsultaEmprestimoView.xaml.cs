/*
 * Code-behind for a loan search screen that forwards button clicks and grid page changes to
 * view-model commands and shows a busy indicator while those commands run in the background. The
 * indicator is switched on before each search or export and switched off by the command's
 * completion handler. Before a search, the type combo's text and the unit selector's choice are
 * copied into the view model and the filters are checked by ValidaCampos. ValidaCampos can infer
 * the item type from the code's two-letter prefix, and CapturarNumItem stores the parsed item
 * number in the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls.Events;
using Microsoft.Windows.Controls;
using System.ComponentModel;
using C1.WPF;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.POCO.Enums;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConsultaEmprestimoView : CLViewBase<ConsultaEmprestimoViewModel>
    {
        public ConsultaEmprestimoView()
        {
            InitializeComponent();

            // Gives the view model a fresh BackgroundWorker before the command completion events
            // are subscribed below.
            this.InicializarThread();

            // Both completion handlers clear the busy indicator; the search handler also passes
            // the new paging state to the grid.
            this.ViewModel.PesquisarEmprestimosCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarEmprestimosCmd_WorkedCompleted);
            this.ViewModel.ExportarExcelCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(ExportarExcelCmd_WorkedCompleted);

            // Fills the type combo so that index 0 is a blank entry; ValidaCampos and
            // btnLimpar_Click rely on that position meaning no type.
            carregarTipos();
        }

        void ExportarExcelCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
        }

        private void PesquisarEmprestimosCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            // Rebinding after every search keeps the grid's page navigation in step with the
            // latest result set.
            dgPageGrid.PgControl = this.ViewModel.PgControl;
        }

        private void PesquisarEscaninhoCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgPageGrid.PgControl = this.ViewModel.PgControl;
        }

        private void InicializarThread()
        {
            this.ViewModel.Thread = new BackgroundWorker();
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {

            // Index 0 is the blank type entry; the unit selector is reset directly because it is
            // not bound, and then the view model clears its own fields.
            cboTipoGrupo.SelectedIndex = 0;
            unidadeRequisitante.Limpar();
            this.ViewModel.LimparCamposCmd.Execute(null);
        }

        void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            // Only the page number changes; the filters from the last search stay in the view
            // model and are reused.
            this.ViewModel.PgControl.PaginaAtual = args.NuPagina;
            this.ViewModel.PesquisarEmprestimosCmd.Execute(null);
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.TipoGrupoSelecionado = cboTipoGrupo.Text;
            // The unit selector is not bindable; its choice is handed over here.
            this.ViewModel.UnidadeRequisitante = unidadeRequisitante.Unidade;
            if (ValidaCampos())
            {
                busyIndicator1.IsBusy = true;
                // A new search always restarts at the first page.
                this.ViewModel.PgControl.PaginaAtual = 1;
                this.ViewModel.PesquisarEmprestimosCmd.Execute(null);
            }
        }

        private void btnExportarExcel_Click(object sender, RoutedEventArgs e)
        {
            busyIndicator1.IsBusy = true;
            this.ViewModel.ExportarExcelCmd.Execute(null);
        }

        private bool ValidaCampos()
        {

            // The type is inferred only when the code is longer than two characters after trimming
            // and no type is chosen (blank entry or no selection). Example: " dc123 " becomes
            // "DC123", prefix "DC", so DOCUMENTO is selected; an unknown prefix such as "XY"
            // selects SISDOC.
            if (this.ViewModel.CodigoGrupoSelecionado != null && this.ViewModel.CodigoGrupoSelecionado.Trim().Length > 2 && (cboTipoGrupo.SelectedIndex == 0 || cboTipoGrupo.SelectedIndex == -1))
            {
                this.ViewModel.CodigoGrupoSelecionado = this.ViewModel.CodigoGrupoSelecionado.Trim().ToUpper();

                switch (this.ViewModel.CodigoGrupoSelecionado.Substring(0, 2))
                {
                    case "DC":
                        cboTipoGrupo.SelectedValue = "DOCUMENTO";
                        break;
                    case "PC":
                        cboTipoGrupo.SelectedValue = "PACOTE";
                        break;
                    case "CX":
                        cboTipoGrupo.SelectedValue = "CAIXA";
                        break;
                    case "CA":
                        cboTipoGrupo.SelectedValue = "CAIXA ADMINISTRATIVA";
                        break;
                    case "PA":
                        cboTipoGrupo.SelectedValue = "PASTA";
                        break;
                    default:
                        cboTipoGrupo.SelectedValue = "SISDOC";
                        break;
                }
                // Read again because the selection above changed the combo's text.
                this.ViewModel.TipoGrupoSelecionado = cboTipoGrupo.Text;
            }

            // Code and type must be given together; each of the next two checks rejects one of
            // them being given alone.
            if (string.IsNullOrEmpty(this.ViewModel.CodigoGrupoSelecionado) && cboTipoGrupo.SelectedIndex != 0)
            {
                MessageBox.Show("Informe o código do item a ser pesquisado!", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (!string.IsNullOrEmpty(this.ViewModel.CodigoGrupoSelecionado) && cboTipoGrupo.SelectedIndex == 0)
            {
                MessageBox.Show("Informe o tipo de item a ser pesquisado!", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // CapturarNumItem also stores the parsed number in CodigoGrupoSelecionadoLimpo as a
            // side effect.
            if (!string.IsNullOrEmpty(this.ViewModel.CodigoGrupoSelecionado) && string.IsNullOrEmpty(CapturarNumItem(this.ViewModel.CodigoGrupoSelecionado)))
            {
                MessageBox.Show("o Código informado é Inválido!", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Dates are required only when neither a loan number nor a code is entered; both must
            // parse, and equal dates pass.
            if (string.IsNullOrEmpty(txtNumeroEmprestimo.Text) && string.IsNullOrEmpty(txtCodigo.Text))
            {
                DateTime dtDe, dtAte;

                if (DateTime.TryParse(dtpAte.Text, out dtAte) && DateTime.TryParse(dtpDe.Text, out dtDe))
                {
                    if (dtDe > dtAte)
                    {
                        MessageBox.Show("A data inicial deve ser menor que a data final!", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Data inválida!", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            // A company chosen without a unit is rejected.
            if (unidadeRequisitante.Empresa != null && unidadeRequisitante.Unidade == null)
            {
                MessageBox.Show("Informe a unidade", "Empréstimo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Normalises a typed item code and returns its numeric part as text, or null if it is
        /// empty or does not parse. The code is upper-cased, the letter O becomes zero, the known
        /// prefixes become spaces, and everything from the first hyphen on is cut. Example:
        /// "dc12-3" becomes " 12-3", then " 12"; this parses to 12, so " 12" is returned with its
        /// leading space.
        /// </summary>
        public string CapturarNumItem(string NuItem)
        {
            if (string.IsNullOrEmpty(NuItem))
                return null;

            string numero = NuItem.ToUpper().Replace("O", "0");
            numero = numero.Replace("DC", " ").Replace("PC", " ").Replace("CX", " ").Replace("CA", " ").Replace("PA", " ");
            var hifen = numero.IndexOf('-');
            if (numero.Contains("-"))
            {
                numero = numero.Remove(hifen, numero.Length - hifen);
            }


            long nuTemp = 0;

            // long.TryParse with default styles accepts the leading space left by the prefix
            // replacement.
            if (long.TryParse(numero, out nuTemp))
            {
                this.ViewModel.CodigoGrupoSelecionadoLimpo = nuTemp;
                return numero;
            }

            return null;
        }

        private void btnDetalhesEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold the loan id as numeric text; long.Parse throws otherwise.
            this.ViewModel.ExibirDetalhesEmprestimoCmd.Execute(long.Parse(((Button)sender).Tag.ToString()));
        }

        private void cboEspecial_SelectedIndexChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // Maps the three-way choice: index 1 gives true, index 2 gives false, and any other
            // index leaves the filter null.
            if (cboEspecial.SelectedIndex == 1)
            {
                ViewModel.EspecialValue = true;
            }
            else if (cboEspecial.SelectedIndex == 2)
            {
                ViewModel.EspecialValue = false;
            }
            else
            {
                ViewModel.EspecialValue = null;
            }
        }

        private void carregarTipos()
        {
            cboTipoGrupo.Items.Add("");
            foreach (TipoItemEmprestimo itemType in Enum.GetValues(typeof(TipoItemEmprestimo)))
            {
                // Enum names are shown with spaces instead of underscores, so the combo's Text is
                // the spaced form.
                cboTipoGrupo.Items.Add(itemType.ToString().Replace("_", " "));
            }
            cboTipoGrupo.SelectedIndex = 0;
        }
    }
}
