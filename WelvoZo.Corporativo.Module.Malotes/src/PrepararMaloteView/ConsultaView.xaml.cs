/*
 * Code-behind for the envelope search screen: it turns the filter controls into ViewModel.Malote,
 * starts PesquisarCmd with the busy indicator on, and turns the indicator off again in the
 * command's WorkedCompleted handler. Row buttons open the tramite, items, lot and audit windows
 * for the code held in the clicked button's Tag. A bulk change first rebuilds
 * ViewModel.MalotesSelecionados from the grid selection and opens extMalotes in situation or unit
 * mode. Every save then goes through extMotivoAcao, whose save handler picks the update from the
 * isSaveLote and isAlterarSituacao flags and reruns the search. User roles decide at construction
 * which filters and grid columns are visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;
using Microsoft.Practices.Prism;
using System.ComponentModel.Composition;
using System.Windows.Input;
using System.Reflection;
using System.Data;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows.Media;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Views;
using C1.WPF.Excel;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Util.Extensions;
using C1.WPF.DataGrid;
using System.Runtime.CompilerServices;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConsultaView : CLViewBase<ConsultaViewModel>
    {
        /// <summary>
        /// True when extMalotes was opened by MenuItem_Click (situation change) and false after
        /// MenuUnidade_Click (unit change); btnSalvar_Click and btnSalvarMotivoAcao_Click read it
        /// to pick the validation and the update that runs.
        /// </summary>
        bool isAlterarSituacao = false;
        /// <summary>
        /// Set true only by btnSalvarModificarLoteMalote_Click and cleared by both menu handlers;
        /// btnSalvarMotivoAcao_Click tests it before isAlterarSituacao, so a lot save wins when
        /// both are true.
        /// </summary>
        bool isSaveLote = false;

        public ConsultaView()
        {
            InitializeComponent();

            // Puts a new BackgroundWorker on ViewModel.Thread before the search command's
            // completion handler is attached.
            InicializarThread();
            // This handler is the only place in the view that clears busyIndicator1 after a search
            // started here.
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);

            // The queue filter and the empty-only checkbox are shown only to OperadorMalote or
            // Administrador; btnPesquisar_Click reads them only for OperadorMalote.
            if (!(UsuarioWPF.IsOperadorMalote() || UsuarioWPF.IsAdministrador()))
            {
                lblFila.Visibility = Visibility.Collapsed;
                chVazio.Visibility = Visibility.Collapsed;
                txtFila.Visibility = Visibility.Collapsed;
            }

            if (!(UsuarioWPF.IsGestorMalote() || UsuarioWPF.IsAdministrador()))
            {
                // Columns are found by position, so reordering the grid's columns changes which
                // ones these role checks hide.
                lvMalotesEstoque.Columns[4].Visibility = Visibility.Hidden;
                lvMalotesEstoque.Columns[3].Visibility = Visibility.Hidden;
            }

            // Column 2 is also kept for OperadorFila, a wider set of roles than the one that sees
            // columns 3 and 4.
            if (!(UsuarioWPF.IsGestorMalote() || UsuarioWPF.IsAdministrador() || UsuarioWPF.IsOperadorFila()))
                lvMalotesEstoque.Columns[2].Visibility = Visibility.Hidden;

            // Focus is set on Loaded, when the text box is part of the displayed tree.
            Loaded += ConsultaView_Loaded;
        }

        void ConsultaView_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtNumMalote.Focus();
        }

        void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Passes the ViewModel's paging state to the grid pager once the search finishes, so
            // the pager shows the new totals.
            this.dgGridPage.PgControl = this.ViewModel.PgControl;
            this.busyIndicator1.IsBusy = false;
        }

        void DataGridPage_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            // Pager navigation runs a query only when the current result has items, and it passes
            // the page number as a string; a new search from btnPesquisar_Click passes null after
            // setting PaginaAtual to 1.
            if (ViewModel.EnvelopesDisponiveis != null && ViewModel.EnvelopesDisponiveis.Count > 0)
            {
                this.busyIndicator1.IsBusy = true;
                ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
            }
        }

        void InicializarThread()
        {
            ViewModel.Thread = new BackgroundWorker();
        }

        private void ButtonTramite_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds the envelope's sequence code. It is parsed as long to find the entry
            // in ListaMalotes, and FirstOrDefault gives null when the entry is not in the loaded
            // list.
            tramiteView.ViewModel.CodigoItemTramite = ((Button)sender).Tag.ToString();
            tramiteView.ViewModel.Malote =
            ViewModel.ListaMalotes.FirstOrDefault(x => x.CO_SEQ_MALOTE == long.Parse(((Button)sender).Tag.ToString()));
            tramiteView.ViewModel.TipoGrupo = TipoGrupoCache.BuscarGrupo("ML");
            tramiteView.ViewModel.OnTramite();
            extTramite.Show();
        }


        private void ButtonItens_Click(object sender, RoutedEventArgs e)
        {
            // The item window opens read-only (CanEdit false) for the int code in the Tag and
            // shares this view's Guid.
            int num = int.Parse(((Button)sender).Tag.ToString());
            itensMaloteView.Guid = this.Guid;
            itensMaloteView.ViewModel.CoMalote = num;
            itensMaloteView.ViewModel.CanEdit = false;
            chwItensMalote.Show();
            itensMaloteView.txtNumeroDocumento.Focus();
        }

        private void ButtonMalotes_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.PesquisarItensMalotesCmd
                .Execute(((Button)sender).CommandParameter);
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // Uppercases the text and removes every "EV", not only a leading one, so "ev0123"
            // becomes "0123". This runs before ValidaCampos so that its long.TryParse check sees
            // the cleaned text.
            txtNumMalote.Text = txtNumMalote.Text.ToUpper().Replace("EV", "");

            if (!ValidaCampos())
            {
                return;
            }

            // A blank or non-numeric queue gives CoFila null (no queue filter), and an unchecked
            // box gives MaloteVazio null rather than false, so the empty filter applies only when
            // the box is checked.
            if (UsuarioWPF.IsOperadorMalote())
            {
                var fila = 0;
                if (int.TryParse(txtFila.Text, out fila))
                {
                    ViewModel.CoFila = fila;
                }
                else
                {
                    ViewModel.CoFila = null;
                }

                if (chVazio.IsChecked == true)
                {
                    ViewModel.MaloteVazio = true;
                }
                else
                {
                    ViewModel.MaloteVazio = null;
                }
            }

            // For text longer than two characters, a leading "01" or "02" selects type index 0 or
            // 1 and sets TipoMalote from those two digits. For example, "01123" gives index 0 and
            // TipoMalote 1, and the number comes from RetiraNumTipoMalote.
            if (txtNumMalote.Text.Length > 2)
            {
                if (txtNumMalote.Text.StartsWith("01") || txtNumMalote.Text.StartsWith("02"))
                {
                    int index = txtNumMalote.Text.StartsWith("01") ? 0 : 1;
                    cboTipoMalote.SelectedIndex = index;

                    ViewModel.Malote.TipoMalote = byte.Parse((int.Parse(txtNumMalote.Text.Substring(0, 2)))
                        .ToString());


                    if (txtNumMalote.Text.Contains("-"))
                    {
                        ViewModel.Malote.Numero =
                            long.Parse(WelvoZo.Corporativo.Controls.ExtensionMethods.ExtensionMethods.DesformataNumeroMalote(txtNumMalote.Text));
                    }
                    else
                    {
                        ViewModel.Malote.Numero =
                            long.Parse(WelvoZo.Corporativo.Controls.ExtensionMethods.ExtensionMethods.RetiraNumTipoMalote(txtNumMalote.Text));
                    }
                }
                else
                {
                    // Any other prefix sends the whole text through DesformataNumeroMalote.
                    ViewModel.Malote.Numero =
                        long.Parse(WelvoZo.Corporativo.Controls.ExtensionMethods.ExtensionMethods.DesformataNumeroMalote(txtNumMalote.Text));
                }
            }
            else
            {
                // Two characters or fewer are parsed as they are; empty text sets Numero to null,
                // which removes the number filter.
                if (!txtNumMalote.Text.Equals(string.Empty))
                    ViewModel.Malote.Numero = long.Parse(txtNumMalote.Text);
                else
                    ViewModel.Malote.Numero = null;
            }

            // The GotFocus handlers fill default dates, so a date picker that never had focus can
            // still be null here.
            ViewModel.Malote.DtEnvioInicial = dtpDe.Value;
            ViewModel.Malote.DtEnvioFinal = dtpAte.Value;

            // ValidaCampos has already rejected non-numeric lot text, so only blank text reaches
            // the null branch.
            if (!txtNumLote.Text.Equals(string.Empty))
                ViewModel.Malote.Lote = Convert.ToInt32(txtNumLote.Text);
            else
                ViewModel.Malote.Lote = null;

            // The unit filter is sent only for a selected unit with a positive code; the new
            // Pesquisa.Unidade carries just that code.
            if (selecionarUnidade.Unidade != null && selecionarUnidade.Unidade.CO_SEQ_UNIDADE > 0)
            {
                ViewModel.Malote.Unidade = new WelvoZo.Corporativo.POCO.Pesquisa.Unidade();
                ViewModel.Malote.Unidade.Codigo = selecionarUnidade.Unidade.CO_SEQ_UNIDADE;
            }
            else
            {
                ViewModel.Malote.Unidade = null;
            }

            this.busyIndicator1.IsBusy = true;
            // Resetting to page 1 makes a new search start from the first page and not from where
            // the pager last was.
            this.ViewModel.PgControl.PaginaAtual = 1;
            this.ViewModel.PesquisarCmd.Execute(null);

        }

        /// <summary>
        /// Shows a message and returns false at the first failed rule: a missing filter, a reversed
        /// date range, a non-numeric lot, then a number that does not parse as long.
        /// </summary>
        private bool ValidaCampos()
        {
            // With no number and no unit, the search needs an end date, a situation, a lot or a
            // type. A start date alone, the queue or the empty checkbox does not count as a
            // filter.
            if (txtNumMalote.Text.Length == 0 && selecionarUnidade.Unidade == null)
            {
                if (dtpAte.Value == null && cboSituacao.SelectedIndex == -1 && txtNumLote.Text.Length == 0 &&
                    cboTipoMalote.SelectedIndex == -1)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("É necessário escolher ao menos um filtro para pesquisa.",
                        "Consulta de Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

            }

            // The range is checked by parsing each picker's displayed Text, and only when both
            // pickers have text.
            if (!string.IsNullOrEmpty(dtpAte.Text) && !string.IsNullOrEmpty(dtpDe.Text) &&
                DateTime.Parse(dtpAte.Text) < DateTime.Parse(dtpDe.Text))
            {
                Microsoft.Windows.Controls.MessageBox.Show("A data final deve ser maior que a data inicial.",
                    "Consulta de Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            int nuLote;
            if (!string.IsNullOrEmpty(txtNumLote.Text) && !int.TryParse(txtNumLote.Text, out nuLote))
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo número do lote deve conter somente números!",
                    "Consulta de Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            long nuMalote;
            if (!string.IsNullOrEmpty(txtNumMalote.Text) && !long.TryParse(txtNumMalote.Text, out nuMalote))
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo número do envelope não é válido!",
                    "Consulta de Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        private void btnPreparar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag is passed as a string to EditarCmd.
            string codMalote = ((Button)sender).Tag.ToString();
            ViewModel.EditarCmd.Execute(codMalote);

        }

        private void BtnLimpar_Click(object sender, RoutedEventArgs e)
        {
            txtNumMalote.Text = string.Empty;
            txtNumLote.Text = string.Empty;
            selecionarUnidade.Empresa = null;
            cboTipoMalote.SelectedIndex = -1;
            // The pager is reset to page 0 with 0 records before the ViewModel clears its own
            // state and the grid source is dropped.
            dgGridPage.PgControl = new WelvoZo.Util.Paginacao.PaginacaoControl() { PaginaAtual = 0, TotalRegistros = 0 };
            ViewModel.LimparCmd.Execute("");
            _flex.ItemsSource = null;
        }

        private void lstMalote_LoadingRow(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {

        }

        private void dtpDe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!dtpDe.Value.HasValue)
            {
                // An empty start date is filled with today at midnight when the picker gets focus.
                dtpDe.Value = DateTime.Now.Date;
            }
        }

        private void dtpAte_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!dtpAte.Value.HasValue)
            {
                // An empty end date becomes the last second of today; on the 10th it gives the
                // 10th at 23:59:59, so the range covers the whole day.
                dtpAte.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            }
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless a row action set NuMaloteClicado first.
            if (ViewModel.NuMaloteClicado != null)
            {
                if (isAlterarSituacao == true)
                {
                    // Situation mode needs a chosen situation, and unit mode needs a unit. Both
                    // then fall through to extMotivoAcao, whose save button does the update.
                    if (cbSituacao.SelectedIndex == -1)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("O campo situação é obrigatório!", "Alteração de Envelope",
                        System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // Moving cancelled envelopes back to DISPONIVEL skips the reason
                    // window. It saves with the CanceladoPeloGestor reason and a fixed text, then
                    // resets the reason to the first entry so the next action starts clean.
                    if (ViewModel.MalotesSelecionados.Any(p => p.ST_SITUACAO == SituacaoMalote.CANCELADO.ToStringValue())
                        && ViewModel.SituacaoStringToChar(ViewModel.Situacao) == SituacaoMalote.DISPONIVEL.ToStringValue())
                    {
                        ViewModel.MotivoAcaoSelecionado = ViewModel.ListaMotivoDaAcao.FirstOrDefault(p => p.CO_SEQ_MOTIVO.Equals((byte)MotivoMalote.CanceladoPeloGestor));
                        ViewModel.DescricaoMotivoAcao = "Disponibilização dos malotes para uso da unidade";

                        ViewModel.AtualizarSituacaoMalotes();
                        this.extMalotes.Close();
                        // The list is cleared before the search reruns, as
                        // btnSalvarMotivoAcao_Click also does after its updates.
                        ViewModel.ListaMalotes.Clear();
                        ViewModel.MotivoAcaoSelecionado = ViewModel.ListaMotivoDaAcao.FirstOrDefault();
                        this.ViewModel.PesquisarCmd.Execute(null);
                        return;
                    }
                }
                else
                {
                    // The unit is copied to the ViewModel before the null check, because
                    // btnSalvarMotivoAcao_Click later reads ViewModel.UnidadeTransferida and not
                    // the selector.
                    ViewModel.UnidadeTransferida = suUnidade.Unidade;
                    if (ViewModel.UnidadeTransferida == null)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("O campo unidade é obrigatório!", "Alteração de Envelope",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                extMotivoAcao.Show();
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The selection handler ignores its arguments. Calling it directly rebuilds
            // MalotesSelecionados from the grid's current selection before the status check.
            lvMalotesEstoque_SelectionChanged(null, null);

            // btnSalvar_Click does nothing until this is set.
            ViewModel.NuMaloteClicado = ((Button)sender).Tag.ToString();

            // Every selected envelope must be CANCELADO, DISPONIVEL or ESTOQUE_CENTRAL. A
            // single envelope in any other status blocks the whole change.
            foreach (var malote in ViewModel.MalotesSelecionados)
            {
                if (malote.ST_SITUACAO != SituacaoMalote.CANCELADO.ToStringValue() &&
                    malote.ST_SITUACAO != SituacaoMalote.DISPONIVEL.ToStringValue()
                    && malote.ST_SITUACAO != SituacaoMalote.ESTOQUE_CENTRAL.ToStringValue())
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Para alteração de um ou mais envelopes, a situação dos malotes devem ser CANCELADO, ESTOQUE CENTRAL " +
                        "ou DISPONÍVEL!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            // Puts the shared extMalotes window in situation mode: the unit controls are hidden,
            // the situation controls are shown, and the flags are set for the save handlers.
            lblUnidade.Visibility = Visibility.Hidden;
            suUnidade.Visibility = Visibility.Hidden;

            lblSituacao.Visibility = Visibility.Visible;
            cbSituacao.Visibility = Visibility.Visible;
            isAlterarSituacao = true;
            isSaveLote = false;
            // Clears the earlier situation and unit choices so they do not carry into this change.
            ViewModel.Situacao = null;
            suUnidade.Empresa = null;

            DefineQtdeMalotes();

            extMalotes.Caption = "Modificar Situação";
            extMalotes.Show();
        }

        /// <summary>
        /// Only makes the two count labels visible; their content is not set here.
        /// </summary>
        private void DefineQtdeMalotes()
        {
            lblQtdeMalotes.Visibility = Visibility.Visible;
            lblQtdeMalotesSelecionados.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Unit-mode counterpart of MenuItem_Click. Unlike it, this handler runs no status check on
        /// the selected envelopes.
        /// </summary>
        private void MenuUnidade_Click(object sender, RoutedEventArgs e)
        {
            lvMalotesEstoque_SelectionChanged(null, null);

            ViewModel.NuMaloteClicado = ((Button)sender).Tag.ToString();
            lblSituacao.Visibility = Visibility.Hidden;
            cbSituacao.Visibility = Visibility.Hidden;

            lblUnidade.Visibility = Visibility.Visible;
            suUnidade.Visibility = Visibility.Visible;

            isAlterarSituacao = false;
            isSaveLote = false;
            ViewModel.Situacao = null;
            suUnidade.Empresa = null;

            DefineQtdeMalotes();

            extMalotes.Caption = "Modificar Unidade";
            extMalotes.Show();
        }

        private void lvMalotesEstoque_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // Each grid item is not a TB_MALOTES itself. Its "Envelope" property is read by
            // reflection, so every selected item must have a property with that name that holds a
            // TB_MALOTES, or the cast or GetValue call throws.
            ViewModel.MalotesSelecionados = new ObservableCollection<TB_MALOTES>();
            TB_MALOTES malote;

            var itensSelecionados = lvMalotesEstoque.SelectedItems;
            ViewModel.MalotesSelecionados.Clear();

            foreach (object malotes in itensSelecionados)
            {
                malote = (TB_MALOTES)malotes.GetType().GetProperty("Envelope").GetValue(malotes, null);
                ViewModel.MalotesSelecionados.Add(malote);
            }
        }

        private void btnModificarLoteEnvelope_Click(object sender, RoutedEventArgs e)
        {
            // Runs OpenModalCmd with NuMaloteClicado set, then copies MaloteLoteSelecionado and
            // UnidadeSelecionada into the lot window's controls.
            ViewModel.NuMaloteClicado = ((Button)sender).Tag.ToString();
            ViewModel.OpenModalCmd.Execute(null);

            // When a control's value changes, its SelectionChanged handler writes that value back
            // into MaloteLoteSelecionado.
            cboTipo.SelectedValue = ViewModel.MaloteLoteSelecionado.NU_TIPO_MALOTE;

            // The colour is matched on CO_SEQ_COR; if nothing matches, the combo keeps its
            // previous selection.
            foreach (TA_CORES cor in cboCor.ItemsSource)
            {
                if (cor.CO_SEQ_COR == ViewModel.MaloteLoteSelecionado.CO_COR)
                {
                    cboCor.SelectedItem = cor;
                    break;
                }
            }

            cboSituacaoLote.SelectedValue = ViewModel.SituacaoCharToString(ViewModel.MaloteLoteSelecionado.ST_SITUACAO);
            selUnidade.Unidade = ViewModel.UnidadeSelecionada;

            extModificarLote.Show();

        }

        private void btnSalvarModificarLoteMalote_Click(object sender, RoutedEventArgs e)
        {
            if (cboCor.SelectedIndex == -1)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo cor é obrigatório!", "Alterar Lote de Envelopes",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (cboTipo.SelectedIndex == -1)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo tipo de envelope é obrigatório!", "Alterar Lote de Envelopes",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (cboSituacaoLote.SelectedIndex == -1)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo situação do envelope é obrigatório!", "Alterar Lote de Envelopes",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Selecting the situation at index 4 makes the unit required.
            if (cboSituacaoLote.SelectedIndex == 4 && selUnidade.Unidade == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo unidade é obrigatório!", "Alterar Lote de Envelopes",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // ST_SITUACAO was already overwritten by cboSituacaoLote_SelectionChanged, so this
            // check applies to the newly chosen situation and not to the stored one.
            if (ViewModel.MaloteLoteSelecionado.ST_SITUACAO != SituacaoMalote.CANCELADO.ToStringValue() &&
                ViewModel.MaloteLoteSelecionado.ST_SITUACAO != SituacaoMalote.DISPONIVEL.ToStringValue()
                && ViewModel.MaloteLoteSelecionado.ST_SITUACAO != SituacaoMalote.ESTOQUE_CENTRAL.ToStringValue())
            {
                Microsoft.Windows.Controls.MessageBox.Show("Só é permitada alteração de situação dos malotes para CANCELADO, ESTOQUE CENTRAL " +
                        "ou DISPONÍVEL!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            ViewModel.MaloteLoteSelecionado.DS_TIPO_MALOTE = cboTipo.SelectedValue.ToString();
            ViewModel.UnidadeSelecionada = selUnidade.Unidade;

            // Routes the reason window's save to SalvarLoteModificadoCmd.
            isSaveLote = true;
            extMotivoAcao.Show();
        }

        private void cboSituacaoLote_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cboSituacaoLote.SelectedItem != null)
            {
                // Turns the displayed text into the stored code with SituacaoStringToChar and
                // writes it straight into MaloteLoteSelecionado.
                ViewModel.MaloteLoteSelecionado.ST_SITUACAO = ViewModel.SituacaoStringToChar(cboSituacaoLote.SelectedItem.ToString());
            }
        }

        private void cboCor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TA_CORES cor = (TA_CORES)cboCor.SelectedItem;
            if (cor != null)
            {
                ViewModel.MaloteLoteSelecionado.CO_COR = cor.CO_SEQ_COR;
            }
        }

        private void btnLimparLoteMalote_Click(object sender, RoutedEventArgs e)
        {
            // Clearing fires the three selection handlers, but each one skips a null or -1
            // selection, so MaloteLoteSelecionado keeps its last values.
            cboCor.SelectedIndex = -1;
            cboSituacaoLote.SelectedIndex = -1;
            cboTipo.SelectedIndex = -1;
            selUnidade.Empresa = null;
        }

        private void cboTipo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cboTipo.SelectedIndex != -1)
            {
                // The type items are KeyValuePair<byte, string>, and the key is the type number
                // that is stored.
                ViewModel.MaloteLoteSelecionado.NU_TIPO_MALOTE = ((KeyValuePair<byte, string>)cboTipo.SelectedItem).Key;
            }
        }

        private void txtNumMalote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {

                // Enter runs the search as if the button was clicked; the click handler does not
                // use its arguments.
                btnPesquisar_Click(null, null);
            }
        }

        private void cboSituacao_SelectedItemChanged(object sender, object e)
        {
            if(ViewModel.Malote != null)
            {                
                // A deselected combo (-1) clears the situation filter; otherwise the selected text
                // is converted to its code.
                ViewModel.Malote.Situacao = (cboSituacao.SelectedIndex == -1) ? null : ViewModel.SituacaoStringToChar(cboSituacao.SelectedValue.ToString());
            }
        }

        private void cboTipoMalote_SelectedItemChanged(object sender, object e)
        {
            // Deselection leaves TipoMalote unchanged; only a real selection overwrites it.
            if (cboTipoMalote.SelectedIndex != -1)
            {
                ViewModel.Malote.TipoMalote = ((KeyValuePair<byte, string>)cboTipoMalote.SelectedItem).Key;
            }
        }

        private void extMotivoAcao_Closing(object sender, CancelEventArgs e)
        {
            // Every close resets the text and the selected reason to the first entry, whether or
            // not a save happened.
            this.txtMotivoAcao.Text = "";
            ViewModel.MotivoAcaoSelecionado = ViewModel.ListaMotivoDaAcao.FirstOrDefault();
        }

        private void txtMotivoAcao_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Counts down from 300. At 290 characters the label shows 10; at 300 the border turns
            // red and focus moves to the save button.
            lblCountMotivoAcao.Content = 300 - txtMotivoAcao.Text.Length;

            txtMotivoAcao.BorderBrush = ((300 - txtMotivoAcao.Text.Length) == 0) ? Brushes.Red : Brushes.Black;
            if (txtMotivoAcao.Text.Length == 300)
                btnSalvarMotivoAcao.Focus();
        }

        private void btnSalvarMotivoAcao_Click(object sender, RoutedEventArgs e)
        {
            TB_MOTIVO motivoSelecionado = (TB_MOTIVO)cobMotivoAcao.SelectedItem;

            // Checks ViewModel.DescricaoMotivoAcao and not the text box. It must be non-empty and
            // at least 10 characters, so 9 characters are rejected.
            if (string.IsNullOrEmpty(ViewModel.DescricaoMotivoAcao))
            {
                MessageBox.Show("O motivo da ação deve ser informado.",
                    "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (ViewModel.DescricaoMotivoAcao.Length < 10)
            {
                MessageBox.Show("O motivo da ação deve ter no mínimo 10 caracteres.",
                    "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Picks the update: a lot save first, then a situation change, otherwise a unit
            // transfer of the selected envelopes.
            if (isSaveLote)
            {
                ViewModel.SalvarLoteModificadoCmd.Execute(null);
            }
            else if (isAlterarSituacao)
            {
                ViewModel.AtualizarSituacaoMalotes();
            }
            else
            {
                if(ViewModel.MalotesSelecionados.Count > 0)
                {
                    // The inactive-unit check runs only with a selection and a unit with a
                    // positive code; in every other case AtualizarUnidadeMalotes is called
                    // directly.
                    if (ViewModel.UnidadeTransferida != null && ViewModel.UnidadeTransferida.CO_SEQ_UNIDADE > 0)
                    {
                        if (!ViewModel.UnidadeTransferida.ST_ATIVA)
                        {
                            MessageBox.Show("A unidade informada para transferência está inativada!",
                                "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }

                ViewModel.AtualizarUnidadeMalotes();
            }

            // All three windows are closed no matter which one started the flow; then the list is
            // cleared and the search reruns with the current page settings.
            this.extMotivoAcao.Close();
            this.extMalotes.Close();
            this.extModificarLote.Close();
            ViewModel.ListaMalotes.Clear();
            this.ViewModel.PesquisarCmd.Execute(null);

        }

        private void txtNumLoteAlterar_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab, top-row digits without Shift and numpad digits pass through; every other key is
            // marked handled and so ignored by the text box.
            if(e.Key == Key.Tab || (e.Key >= Key.D0 && e.Key <= Key.D9 && (Keyboard.Modifiers & ModifierKeys.Shift) == 0) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                return;
            }

            e.Handled = true;
        }

        private void btnAuditoria_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.NuMaloteClicado = ((Button)sender).Tag.ToString();
            // The audit window opens only when the loaded history has entries; otherwise the user
            // is told there is none.
            ViewModel.VisualizarAuditoriaCmd.Execute(null);

            if (ViewModel.ListaHistorico.Count > 0)
            {
                this.extAuditoria.Show();
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Não existem itens de auditoria para este malote", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void extAuditoria_Closing(object sender, CancelEventArgs e)
        {
            // Clearing the history on close makes the next audit start empty and not show the
            // previous envelope's entries.
            ViewModel.ListaHistorico.Clear();
            extAuditoria.Close();
        }

        private void btnRecarregarAuditoria_Click(object sender, RoutedEventArgs e)
        {
            // Reloads for the NuMaloteClicado of the last audit click, and closes the window if
            // nothing comes back.
            ViewModel.VisualizarAuditoriaCmd.Execute(null);


            if (ViewModel.ListaHistorico.Count <= 0)
            {
                extAuditoria.Close();
                Microsoft.Windows.Controls.MessageBox.Show("Não existem itens de auditoria para este envelope", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

        }

        private void LvMalotesEstoque_OnLoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            // Only cells in columns grouped under "Envelope" get special styling; the other cells
            // get their colours reset but keep their tooltips.
            if ((string)e.Cell.Column.ActualGroupHeader != "Envelope")
            {
                ResetCellPresenter(e, false);
                return;
            }
            // Resetting first clears any earlier red styling and tooltip from this presenter
            // before the text is checked.
            ResetCellPresenter(e);

            // Cells whose text begins with "9999" are painted red with white text and the
            // "Envelope Virtual" tooltip.
            if (e.Cell.Text.StartsWith("9999"))
            {
                e.Cell.Presenter.Background = Brushes.Red;
                e.Cell.Presenter.Foreground = Brushes.White;
                e.Cell.Presenter.ToolTip = "Envelope Virtual";
            }
           
        }

        /// <summary>
        /// Resets the colours to black on transparent; the tooltip is cleared only when resetooltip
        /// is true, which is the default.
        /// </summary>
        private static void ResetCellPresenter(DataGridCellEventArgs e, bool resetooltip = true)
        {
            e.Cell.Presenter.Foreground = Brushes.Black;
            e.Cell.Presenter.Background = Brushes.Transparent;
            if (resetooltip) e.Cell.Presenter.ToolTip = null;
        }
    }
}
