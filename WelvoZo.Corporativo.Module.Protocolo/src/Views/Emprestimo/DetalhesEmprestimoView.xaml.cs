using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using C1.WPF.DataGrid;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.Module.Protocolo.Integration;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Library.Exceptions;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using C1.WPF.Docking;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// UserControl responsável por exibir os dados sobre os itens dos empréstimos existentes na tabela TB_EMPRESTIMO_ITEM. Exibe, também, os eventos
    /// relacionados aos itens de empréstimo de uma maneira hierárquica. Também é possível exibir seus detalhes e imprimí-lo ou finalizá-lo.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DetalhesEmprestimoView : CLViewBase<DetalhesEmprestimoViewModel>
    {
        private ICommand _docConsultadoCmd;
        private ItemEmprestimoVO _itemAtual;
        private ICommand _agrupadorConsultadoCmd;
        public bool ShowAbaInformacoes { get; set; }

        //Comando para ser usado quando um documento fosse selecionado
        public ICommand DocConsultadoCmd
        {
            get { return _docConsultadoCmd; }
            set { _docConsultadoCmd = value; }
        }

        public ItemEmprestimoVO itemAtual
        {
            get { return _itemAtual; }
            set { _itemAtual = value; }
        }
        public List<ItemEmprestimoVO> itensExpandidos
        {
            get { return _itensExpandidos; }
            set { _itensExpandidos = value; }
        }
        //Comando para ser usado quando um agrupador fosse selecionado
        public ICommand AgrupadorConsultadoCmd
        {
            get { return _agrupadorConsultadoCmd; }
            set { _agrupadorConsultadoCmd = value; }
        }

        public bool IsItemEmprestimo { get; set; }

        private List<ItemEmprestimoVO> _itensExpandidos = new List<ItemEmprestimoVO>();

        public DetalhesEmprestimoView()
        {
            InitializeComponent();
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.SizeChanged += DetalhesEmprestimoView_SizeChanged;
                dockControl.SlidingClosed += dockControl_SlidingClosed;
                // IsBusy is cleared when the background load of DetalharEmprestimoCmd completes.
                ViewModel.DetalharEmprestimoCmd.WorkedCompleted += Busy_WorkedCompleted;
            }
            Guid = ViewModel.Guid;
            ShowAbaInformacoes = false;
            // These commands are created in the view and handed to the ViewModel, so the ViewModel
            // can close the search windows from here when a result is chosen.
            _docConsultadoCmd = new DelegateCommand(DocumentoConsultado);
            ViewModel.DocConsultadoCmd = _docConsultadoCmd;

            _agrupadorConsultadoCmd = new DelegateCommand(AgrupadorConsultado);
            ViewModel.AgrupadorConsultadoCmd = _agrupadorConsultadoCmd;

            docNewView.DocumentoSalvo += docNewView_DocumentoSalvo;
        }

        /// <summary>
        /// Handler que define para IsBusy o valor false ao concluir o command DetalharEmprestimoCmd.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Busy_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ViewModel.IsBusy = false;
        }

        /// <summary>
        /// Handler que define as larguras dos controles tanto do C1DockTapControl exibidos no lado superior, quanto a largura da caixa de texto 
        /// txtJustificativa.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DetalhesEmprestimoView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, at an ActualWidth of 1000 the right dock is 220 wide and
            // txtJustificativa is 198, which is 90% of the dock, leaving room for its margins.
            dckTabControlTop.DockWidth = gridPrincipal.ActualWidth;
            dckTabControlRight.DockWidth = this.ActualWidth * 0.22;
            txtJustificativa.Width = this.ActualWidth * 0.22 * 0.9;
        }

        /// <summary>
        /// Handler de um MenuItem do menu de contexto de um item emprestimo que exibe a pop-up de desreservar esse item. Ele seta no ViewModel
        /// o atributo ItemEmprestimoSelecionado com o Tag deste MenuItem e um novo TB_USUARIO em UsuarioSelecionado, a ser preenchido quando o usuário
        /// selecionar algum usuário no C1ComboBox, e exibe a pop-up de desreservar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowDesreservarEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            // The user starts as a fresh TB_USUARIO, to be filled when someone is picked in the
            // combo box.
            ViewModel.UsuarioSelecionado = new TB_USUARIO();
            extDesreservarEmprestimo.Caption = string.Format("Desreservar Item: {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            extDesreservarEmprestimo.Show();
        }

        /// <summary>
        /// Handler que invoca o comando para Desreservar um emprestimo após o usuário clicar no botão da janela de Desreservar Item e fecha essa janela.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesreservarEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.DesreservarEmprestimoCmd.Execute(null);
            // The window closes right after the command runs, whatever its outcome.
            extDesreservarEmprestimo.Close();
        }

        /// <summary>
        /// Handler que seta na propriedade ItemEmprestimoSelecionado com o ItemEmprestimoVO selecionado em um MenuItem do menu de contexto de um item emprestimo.
        /// Exibe a pop-up extDetalheItemEmprestimo e invoca o comando ViewModel.ExibirDetalhesItemEmprestimoCmd para carregar o DataGrid dessa pop-up
        /// com os detalhes do sisdoc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetalheItemEmprestimoSISDOC_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            extDetalheItemEmprestimo.Caption = string.Format("Detalhes do Item: {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            extDetalheItemEmprestimo.Show();
            // The window is shown before the command fills its grid; the true argument selects the
            // SISDOC details, while the other menu entry passes false.
            ViewModel.ExibirDetalhesItemEmprestimoCmd.Execute(true);
        }

        /// <summary>
        /// Handler que seta na propriedade ItemEmprestimoSelecionado com o ItemEmprestimoVO selecionado em um MenuItem do menu de contexto de um item emprestimo
        /// e invoca o comando ViewModel.ExibirDetalhesItemEmprestimoCmd para exibir os detalhes do item emprestimo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetalheItemEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            ViewModel.ExibirDetalhesItemEmprestimoCmd.Execute(false);
        }

        /// <summary>
        /// Handler que seta para dckTabItemInformacoes a propriedade Header com um TextBlock que tem o texto Detalhes e associa o PreviewMouseLeftButtonDown ao tab_PreviewMouseLeftButtonDown
        /// para exibir a tab de informações.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dckTabControlRight_Initialized(object sender, EventArgs e)
        {
            var tab = new TextBlock { Text = "Detalhes" };
            tab.PreviewMouseLeftButtonDown += tab_PreviewMouseLeftButtonDown;
            dckTabItemInformacoes.Header = tab;
        }

        /// <summary>
        /// Handler que abre a tab de informações do empréstimo (dckTabControlRight) ou, se ela já estiver aberta, fecha as abas deslizantes do dockControl.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tab_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The toggle is deferred until the mouse event has been processed. ShowAbaInformacoes
            // becomes true only here on open; every close, from here or elsewhere, resets it
            // through SlidingClosed.
            Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    if (ShowAbaInformacoes)
                    {
                        dockControl.SlideClose(true);
                    }
                    else
                    {
                        dckTabControlRight.SlideOpen();
                        ShowAbaInformacoes = !ShowAbaInformacoes;
                    }
                }));
        }

        /// <summary>
        /// Handler executado quando o dockControl fecha as abas deslizantes; marca a tab de informações como fechada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dockControl_SlidingClosed(object sender, SlidingEventArgs e)
        {
            // Any sliding close resets the flag, so the next click on the "Detalhes" header opens
            // the tab instead of closing it.
            ShowAbaInformacoes = false;
        }


        /// <summary>
        /// Handler do MenuItem de finalizar do menu de contexto de um item emprestimo. Seta na propriedade ViewModel.ItemEmprestimoSelecionado o ItemEmprestimoVO
        /// selecionado e exibe a pop-up extFinalizarItemEmprestimo para informar o motivo de inconsistência de localização.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowFinalizar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            IsItemEmprestimo = true;
            ShowModalFinalizar("Motivo de Inconsistência de Localização");
        }

        /// <summary>
        /// Handler do botão Finalizar de extFinalizarItemEmprestimo. Se uma inconsistência foi selecionada, finaliza o item emprestimo ou o empréstimo
        /// e fecha a pop-up; caso contrário, pede que o campo seja preenchido.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinalizar_Click(object sender, RoutedEventArgs e)
        {
            // ShowModalFinalizar puts a fresh TA_INCONSISTENCIA_LOCALIZACAO here, so this test
            // passes only after the combo box has set a selection with a positive key.
            if (ViewModel.InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO > 0)
            {
                // IsItemEmprestimo is set by the handler that opened the window: true finalizes
                // the selected item, false finalizes the whole loan.
                if (IsItemEmprestimo)
                    ViewModel.FinalizarEmprestimoInconsistenciaCmd.Execute(null);                
                else     
                    ViewModel.FinalizarEmprestimoCmd.Execute(ViewModel.EmprestimoSelecionado.CO_SEQ_EMPRESTIMO.ToString());                           
                extFinalizarItemEmprestimo.Close();
            }
            else
            {
                MessageBox.Show("Preencha o campo inconsistência!");
            }
        }

        /// <summary>
        /// Handler que executa o comando para imprimir a documentação de um item emprestimo, depois de selecionar uma opção do menu de contexto de um item emprestimo. Aparece uma pop-up de mensagem de confirmação de imprimir
        /// a documentação de um item de emprestimo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            string msg = "Deseja realmente imprimir documento?";
            if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // When TipoItem is "1", the linked document is printed; otherwise the item's own
                // Codigo is printed.
                ViewModel.ImprimirDocCmd.Execute(ViewModel.ItemEmprestimoSelecionado.TipoItem == "1" ? ViewModel.ItemEmprestimoSelecionado.DocumentoVinculado : ViewModel.ItemEmprestimoSelecionado.Codigo);
            }
        }

        private void btnVincularCaixa_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoPasta = false;
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            extVinculoCaixa.Caption = string.Format("Vincular caixa ao Item: {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            stkPanelBtnVinculoCaixaPasta.ToolTip = "Clique para vincular caixa e reenviar item";
            lblSalvarVinculoCaixa.Content = "Caixa:";
            extVinculoCaixa.Show();
        }

        private void btnVincularPasta_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoPasta = false;
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            extVinculoCaixa.Caption = string.Format("Vincular pasta ao Item: {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            stkPanelBtnVinculoCaixaPasta.ToolTip = "Clique para vincular pasta e reenviar item";
            lblSalvarVinculoCaixa.Content = "Caixa:";
            extVinculoCaixa.Show();
        }

        private void btnSalvarVinculoCaixa_Click(object sender, RoutedEventArgs e)
        {
            // Clicking Save with the box empty shows "Pasta" or "Caixa" depending on
            // IsVinculoPasta, and the window stays open.
            if (txtCaixaVinculo == null || String.IsNullOrWhiteSpace(txtCaixaVinculo.Text))
            {
                MessageBox.Show(string.Format("{0} deve ser informada.", ViewModel.IsVinculoPasta ? "Pasta" : "Caixa"), "Detalhes Empréstimo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The flag is reset before the command runs, so the window closes only if this run
            // reports success.
            ViewModel.SucessSave = false;

            // When TipoItem is "1", the folder link message says "SISDOC"; otherwise it says
            // "Documento".
            string msg = ViewModel.IsVinculoPasta ? string.Format("Tem certeza que deseja vincular {0} a pasta?", ViewModel.ItemEmprestimoSelecionado.TipoItem == "1" ? "SISDOC" : "Documento") : "Tem certeza que deseja vincular item a caixa?";
            if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                if (ViewModel.IsVinculoPasta)
                    ViewModel.VincularPastaCmd.Execute(null);
                else
                    ViewModel.VincularCaixaCmd.Execute(null);

                if (ViewModel.SucessSave)
                    extVinculoCaixa.Close();
            }
        }

        private void btnDesVincularSisdoc_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            ViewModel.DesvincularSISDOCCmd.Execute(null);
        }

        private void btnSalvarItensEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            // The flag is reset first, so if the user answers No, or the save fails, the window
            // stays open.
            ViewModel.SucessSave = false;

            // The three lists are replaced with empty collections each time the window is opened,
            // so this counts only what was picked in the current session.
            if (ViewModel.ListaDocumento.Count == 0 && ViewModel.ListaAgrupador.Count == 0 && ViewModel.ListaConsultaSISDOC.Count == 0)
            {
                MessageBox.Show("Nenhum documento, sisdoc, pacote ou caixa selecionado para ser salvo no empréstimo.", "Detalhes Empréstimo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (Microsoft.Windows.Controls.MessageBox.Show(string.Format("Tem certeza que deseja salvar itens no empréstimo {0}?", ViewModel.EmprestimoSelecionado.CO_SEQ_EMPRESTIMO), "Detalhes Empréstimo", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ViewModel.SalvarItensEmprestimoCmd.Execute(null);
            }

            if (ViewModel.SucessSave)
                extNovosItensEmprestimo.Close();
        }

        private void btnVincularSisdoc_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            // With this flag false, closing the search does not reopen the new-items window,
            // because the search was opened for linking and not for adding items.
            ViewModel.IsVinculoDocumentoAgrupador = false;
            consUnifView.ViewModel.CanSelectDocument = true;
            consUnifView.Guid = ViewModel.Guid;
            extConsultaDoc.Show();
        }

        private void btnVincularPastaSisdoc_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoPasta = true;
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            extVinculoCaixa.Caption = string.Format("Vincular pasta ao Item: {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            stkPanelBtnVinculoCaixaPasta.ToolTip = "Clique para vincular sisdoc a pasta e finalizar item";
            lblSalvarVinculoCaixa.Content = "Pasta:";
            extVinculoCaixa.Show();
        }

        /// <summary>
        /// Método executado ao fechar extConsultaDoc. Limpa os campos da consulta e, se a consulta foi aberta para incluir documentos, exibe novamente
        /// a pop-up de salvar novos itens no empréstimo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extConsultaDoc_Closing(object sender, CancelEventArgs e)
        {
            consUnifView.LimparCamposConsultaDocumentoUnificada();
            // When the search was opened from the new-items window, that window is shown again so
            // the user continues there.
            if (ViewModel.IsVinculoDocumentoAgrupador)
                extNovosItensEmprestimo.Show();
        }

        /// <summary>
        /// Método executado ao fechar a pop-up extConsultaAgrupador. Limpa os campos da consulta e, se a consulta foi aberta para incluir agrupadores, exibe novamente
        /// a pop-up de salvar novos itens no empréstimo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extConsultaAgrupador_Closing(object sender, CancelEventArgs e)
        {
            consAgrupadorUnifView.LimparCamposConsultaAgrupadorUnificada();
            if (ViewModel.IsVinculoDocumentoAgrupador)
                extNovosItensEmprestimo.Show();
        }

        private void btnShowNovosItens_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            // This marks the session as tied to the selected item; the same window opened from the
            // special request sets it to true.
            ViewModel.IsSolicitacaoEspecial = false;
            // Fresh collections make sure selections from an earlier session are not saved into a
            // different item or request.
            ViewModel.ListaAgrupador = new ObservableCollection<TB_AGRUPADOR>();
            ViewModel.ListaDocumento = new ObservableCollection<TB_DOCUMENTOS>();
            ViewModel.ListaConsultaSISDOC = new ObservableCollection<ItemEmprestimoVO>();
            extNovosItensEmprestimo.Caption = string.Format("Salvar Novos Itens Empréstimo referentes ao Item {0}", ViewModel.ItemEmprestimoSelecionado.NumeroFormatado);
            extNovosItensEmprestimo.Show();
        }

        private void btnPesquisarDocumento_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoDocumentoAgrupador = true;
            consUnifView.ViewModel.CanSelectDocument = true;
            consUnifView.Guid = ViewModel.Guid;
            // The new-items window is closed before the search opens, so only one modal child
            // window is shown at a time; it reopens when the search closes or a result is chosen.
            extNovosItensEmprestimo.Close();
            extConsultaDoc.Show();                          
        }

        private void btnPesquisarAgrupador_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsVinculoDocumentoAgrupador = true;
            consAgrupadorUnifView.ViewModel.CanSelectAgrupador = true;
            consAgrupadorUnifView.Guid = ViewModel.Guid;
            extNovosItensEmprestimo.Close();
            extConsultaAgrupador.Show();
        }

        private void btnRemoverDocto_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.RemoverDocumentoCmd.Execute((TB_DOCUMENTOS)((Button)sender).Tag);
        }

        private void btnRemoverAgrupador_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.RemoverAgrupadorCmd.Execute((TB_AGRUPADOR)((Button)sender).Tag);
        }

        /// <summary>
        /// The ViewModel runs this through DocConsultadoCmd when a document is picked. It reopens
        /// the new-items window only when the search was opened to add items.
        /// </summary>
        private void DocumentoConsultado()
        {
            if (ViewModel.IsVinculoDocumentoAgrupador)
                extNovosItensEmprestimo.Show();

            extConsultaDoc.Close();
        }

        private void AgrupadorConsultado()
        {
            // Unlike DocumentoConsultado, this always reopens the new-items window, because the
            // group search is opened only from there.
            extNovosItensEmprestimo.Show();
            extConsultaAgrupador.Close();
        }

        private void extCadastroDoc_Closing(object sender, CancelEventArgs e)
        {
            docNewView.Limpar();
        }

        private void btnCadastrarDocumento_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            // This runs first because it fills ListaDetalheSISDOC, which is passed to the
            // integration as its filter on the next lines.
            ViewModel.PreencherSISDOCIntegrationCmd.Execute(null);

            IDocumentIntegration legadoIntegration = new LegadoIntegration();
            legadoIntegration.FilterObject = ViewModel.ListaDetalheSISDOC;

            docNewView.ViewModel.DocumentIntegration = legadoIntegration;
            // The new document is tied to the selected loan item, and the new-document checkbox
            // and CheckVisibility are turned off for this flow.
            docNewView.ViewModel.CoItemEmprestimoLegado = ViewModel.ItemEmprestimoSelecionado.CodigoItemEmprestimo;
            docNewView.ViewModel.IsLegadoIncluded = true;
            docNewView.ViewModel.InfoBasicViewModel.CheckVisibility = Visibility.Collapsed;
            docNewView.EnableCheckBoxNewDocument = false;
            extCadastroDoc.Show();
        }

        void docNewView_DocumentoSalvo(object sender, DocumentSelecionadoArgs e)
        {
            // The window is closed before the ViewModel reacts to the saved document.
            extCadastroDoc.Close();
            ViewModel.DocumentoSalvoCmd.Execute(null);
        }

        #region Metodos da DataGrid dgEventosEmprestimo

        private void dgEventosEmprestimo_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            ItemEmprestimoVO itemEmprestimo = e.Row.DataItem as ItemEmprestimoVO;

            StackPanel stkPanel = new StackPanel();
            stkPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;

            // _itensExpandidos holds the rows the user has expanded, keyed by NumeroFormatado plus
            // DataEvento. A match means this row was expanded before its header was rebuilt, so
            // its toggle is turned back on below.
            ItemEmprestimoVO itemExpandido = _itensExpandidos.Where(n => n.NumeroFormatado == itemEmprestimo.NumeroFormatado && n.DataEvento == itemEmprestimo.DataEvento).FirstOrDefault();

            if (itemEmprestimo.HasFilho)
            {
                var tbn = new ToggleButton();
                tbn.Margin = stkPanel.Children.Count > 0 ? new Thickness(-5, 0, 0, 0) : new Thickness(0, 0, 0, 0);
                tbn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                tbn.Style = this.Resources["TButtonStyle"] as System.Windows.Style;
                // The toggle and itemEmprestimo.IsExpanded stay in step both ways, and the style
                // switches the glyph between "+" and "-".
                tbn.SetBinding(ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("IsExpanded") { Source = itemEmprestimo, Mode = System.Windows.Data.BindingMode.TwoWay });
                tbn.IsThreeState = false;
                // The row goes in the Tag so the click handler can read its DataItem and Index.
                tbn.Tag = e.Row;
                tbn.Click += toggleButton_Click;
                tbn.Width = 20;
                tbn.Height = 20;
                stkPanel.Children.Add(tbn);
            }

            // Rows without children get a null header instead of an empty panel.
            e.Row.HeaderPresenter.Content = stkPanel.Children.Count > 0 ? stkPanel : null;
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(delegate()
            {
                foreach (var d in stkPanel.Children)
                {
                    if (d.GetType().Name.Equals("ToggleButton"))
                    {
                        ToggleButton tgbt = d as ToggleButton;
                        if (tgbt != null && itemEmprestimo.NumeroFormatado != null && itemExpandido != null)
                        {
                            tgbt.IsChecked = true;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Método executado ao clicar em qualquer ToggleButton da DataGrid de eventos de empréstimos. Pega o itemEmprestimo atual do grid, atualiza a lista
        /// de itens expandidos e, conforme o ToggleButton esteja marcado ou não, busca ou remove os itens filhos do evento passando o item e o índice da linha
        /// para o BuscarItensEventosCmd ou o RemoverItensEventosCmd.
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        public void toggleButton_Click(object sender, RoutedEventArgs e)
        {    
            var rowView = ((ToggleButton)sender).Tag as C1.WPF.DataGrid.DataGridRow;
            itemAtual = (ItemEmprestimoVO)rowView.DataItem;
            // The event is looked up by NumeroFormatado and DescricaoEvento, while _itensExpandidos is
            // keyed by NumeroFormatado and DataEvento.
            ItemEmprestimoVO selecionado = ViewModel.EventosEmprestimo.FirstOrDefault(n => n.NumeroFormatado.Equals(itemAtual.NumeroFormatado) && n.DescricaoEvento.Equals(itemAtual.DescricaoEvento));

            // The commands receive [event item, row index]; the index tells them where the child
            // rows sit in EventosEmprestimo.
            object[] array = new object[]
                          {
                             selecionado,
                             rowView.Index
                          };
            // The row's key is added to _itensExpandidos if absent and removed if present, so the list
            // follows each expand or collapse.
            ItemEmprestimoVO retorno = _itensExpandidos.Where(n => n.NumeroFormatado == itemAtual.NumeroFormatado && n.DataEvento == itemAtual.DataEvento).FirstOrDefault();
            if (retorno == null)
            {
                _itensExpandidos.Add(itemAtual);
            }
            else
            {
                _itensExpandidos.Remove(retorno);
            }
            // Checked fetches the child events under the row; unchecked removes them.
            if ((sender as ToggleButton).IsChecked == true)
            {             
                ViewModel.BuscarItensEventosCmd.Execute(array);
            }
            else
            {
                ViewModel.RemoverItensEventosCmd.Execute(array);
                _itensExpandidos.Remove(itemAtual);
            }     
        }
        #endregion
        private void btnRecarregarEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            // Expansion state is cleared before the reload, so rows rebuilt from fresh data are
            // not expanded again from old entries.
            _itensExpandidos = new List<ItemEmprestimoVO>();
            ViewModel.DetalharEmprestimoCmd.Execute(ViewModel.EmprestimoSelecionado.CO_SEQ_EMPRESTIMO.ToString());
        }

        private void btnFinalizarEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            // A special loan with no items needs an inconsistency reason before it can be
            // finalized; every other loan is finalized at once.
            if (ViewModel.EmprestimoSelecionado.ST_ESPECIAL.Value && ViewModel.EmprestimoSelecionado.TB_EMPRESTIMO_ITEM.Count == 0)
            {
                IsItemEmprestimo = false;
                ShowModalFinalizar("Motivo Inconsistência - Finalização Empréstimo");
            }
            else
            {              
                ViewModel.FinalizarEmprestimoCmd.Execute(ViewModel.EmprestimoSelecionado.CO_SEQ_EMPRESTIMO.ToString());
            }         
        }

        private void btnShowPesquisaSISDOC_Click(object sender, RoutedEventArgs e)
        {
            extConsultaSISDOC.Show();
        }


        private void btnConsultarSISDOC_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(ViewModel.TxtConsultaSISDOC))
            {
                MessageBox.Show("SISDOC deve ser informado.", "Detalhes Empréstimo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            ViewModel.ConsultarSISDOCCmd.Execute(null);

            // TxtConsultaSISDOC was checked as non-empty above, so an empty value here means the
            // command cleared it, and only then does the search window close.
            if (string.IsNullOrEmpty(ViewModel.TxtConsultaSISDOC))
                extConsultaSISDOC.Close();
        }

        private void btnRemoverSISDOC_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.RemoverSISDOCCmd.Execute((ItemEmprestimoVO)((Button)sender).Tag);
        }

        private void btnAdicionarItensEspecial_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsSolicitacaoEspecial = true;
            ViewModel.ListaAgrupador = new ObservableCollection<TB_AGRUPADOR>();
            ViewModel.ListaDocumento = new ObservableCollection<TB_DOCUMENTOS>();
            ViewModel.ListaConsultaSISDOC = new ObservableCollection<ItemEmprestimoVO>();
            extNovosItensEmprestimo.Caption = string.Format("Solicitação especial de novos Itens do Empréstimo {0}", ViewModel.EmprestimoSelecionado.CO_SEQ_EMPRESTIMO);
            extNovosItensEmprestimo.Show();
        }

        private void RevalidarEnderecamento_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.RevalidarEnderecamentoCmd.Execute((ItemEmprestimoVO) ((MenuItem)sender).Tag);
        }

        private void btnLocalizarPelaEntrada_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;

            // When TipoItem is "1", the item is located through a document search flagged with
            // IsLocalizarPelaEntradaSisdoc; any other item asks for confirmation and runs the
            // command directly.
            if (ViewModel.ItemEmprestimoSelecionado.TipoItem == "1")
            {
                // With this flag false, closing the search does not reopen the new-items window.
                ViewModel.IsVinculoDocumentoAgrupador = false;
                consUnifView.ViewModel.CanSelectDocument = true;
                ViewModel.IsLocalizarPelaEntradaSisdoc = true;
                consUnifView.Guid = ViewModel.Guid;
                extConsultaDoc.Show();
            }
            else
            {
                string msg = "Deseja localizar empréstimo pela entrada?";
                if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {                    
                    ViewModel.LocalizarPelaEntradaCmd.Execute(null);
                }
            }
        }

        private void extVinculoCaixa_Closing(object sender, CancelEventArgs e)
        {
            // The entered value is cleared on every close, so the window reopens empty for any
            // item.
            ViewModel.TxtCaixaVinculo = string.Empty;
        }

        private void btnShowDescLocalizacao_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            extDescLocalizacao.Show();
        }

        private void btnSalvarDescLocalizacao_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(ViewModel.TxtDescricaoLocalizacao))
            {
                MessageBox.Show("Descrição de localização deve ser informada.", "Detalhes Empréstimo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            string msg = "Deseja salvar descrição de localização?";
            if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.SalvarDescricaoLocalizacaoCmd.Execute(null);
                // The text is cleared after saving so the next item starts with an empty
                // description and a counter of 200.
                txtDescLocalizacao.Text = string.Empty;
                extDescLocalizacao.Close();
            }
        }

        private void txtDescLocalizacao_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The counter shows the characters left out of MaxLength 200; for example, 150 typed
            // shows 50, and at 200 the border turns red and focus moves to Save.
            lblCountDescLocalizacao.Content = 200 - txtDescLocalizacao.Text.Length;
            txtDescLocalizacao.BorderBrush = (200 - txtDescLocalizacao.Text.Length) == 0 ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Black;

            if (txtDescLocalizacao.Text.Length == 200)
                btnSalvarDescLocalizacao.Focus();

            // Save stays disabled while the text is empty, matching the initial IsEnabled="False".
            btnSalvarDescLocalizacao.IsEnabled = (txtDescLocalizacao.Text.Length) > 0;
        }

        /// <summary>
        /// Método para fazer o set's nos campos do modal e chamar show do modal extFinalizarItemEmprestimo. 
        /// </summary>
        /// <param name="titleModal">Título do modal - ChildWindow.</param>
        private void ShowModalFinalizar(string titleModal)
        {
            extFinalizarItemEmprestimo.Caption = titleModal;
            // The selection and justification are reset on every open, so a value from an earlier
            // finalization cannot be submitted again.
            ViewModel.InconsistenciaSelecionada = new TA_INCONSISTENCIA_LOCALIZACAO();
            ViewModel.TextoJustificativa = string.Empty;
            extFinalizarItemEmprestimo.Show();
        }

        private void btnCancelarEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            extCancelarEmprestimo.Show();         
        }

        private void btnSalvarCancEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            // Both the justification and an attached file are required before the cancel command
            // runs.
            if (string.IsNullOrEmpty(ViewModel.FileNameAnexoCancelamento) || string.IsNullOrEmpty(ViewModel.JustificativaCancelamento))
            {
                MessageBox.Show("Justificativa e anexo de arquivo devem são obrigatórios.", "Detalhes Empréstimo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            ViewModel.CancelarEmprestimoCmd.Execute(null);
            // The window closes right after the command runs, whatever its outcome.
            extCancelarEmprestimo.Close();
        }

        private void btnAnexarCancEmprestimo_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Arquivos (*.pdf,*.msg)|*.pdf;*.msg";

            // Cancelling the dialog clears any file chosen earlier, so the check in
            // btnSalvarCancEmprestimo_Click blocks saving.
            if (dlg.ShowDialog() == true)
                ViewModel.FileNameAnexoCancelamento = dlg.FileName;
            else
                ViewModel.FileNameAnexoCancelamento = string.Empty;
        }

        private void btnDesabilitarSISDOC_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            string msg = "Deseja desabilitar o sisdoc?";
            if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.DesabilitarSISDOCCmd.Execute(null);
            }
        }

        private void ForçarDevoluçaoItem_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ItemEmprestimoSelecionado = (ItemEmprestimoVO)((MenuItem)sender).Tag;
            string msg = "Deseja forçar a devolução do Item?";
            if (Microsoft.Windows.Controls.MessageBox.Show(msg, "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.ForçarDevoluçaoItemCmd.Execute(null);
            }
        }
    }
}
