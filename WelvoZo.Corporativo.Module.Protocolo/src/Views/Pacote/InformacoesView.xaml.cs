/*
 * Drives a WPF form for creating, editing and printing "agrupador" records, showing, hiding and
 * locking fields according to the group type chosen in cbGrupo, which is identified by its letter
 * code (DS_LETRA_ETIQ, such as CX, PC or MF). Picking a type runs cbGrupo_SelectedItemChanged,
 * which rearranges the form and asks the view model to load metadata and dimension options.
 * btnGerar_Click runs ValidaCampos and then the view model's GerarAgrupadorCmd. The view model
 * reaches back into the view through AgrupadorSalvoCMD, which runs PacoteGerado on the UI
 * dispatcher to lock the saved record, offer label printing, show generated PDFs in
 * chwPDF/pdfViewer, and optionally reset the form through LimparCampos. The view also hooks the
 * main window's Closing event so that closing can be refused while a microfilm duplication has not
 * finished.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using System.ComponentModel.Composition;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using Microsoft.Practices.Prism.Logging;
using C1.WPF.FlexGrid;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Collections.ObjectModel;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;


namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class InformacoesView : EditarAgrupadorViewBase<InformacoesViewModel>
    {
        /// <summary>
        /// Given to the view model as AgrupadorSalvoCMD in the constructor. Its object argument
        /// reaches PacoteGerado, which reads it as one of the strings "impressaoLote",
        /// "printPacote" or "alterPacote", or otherwise casts it to bool.
        /// </summary>
        private DelegateCommand<object> _commandPacoteGerado;
        /// <summary>
        /// Wrap NextPage, which moves one page forward, and LastPage, which moves one page back.
        /// Both are built in the constructor and kept in these fields.
        /// </summary>
        private DelegateCommand NextPageCmd;
        private DelegateCommand LastPageCmd;

        #region Construtores
        /// <summary>
        /// InitializeComponent has to run first, because every named control used below and in the
        /// handlers is assigned by it. ViewModel comes from the EditarAgrupadorViewBase base class
        /// and receives the callback command before any save can call it.
        /// </summary>
        public InformacoesView()
        {
            InitializeComponent();
            _commandPacoteGerado = new DelegateCommand<object>(this.PacoteGerado);
            ViewModel.AgrupadorSalvoCMD = _commandPacoteGerado;
            LastPageCmd = new DelegateCommand(LastPage);
            NextPageCmd = new DelegateCommand(NextPage);
            // Stays collapsed until PacoteGerado displays a saved agrupador (CO_SEQ_GRUPO > 0).
            // LimparCampos does not collapse it again.
            lblDataUsuarioCadastro.Visibility = Visibility.Collapsed;
            // The handler is attached while the view is loaded and removed when it is unloaded
            // with no duplication running, so instances no longer shown are not kept reachable
            // from the main window.
            this.Loaded += (s, e) =>
            {
                // Removing the handler before adding it leaves a single subscription even when
                // Loaded fires more than once, as WPF does each time a control is reattached to
                // the visual tree. Without the removal, the warning and the cancel would run once
                // for every extra subscription.
                System.Windows.Application.Current.MainWindow.Closing -= MainWindow_Closing;
                System.Windows.Application.Current.MainWindow.Closing += MainWindow_Closing;
            };
            this.Unloaded += (s, e) =>
            {
                // When IsCompleteDuplicate is false at unload, the handler stays attached, so
                // MainWindow_Closing can still cancel the close after the view leaves the screen.
                // A later Loaded removes it and adds it back rather than attaching it twice.
                if (ViewModel.IsCompleteDuplicate)
                    System.Windows.Application.Current.MainWindow.Closing -= MainWindow_Closing;
            };
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Função que verifica se o processamento da duplicação do microfilme foi concluída
        /// Em caso negativo, cancela o evento, evitando a possibilidade do usuário fechar o programa até que a duplicação do microfilme seja terminada.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {           
            // This view subscribes itself to the main window's Closing event while it is loaded or
            // its duplication runs, so such an instance can veto closing. While
            // IsCompleteDuplicate is false, closing is cancelled and the user is told to wait for
            // the duplication to finish.
            if (!ViewModel.IsCompleteDuplicate)
            {
                // The message box is modal, so the close is cancelled only after the user
                // dismisses it. Setting Cancel keeps the main window open. If IsCompleteDuplicate
                // is true, nothing is shown and the close goes ahead.
                MessageBox.Show("Duplicação de microfilme em processamento. Aguarde um momento e tente novamente após finalização do mesmo.", "Tipificador", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Loaded handler wired in XAML. A default type is picked only when nothing is selected or
        /// the selected TA_TIPO_GRUPO has CO_SEQ_TIPO_GRUPO 0, so a type already set, for example
        /// by loading a record, is kept. The cast requires SelectedItem to be a TA_TIPO_GRUPO.
        /// MaxHeightMetas is 59% of ActualHeight with the fraction dropped: an 800-pixel view gives
        /// 472.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // IsUserEmpresaSolrevia users default to type 7 and get the combo disabled. Everyone
            // else defaults to type 1. FirstOrDefault leaves the selection null if the list has no
            // such id.
            if ((this.cbGrupo.SelectedItem == null)||(((TA_TIPO_GRUPO)this.cbGrupo.SelectedItem).CO_SEQ_TIPO_GRUPO == 0))
                this.cbGrupo.SelectedItem = ViewModel.IsUserEmpresaSolrevia ? ViewModel.ListaGrupo.FirstOrDefault(n => n.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE) : ViewModel.ListaGrupo.FirstOrDefault(n => n.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.PACOTE);

            //Altura Máxima dos campos de inclusao de metadados
            ViewModel.MaxHeightMetas = (int)(this.ActualHeight * 0.59);

            // Disabling runs after the preselection, so these users keep the preselected type.
            // LimparCampos applies the same rule when the form is reset.
            if (ViewModel.IsUserEmpresaSolrevia)
                this.cbGrupo.IsEnabled = false;
           
        }

        /// <summary>
        /// Asks pdfViewer for the page after its current PageNumber. What happens beyond the last
        /// page is decided by the viewer's GoToPage.
        /// </summary>
        private void NextPage()
        {
            this.pdfViewer.GoToPage(this.pdfViewer.PageNumber + 1);
        }

        /// <summary>
        /// Despite its name, this steps back one page from the current PageNumber instead of
        /// jumping to the end.
        /// </summary>
        private void LastPage()
        {
            this.pdfViewer.GoToPage(this.pdfViewer.PageNumber - 1);
        }

        /// <summary>
        /// Callback that the view model runs through AgrupadorSalvoCMD. The whole body is queued
        /// with Dispatcher.BeginInvoke, so the caller returns at once and the control changes
        /// happen later on the UI thread. The body first adjusts the form to the saved agrupador's
        /// type. It then branches on imprimir: "impressaoLote" handles batch results, "printPacote"
        /// prints the loaded PDF, and any other value is cast to bool to decide whether to offer
        /// label printing and a new record.
        /// </summary>
        private void PacoteGerado(object imprimir)
        {
            // Both names are filled from selUnidadeCaixa only when the user agrees to print a
            // label. When no company or unit is chosen they go to the label printer as empty
            // strings.
            string nomeEmpresa = string.Empty;
            string nomeUnidade = string.Empty;

            this.Dispatcher.BeginInvoke((Action)(() => 
            {
                // A positive CO_SEQ_GRUPO marks a saved record. Its type, number and parent group
                // are locked and the clear button is shown. The quantity field is hidden because
                // cbGrupo_SelectedItemChanged offers quantity only for new records.
                if ((ViewModel.Agrupador != null) && (ViewModel.Agrupador.CO_SEQ_GRUPO > 0))
                {
                    cbGrupo.IsEnabled = false;
                    cbProdutos.IsEnabled = true;
                    txtNumero.IsReadOnly = true;
                    txtGrupoPai.IsReadOnly = true;
                    btnLimpar.Visibility = Visibility.Visible;
                    txtQtde.Visibility = Visibility.Collapsed;
                    lblQtde.Visibility = Visibility.Collapsed;
                    lblDataUsuarioCadastro.Visibility = Visibility.Visible;

                    // Each comparison resolves a letter code to its id through
                    // TipoGrupoCache.BuscarGrupo. Types outside PL, MD, ST, PT, AR, FL and GV show
                    // the parent group, product and document type fields. The listed types show
                    // the parent group but collapse the product and document type inputs. The
                    // per-type blocks further down override single controls, so the final layout
                    // depends on both steps.
                    if (((ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("AR").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                        && (ViewModel.Agrupador.CO_TIPO_GRUPO != TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO)))
                    {
                        lblGrupoPai.Visibility = Visibility.Visible;
                        txtGrupoPai.Visibility = Visibility.Visible;

                        lblProdutos.Visibility = Visibility.Visible;
                        autoProduto.Visibility = Visibility.Visible;

                        lblTipoDocumento.Visibility = Visibility.Visible;
                        autoTipoDocumento.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // The else branch leaves lblProdutos unchanged, so the product label keeps
                        // whatever visibility it had before.
                        lblGrupoPai.Visibility = Visibility.Visible;
                        txtGrupoPai.Visibility = Visibility.Visible;

                        autoProduto.Visibility = Visibility.Collapsed;

                        lblTipoDocumento.Visibility = Visibility.Collapsed;
                        autoTipoDocumento.Visibility = Visibility.Collapsed;
                    }
                }

                // The saved-record test is repeated so that the per-type adjustments run after the
                // general layout above. MF matches three blocks in turn. It clears PdfGerado, the
                // CD/MF block shows lblProdutos, and the last MF block collapses lblProdutos
                // again. The label ends collapsed because that block runs last.
                if ((ViewModel.Agrupador != null) && (ViewModel.Agrupador.CO_SEQ_GRUPO > 0))
                {
                    // With PdfGerado empty for CX and MF, the later Length check does not reopen
                    // an earlier PDF for these types. When imprimir is true, control falls through
                    // to the label question instead.
                    if ((ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO) || 
                        (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO))
                        ViewModel.PdfGerado = string.Empty;

                    // For CA, the auto-complete boxes are refilled from the saved record's product
                    // and document type relations. Each falls back to empty text when its relation
                    // is null, the same rule LoadProdutoTipoDocumento follows.
                    if (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO)
                    {
                        autoProduto.Text = ViewModel.Agrupador.VW_PRODUTO != null ? ViewModel.Agrupador.VW_PRODUTO.NO_PRODUTO : string.Empty;
                        autoTipoDocumento.Text = ViewModel.Agrupador.VW_TIPO_DOCUMENTO != null ? ViewModel.Agrupador.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : string.Empty;
                    }

                    if ((ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CD").CO_SEQ_TIPO_GRUPO) || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO))
                    {
                        lblProdutos.Visibility = Visibility.Visible;
                        autoProduto.Visibility = Visibility.Collapsed;

                        lblTipoDocumento.Visibility = Visibility.Collapsed;
                        autoTipoDocumento.Visibility = Visibility.Collapsed;
                    }

                    // LC and LB hide the product and document type inputs together with their
                    // labels. This matches the layout their cases set in
                    // cbGrupo_SelectedItemChanged.
                    if (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO)
                    {
                        lblProdutos.Visibility = Visibility.Collapsed;
                        autoProduto.Visibility = Visibility.Collapsed;

                        lblTipoDocumento.Visibility = Visibility.Collapsed;
                        autoTipoDocumento.Visibility = Visibility.Collapsed;
                    }

                    if (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LB").CO_SEQ_TIPO_GRUPO)
                    {
                        lblProdutos.Visibility = Visibility.Collapsed;
                        autoProduto.Visibility = Visibility.Collapsed;

                        lblTipoDocumento.Visibility = Visibility.Collapsed;
                        autoTipoDocumento.Visibility = Visibility.Collapsed;
                    }

                    // A saved PC also has its product combo disabled. When imprimir is
                    // "alterPacote", a success message is shown and the callback ends here,
                    // skipping the batch, print and PDF steps below.
                    if (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PC").CO_SEQ_TIPO_GRUPO)
                    {
                        autoProduto.Visibility = Visibility.Collapsed;

                        lblTipoDocumento.Visibility = Visibility.Collapsed;
                        autoTipoDocumento.Visibility = Visibility.Collapsed;

                        cbProdutos.IsEnabled = false;

                        if (imprimir as string == "alterPacote")
                        {
                            MessageBox.Show("Pacote alterado com sucesso!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            return;
                        }
                    }

                    // PA keeps the product label and hides only the auto-complete box. The
                    // cbProdutos combo stays as the PA layout in cbGrupo_SelectedItemChanged set
                    // it.
                    if (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PA").CO_SEQ_TIPO_GRUPO)
                    {
                        lblProdutos.Visibility = Visibility.Visible;
                        autoProduto.Visibility = Visibility.Collapsed;
                    }
                    
                    if (this.ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO)
                    {
                        this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                        this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }

                // The batch branch runs only when Agrupadores holds at least one record. The
                // question uses the type description of the first record and the total count, so
                // three records ask about printing 3 labels. On yes, printing goes to
                // ImprimirEtiquetasEmLoteCMD. After that, a non-empty PdfGerado is shown in the
                // PDF window, otherwise the form is reset. The callback always returns after this
                // branch.
                if ((imprimir as string == "impressaoLote") && (ViewModel.Agrupadores.Count() > 0))
                {
                    if (MessageBox.Show(string.Format("{0}(s) cadastrado(s) com sucesso. Deseja imprimir {1} etiqueta(s)?", TipoGrupoCache.BuscarGrupoPeloID(ViewModel.Agrupadores.First().CO_TIPO_GRUPO).DS_DESCRICAO, ViewModel.Agrupadores.Count()), "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        ViewModel.ImprimirEtiquetasEmLoteCMD.Execute(null);
                    }

                    // This check runs whether or not the user chose to print the batch labels.
                    if (ViewModel.PdfGerado.Length > 0)
                    {
                        this.pdfViewer.LoadDocument(ViewModel.PdfGerado);

                        this.chwPDF.Show();
                    }
                    else
                        LimparCampos();

                    return;
                }
                
                else if( ( imprimir is string ) && (imprimir.ToString() == "printPacote") )
                {
                    // "printPacote" goes through the print button's handler, so the one-print rule
                    // for PC applies here as well. Passing null sender and event args is harmless
                    // because btnImprimir_Click_1 reads neither.
                    this.btnImprimir_Click_1( null, null );
                    return;
                }

                // Directory of the running executable. Each label PDF below is written there under
                // a new Guid file name, so every print gets its own file.
                string exePath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

                // A PDF produced by the save (non-empty PdfGerado) takes priority: it is shown,
                // and no label or new-record question follows. Otherwise imprimir is cast to bool.
                // True continues to the questions below, and false ends the callback with nothing
                // further changed.
                if (ViewModel.PdfGerado.Length > 0)
                {
                    this.pdfViewer.LoadDocument(ViewModel.PdfGerado);

                    this.chwPDF.Show();
                }
                else if((bool)imprimir)
                {
                    // While IsFinalizingMicrofilme is set, both the label question and the
                    // new-record question are skipped. The flag is reset to false at the end of
                    // this branch, so it silences one callback only.
                    if ((ViewModel.Agrupador != null) && (!ViewModel.IsFinalizingMicrofilme))
                    {
                        if (MessageBox.Show("Deseja imprimir a etiqueta?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // The names are read from the unit selector as it is now, not from the
                            // saved record.
                            if (this.selUnidadeCaixa.Empresa != null)
                                nomeEmpresa = this.selUnidadeCaixa.Empresa.DS_NOME_EMPRESA;

                            if (this.selUnidadeCaixa.Unidade != null)
                                nomeUnidade = this.selUnidadeCaixa.Unidade.DS_NOME_UNIDADE;

                            // Every type in this list prints the generic agrupador label. FL is
                            // not in the list and goes through ImprimirEtiquetaFileira below
                            // instead.
                            if ((ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CD").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PA").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("AR").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LB").CO_SEQ_TIPO_GRUPO))
                            {
                                // PathPDF is set before ImprimirEtiquetaAgrupador is called. When
                                // ImpressoraTSC is false, the file at that path is loaded into the
                                // viewer and shown. When it is true, nothing is displayed here.
                                WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF = string.Format("{0}/{1}.pdf", exePath, Guid.NewGuid());
                                WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImprimirEtiquetaAgrupador(ViewModel.Agrupador, nomeEmpresa, nomeUnidade, ViewModel.NomeProduto, ViewModel.TipoDocumento);
                                if (!WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImpressoraTSC)
                                {
                                    this.pdfViewer.LoadDocument(WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF);
                                    
                                    this.chwPDF.Show();
                                }
                            }

                            // FL calls ImprimirEtiquetaFileira with the formatted number and 1.
                            // PathPDF is given a new name first, but unlike the block above,
                            // nothing is loaded into the viewer afterwards.
                            if (this.ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                            {
                                WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF = string.Format("{0}/{1}.pdf", exePath, Guid.NewGuid());
                                WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImprimirEtiquetaFileira(ViewModel.Agrupador.NUMERO_FORMATADO, 1);
                            }
                        }

                        // The group index is saved before LimparCampos and restored afterward, so
                        // the next agrupador starts with the same type.
                        if ((!ViewModel.IsFinalizingMicrofilme && MessageBox.Show("Deseja gerar um novo agrupador?", "Agrupador", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes))
                        {
                            // On yes, a new record is started. Agrupador, its metadata and the
                            // formatted number are replaced before LimparCampos, which also
                            // replaces Agrupador and the metadata collection.
                            ViewModel.Agrupador = new TB_AGRUPADOR();
                            ViewModel.MetadatasAgrupador = null;
                            ViewModel.NumeroAgrupadorFormatado = null;
                            int nmIndice = this.cbGrupo.SelectedIndex;
                            this.LimparCampos();
                            ViewModel.apagarNumeroFormatadoHeader();
                            // IsReadOnly has to be false before the index is restored, because
                            // cbGrupo_SelectedItemChanged returns at once while IsReadOnly is true
                            // and would leave the reset layout in place.
                            ViewModel.IsReadOnly = false;
                            cbGrupo.SelectedIndex = nmIndice;
                        }
                    }

                    ViewModel.IsFinalizingMicrofilme = false;
                }
            }));

        }

        /// <summary>
        /// Prints the document currently in pdfViewer. The comparison unboxes the combo's
        /// SelectedValue as a byte, so SelectedValue must hold a boxed byte. For PC, printing is
        /// allowed once: after that, IsPrinted blocks further attempts with a message until
        /// LimparCampos resets it. Other types can print again and again, and IsPrinted is set each
        /// time.
        /// </summary>
        private void btnImprimir_Click_1(object sender, RoutedEventArgs e)
        {
            if ((byte)this.cbGrupo.SelectedValue == TipoGrupoCache.BuscarGrupo("PC").CO_SEQ_TIPO_GRUPO)
            { 
                if (!this.ViewModel.IsPrinted)
                {
                    this.pdfViewer.PrintDocument("");
                    this.ViewModel.IsPrinted = true;
                }
                else
                    MessageBox.Show("Só é possível imprimir o pacote uma única vez!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                this.pdfViewer.PrintDocument("");
                this.ViewModel.IsPrinted = true;
            }
        }

        /// <summary>
        /// Puts the form and view model back into a blank new-record state. Pinned values survive:
        /// the parent group text when TravarGrupoPai is set and the dimension when TravarcbDimensao
        /// is set, both toggled by the pin buttons. The reset also closes the PDF window, clears
        /// IsPrinted so a PC can be printed again, replaces Agrupador and Agrupadores with empty
        /// instances, and empties the envelope grids that exist. Setting SelectedIndex to -1 clears
        /// the type, and IsUserEmpresaSolrevia users then get their fixed type back at the end.
        /// </summary>
        private void LimparCampos()
        {
            ViewModel.IsEdition = false;
            ViewModel.IsReadOnly = false;
            // Same rule as UserControl_Loaded: only users without IsUserEmpresaSolrevia can change
            // the type.
            this.cbGrupo.IsEnabled = !ViewModel.IsUserEmpresaSolrevia;
            this.cbProdutos.Visibility = System.Windows.Visibility.Visible;
            this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
            this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
            this.lblTipoDocumento.Visibility = Visibility.Collapsed;
            this.autoTipoDocumento.Visibility = Visibility.Collapsed;
            this.gdrMetas.Visibility = System.Windows.Visibility.Hidden;
            this.txtQtde.Visibility = System.Windows.Visibility.Collapsed;
            this.lblQtde.Visibility = System.Windows.Visibility.Collapsed;
            // The unit selector is emptied and then hidden. cbGrupo_SelectedItemChanged shows it
            // again for every listed type.
            this.selUnidadeCaixa.Limpar();
            this.selUnidadeCaixa.Visibility = Visibility.Collapsed;
            ViewModel.VisibilidadeQtdeImagensPacote = System.Windows.Visibility.Collapsed;
            ViewModel.SaveVisible = System.Windows.Visibility.Visible;
            cbProdutos.IsEnabled = true;
            // IsReadOnly was set to false above, so if the selection change reaches
            // cbGrupo_SelectedItemChanged, that handler collapses the type-specific fields and
            // stops at its null check.
            this.cbGrupo.SelectedIndex = -1;
            this.txtNumero.Text = string.Empty;
            this.txtQtde.Text = string.Empty;
            if (!ViewModel.TravarGrupoPai)
            {
                this.txtGrupoPai.Text = string.Empty;
                ViewModel.GrupoPai = string.Empty;
            }
            if (!ViewModel.TravarcbDimensao)
            {
                cbDimensao.SelectedIndex = -1;
                // Uses an empty TB_DIMENSAO instead of null, so Dimensao stays non-null. That lets
                // cbGrupo_SelectedItemChanged compare its CO_TIPO_GRUPO with the chosen type and
                // reload the dimension options when they differ.
                ViewModel.Dimensao = new TB_DIMENSAO();
            }
            // A fresh empty collection instead of null, so code that enumerates the metadata, such
            // as mtxString_Loaded's Any check, gets a collection.
            ViewModel.MetadatasAgrupador = new ObservableCollection<RL_AGRUPADOR_METADATA>();
            ViewModel.IsPrinted = false;
            ViewModel.PdfGerado = string.Empty;
            ViewModel.NomeProduto = string.Empty;
            ViewModel.TipoDocumento = string.Empty;
            ViewModel.UsuarioCadastro = string.Empty;
            ViewModel.QtdeImagensPacote = string.Empty;
            this.autoProduto.Text = string.Empty;
            this.autoTipoDocumento.Text = string.Empty;
            // Closing the PDF window here means a reset during the batch branch never leaves an
            // earlier PDF on screen.
            this.chwPDF.Close();
            ViewModel.apagarNumeroFormatadoHeader();
            this.lblTipoDocumento.Visibility = Visibility.Collapsed;
            this.autoTipoDocumento.Visibility = Visibility.Collapsed;
            this.autoProduto.Visibility = Visibility.Collapsed;
            this.gdrMetas.Visibility = System.Windows.Visibility.Hidden;
            ViewModel.Agrupador = new TB_AGRUPADOR();
            ViewModel.Agrupadores = new List<TB_AGRUPADOR>();
            // The envelope grid views are optional on the view model. Each is emptied only when it
            // exists.
            if(ViewModel.MaloteGridView != null)
                ViewModel.MaloteGridView.ViewModel.ListMalotes = new ObservableCollection<TB_MALOTES>();

            if (ViewModel.MaloteBagGridView != null)
                ViewModel.MaloteBagGridView.ViewModel.ListMalotes = new ObservableCollection<TB_MALOTES>();

            // Users with IsUserEmpresaSolrevia get the type with CO_SEQ_TIPO_GRUPO 7 reselected,
            // matching what UserControl_Loaded does.
            if (ViewModel.IsUserEmpresaSolrevia)
            {
                this.cbGrupo.SelectedItem = ViewModel.ListaGrupo.FirstOrDefault(n => n.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE);
            }
        }

        /// <summary>
        /// The clear button becomes visible through PacoteGerado once a saved record is shown. It
        /// resets everything through LimparCampos.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.LimparCampos();

        }
        /// <summary>
        /// Checks the form before GerarAgrupadorCmd runs. It returns false at the first rule that
        /// fails, after showing that rule's message. Which rules apply depends on the type of
        /// ViewModel.Grupo: a company for CX, CA, PL, LC and LB; a dimension for PT, CX and CA; a
        /// numeric quantity for new PC, MD, ST and PT; known product and document type names for CX
        /// and CA; and edit and envelope limits for LACREBAG and LC.
        /// </summary>
        private bool ValidaCampos()
        {
            // Every later rule reads Grupo.CO_SEQ_TIPO_GRUPO, so a missing type has to be rejected
            // first.
            if (ViewModel.Grupo == null)
            {
                MessageBox.Show("O campo tipo de agrupador é obrigatório!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO) 
                || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO)
                || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO)
                || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO)
                || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LB").CO_SEQ_TIPO_GRUPO))
            {
                // Only the company is required. A missing unit is not checked here.
                if (selUnidadeCaixa.Empresa == null)
                {
                    MessageBox.Show("O campo de empresa é obrigatório", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO)
                 || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO)
                 || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO))
            {
                // A dimension counts as missing when it is null or when its CO_SEQ_DIMENSAO is 0.
                if (ViewModel.Dimensao == null || ViewModel.Dimensao.CO_SEQ_DIMENSAO == 0)
                {
                    MessageBox.Show("O campo dimensão é obrigatório", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            int result;
            // For a new PC, the quantity is required and must parse as an int: null, "" or "abc"
            // all fail. The next rule, for PT, MD and ST, rejects only a non-empty value that does
            // not parse, so a blank quantity passes there. Saved records (CO_SEQ_GRUPO not 0) skip
            // both checks.
            if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PC").CO_SEQ_TIPO_GRUPO)
                && (ViewModel.Agrupador.CO_SEQ_GRUPO == 0)
                && (!int.TryParse(ViewModel.Quantidade, out result)))
            {
                MessageBox.Show(Module.Protocolo.Resources.ALERTA_012, "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            if((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO
                || ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO 
                || ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                && (ViewModel.Agrupador.CO_SEQ_GRUPO == 0
                && (!String.IsNullOrEmpty(ViewModel.Quantidade) && !int.TryParse(ViewModel.Quantidade, out result))))
            {
                MessageBox.Show(Module.Protocolo.Resources.ALERTA_012, "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO) 
                || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO))
            {
                // An empty box skips the check, so the document type is optional. A typed value
                // must equal one entry of NomesTipoDocumentos through Equals, so "Contrato" typed
                // as "contrato" would not match a string entry.
                if (!string.IsNullOrEmpty(autoTipoDocumento.Text))
                {
                    bool achou = false;
                    foreach (var item in ViewModel.NomesTipoDocumentos)
                    {
                        if (item.Equals(autoTipoDocumento.Text))
                            achou = true;
                    }

                    if (!achou)
                    { 
                        MessageBox.Show("O tipo de documento inserido não é válido!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
                    

                // Same rule for the product box against NomesProdutos: empty passes, anything else
                // must match an entry exactly.
                if (!string.IsNullOrEmpty(autoProduto.Text))
                {
                    
                    bool achou = false;
                    foreach (var item in ViewModel.NomesProdutos)
                    {
                        if (item.Equals(autoProduto.Text))
                            achou = true;
                    }

                    if (!achou)
                    { 
                        MessageBox.Show("O nome de produto é inválido!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
                
            }

            //////Lacre bag, valida se é edição ou se tem algum envelope
            if ( ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACREBAG )
            {
                // Only new LACREBAG records pass this point. A saved one is rejected here whatever
                // its tramite state.
                if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                {
                    MessageBox.Show("Você não pode editar lacres bag!", "Lacre", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // A new LACREBAG needs at least one envelope in MaloteBagGridView, checked through
                // ExisteMalote. When that grid view is absent, the check is skipped.
                if (ViewModel.MaloteBagGridView != null && !ViewModel.MaloteBagGridView.ViewModel.ExisteMalote())
                {
                    MessageBox.Show("É obrigatório vincular ao menos um envelope ao lacre BAG", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                {
                    if (ViewModel.Agrupador.CO_ULTIMO_TRAMITE != null)
                    {
                        MessageBox.Show("Você não pode editar lacres já tramitados!", "Lacre", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
            }



           
            //////Lacre, valida se é Solrevia que esta criando e se tem um envelope na lista, ou se é edição, ou se foi tramitado

            if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO))
            {
                // A saved LC is rejected when either the current user or the agrupador's origin is
                // IsEmpresaSolrevia/AgrupadorIsSolrevia. A saved LC that has been forwarded
                // (CO_ULTIMO_TRAMITE set) is rejected only when AgrupadorIsSolrevia is true.
                if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                {
                    if (WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.IsEmpresaSolrevia
                        || ViewModel.AgrupadorIsSolrevia)
                    {
                        MessageBox.Show("Você não pode editar lacres criados na CYROVAN!", "Lacre", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }

                // A new LC needs envelopes only when the current user is IsEmpresaSolrevia and the
                // grid exists.
                if (ViewModel.Agrupador.CO_SEQ_GRUPO == 0)
                    if (ViewModel.MaloteGridView != null && !ViewModel.MaloteGridView.ViewModel.ExisteMalote())
                        if (WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.IsEmpresaSolrevia)
                        {
                            MessageBox.Show("Você precisa incluir os envelopes na aba Envelopes!", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false;
                        }

                if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                {
                    if ((ViewModel.Agrupador.CO_ULTIMO_TRAMITE != null) &&
                        (ViewModel.AgrupadorIsSolrevia))
                    {
                        MessageBox.Show("Você não pode editar lacres já tramitados!", "Lacre", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
            }

            // Types matched by none of the rules pass once a type is selected.
            return true;
        }

        /// <summary>
        /// Rebuilds the form whenever the type selection changes. It does nothing while the view
        /// model is read-only or while txtQtde is still null. It first collapses the common
        /// optional controls and unlocks company and unit, then stops if the selection is empty.
        /// Otherwise it applies the per-type layout by DS_LETRA_ETIQ, sets the parent group's
        /// visibility and editability, and finally asks the view model for metadata (new records
        /// only) and for dimension options (when the current dimension belongs to another type).
        /// </summary>
        private void cbGrupo_SelectedItemChanged(object sender, C1.WPF.PropertyChangedEventArgs<object> e)
        {
            if ((ViewModel.IsReadOnly) || (txtQtde == null))
                return;
            // The cast requires the combo's items to be TA_TIPO_GRUPO. A null selection passes the
            // cast and is caught by the check below.
            TA_TIPO_GRUPO grupo = (TA_TIPO_GRUPO)cbGrupo.SelectedItem;
            txtQtde.Visibility = System.Windows.Visibility.Collapsed;
            lblQtde.Visibility = System.Windows.Visibility.Collapsed;
            lblCodAgrupador.Visibility = System.Windows.Visibility.Collapsed;
            this.txtNumero.Visibility = System.Windows.Visibility.Collapsed;
            this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
            lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
            autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
            this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Collapsed;
            // Company and unit are unlocked on every change because only LC and LB lock them again
            // below.
            selUnidadeCaixa.EmpresaReadOnly = false;
            selUnidadeCaixa.UnidadeReadOnly = false;

            if (grupo == null)
                return;

            // Each case sets most controls explicitly, overwriting the previous type's layout.
            // Controls a case leaves alone keep the state from the reset above: CD, for example,
            // never touches autoProduto or the document type fields, so they stay collapsed.
            switch (grupo.DS_LETRA_ETIQ)
            {
                case ("AR"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    // AR, and FL and GV further down, move stkGrupoPrincipal to grid row 1. No
                    // case moves it elsewhere, so the stack stays in row 1 for later selections.
                    Grid.SetRow(this.stkGrupoPrincipal, 1);
                    break;
                case ("PC"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    // Quantity is offered only for a new PC (CO_SEQ_GRUPO 0), which then hides the
                    // metadata grid. A saved PC shows its metadata instead. MD, ST and PT apply
                    // the same quantity rule but keep the grid visible.
                    if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Collapsed;
                        this.txtQtde.Visibility = System.Windows.Visibility.Collapsed;
                        this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Visible;
                        this.txtQtde.Visibility = System.Windows.Visibility.Visible;
                        this.gdrMetas.Visibility = System.Windows.Visibility.Hidden;
                    }
                    break;
                case ("MF"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case ("CX"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Visible;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Visible;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Visible;
                    break;
                case ("LC"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    // Hidden rather than Collapsed keeps the space of the number label and box in
                    // the layout while they are invisible.
                    this.lblCodAgrupador.Visibility = System.Windows.Visibility.Hidden;
                    this.txtNumero.Visibility = System.Windows.Visibility.Hidden;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    // LC and LB set the unit to the logged-in user's UsuarioWPF.Unidade and make
                    // both company and unit read-only, so the user cannot change them.
                    this.selUnidadeCaixa.Unidade = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.Unidade;
                    this.selUnidadeCaixa.EmpresaReadOnly = true;
                    this.selUnidadeCaixa.UnidadeReadOnly = true;
                    break;
                case ("LB"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblCodAgrupador.Visibility = System.Windows.Visibility.Hidden;
                    this.txtNumero.Visibility = System.Windows.Visibility.Hidden;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Unidade = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.Unidade;
                    this.selUnidadeCaixa.EmpresaReadOnly = true;
                    this.selUnidadeCaixa.UnidadeReadOnly = true;
                    break;
                // CA sets the parent group controls itself, and the check after the switch sets
                // them to Visible again.
                case ("CA"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Visible;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Visible;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.lblGrupoPai.Visibility = System.Windows.Visibility.Visible;
                    this.txtGrupoPai.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Visible;
                    break;
                case ("CD"):
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case ("PL"):
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case ("MD"):
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Collapsed;
                        this.txtQtde.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Visible;
                        this.txtQtde.Visibility = System.Windows.Visibility.Visible;
                    }
                    break;
                case ("ST"):
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Collapsed;
                        this.txtQtde.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Visible;
                        this.txtQtde.Visibility = System.Windows.Visibility.Visible;
                    }
                    break;
                case ("PT"):
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Visible;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Visible;
                    if (ViewModel.Agrupador.CO_SEQ_GRUPO != 0)
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Collapsed;
                        this.txtQtde.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.lblQtde.Visibility = System.Windows.Visibility.Visible;
                        this.txtQtde.Visibility = System.Windows.Visibility.Visible;
                    }
                    break;
                case ("PA"):
                    this.cbProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                // FL and GV share one layout.
                case ("FL"):
                case ("GV"):
                    this.gdrMetas.Visibility = System.Windows.Visibility.Visible;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Visible;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    Grid.SetRow(this.stkGrupoPrincipal, 1);
                    break;
                // Letter codes without a case get the product combo and the unit selector, with
                // the metadata grid hidden.
                default:
                    this.cbProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.lblProdutos.Visibility = System.Windows.Visibility.Visible;
                    this.autoProduto.Visibility = System.Windows.Visibility.Collapsed;
                    lblTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    autoTipoDocumento.Visibility = System.Windows.Visibility.Collapsed;
                    this.selUnidadeCaixa.Visibility = System.Windows.Visibility.Visible;
                    this.gdrMetas.Visibility = System.Windows.Visibility.Hidden;
                    this.btnTravarGrupoPaiEntrada.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnTravarcbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.lblDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    this.cbDimensao.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }


            // The parent group is shown for every type except PL, MD, ST, PT, LC and LB.
            if ((grupo.DS_LETRA_ETIQ != "PL") && (grupo.DS_LETRA_ETIQ != "MD") 
                && (grupo.DS_LETRA_ETIQ != "ST") && (grupo.DS_LETRA_ETIQ != "PT")
                && (grupo.DS_LETRA_ETIQ != "LC")
                && (grupo.DS_LETRA_ETIQ != "LB"))
            {
                this.lblGrupoPai.Visibility = System.Windows.Visibility.Visible;
                this.txtGrupoPai.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.lblGrupoPai.Visibility = System.Windows.Visibility.Collapsed;
                this.txtGrupoPai.Visibility = System.Windows.Visibility.Collapsed;
            }


            // Only CX and CA make the parent group editable. For every other type the box is
            // read-only and cleared, so a value typed for CX or CA does not carry over.
            // txtGrupoPai_LostFocus searches only while the box is editable.
            if (grupo.DS_LETRA_ETIQ != "CX" && grupo.DS_LETRA_ETIQ != "CA")
            {
                this.txtGrupoPai.IsReadOnly = true;
                this.txtGrupoPai.Text = string.Empty;
            }
            else
            {
                this.txtGrupoPai.IsReadOnly = false;
            }

            ViewModel.IsReadOnly = false;
            // Metadata definitions are loaded by type id only for a new record, so a saved
            // agrupador keeps the metadata it was loaded with. Dimension options reload only when
            // the current Dimension's CO_TIPO_GRUPO differs from the new type, and a null
            // Dimension skips the reload.
            if (ViewModel.Agrupador.CO_SEQ_GRUPO == 0)
            {
                ViewModel.CarregarMetadatasCmd.Execute(grupo.CO_SEQ_TIPO_GRUPO);
            }
            if (ViewModel.Dimensao != null && ViewModel.Dimensao.CO_TIPO_GRUPO != grupo.CO_SEQ_TIPO_GRUPO)
            {
                ViewModel.CarregarDimensaoCmd.Execute(grupo.CO_SEQ_TIPO_GRUPO);
            }
        }
        
        /// <summary>
        /// Gives the masked box the "vd" validation decorator style from the view's resources
        /// unless it already has that style. Both branches assign the same style, one for a
        /// different style and one for none. The sender must be a C1MaskedTextBox.
        /// </summary>
        private void C1MaskedTextBox_PreviewMouseLeftButtonDown( object sender, System.Windows.Input.MouseButtonEventArgs e )
        {
            var c1Text = sender as C1.WPF.C1MaskedTextBox;

            if (c1Text.ValidationDecoratorStyle != null && !c1Text.ValidationDecoratorStyle.Equals(base.Resources["vd"]))
                c1Text.ValidationDecoratorStyle = base.Resources["vd"] as Style;
            else if(c1Text.ValidationDecoratorStyle == null)
             c1Text.ValidationDecoratorStyle = base.Resources["vd"] as Style;
            
        }

        /// <summary>
        /// Same style assignment as the mouse handler above, for focus that arrives by keyboard.
        /// </summary>
        private void C1MaskedTextBox_PreviewGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            var c1Text = sender as C1.WPF.C1MaskedTextBox;

            if (c1Text.ValidationDecoratorStyle != null && !c1Text.ValidationDecoratorStyle.Equals(base.Resources["vd"]))
                c1Text.ValidationDecoratorStyle = base.Resources["vd"] as Style;
            else if(c1Text.ValidationDecoratorStyle == null)
                c1Text.ValidationDecoratorStyle = base.Resources["vd"] as Style;
        }

        /// <summary>
        /// Fills the product and document type auto-complete boxes from the current agrupador's
        /// relations, using empty text for a null relation. It does nothing when Agrupador is null.
        /// </summary>
        public void LoadProdutoTipoDocumento()
        {
            if (ViewModel.Agrupador != null)
            {
                this.autoProduto.Text = ViewModel.Agrupador.VW_PRODUTO != null ? ViewModel.Agrupador.VW_PRODUTO.NO_PRODUTO : string.Empty;
                this.autoTipoDocumento.Text = ViewModel.Agrupador.VW_TIPO_DOCUMENTO != null ? ViewModel.Agrupador.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : string.Empty;
            }
        }

        private void btnAddField_Click( object sender, System.Windows.RoutedEventArgs e )
        {
            // Each add-field button carries a metadata code in its Tag, which must be set. The
            // code reaches AdicionarMetadatasCmd as a string.
            var codigoMetadata = ( ( System.Windows.Controls.Button )sender ).Tag.ToString();
            ViewModel.AdicionarMetadatasCmd.Execute(codigoMetadata);
        }

        /// <summary>
        /// Starts a save, and nothing happens unless ValidaCampos passes. For CD and MF, the
        /// product name comes from the cbProdutos text (empty when blank) and TipoDocumento keeps
        /// its previous value. Every other type takes both values from the auto-complete boxes.
        /// GerarAgrupadorCmd runs with an empty string argument.
        /// </summary>
        private void btnGerar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.ValidaCampos())
            {
                if ((ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CD").CO_SEQ_TIPO_GRUPO) 
                    || (ViewModel.Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO))
                    ViewModel.NomeProduto = !string.IsNullOrEmpty(cbProdutos.Text) ? cbProdutos.Text : string.Empty;
                else
                {
                    ViewModel.NomeProduto = autoProduto.Text;
                    ViewModel.TipoDocumento = autoTipoDocumento.Text;
                }

                // The label unit picked on the form is the one the group is saved with.
                ViewModel.Unidade = selUnidadeCaixa.Unidade;
                ViewModel.GerarAgrupadorCmd.Execute("");
            }
        }

        private void txtGrupoPai_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only an editable parent group box, which means CX or CA, starts PesquisarPalletCmd
            // when focus leaves it.
            if (!txtGrupoPai.IsReadOnly)
            {
                ViewModel.PesquisarPalletCmd.Execute(null);
            }
        }

        private void txtGrupoPai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                txtGrupoPai.Focus();
            }
        }

        /// <summary>
        /// Pin toggle for the parent group. The state is read from the button's current image by
        /// comparing its Source string with the closed-icon pack URI, and the closed icon marks the
        /// pinned state. Starting from the open icon, a click sets the closed icon and fixar
        /// becomes true. Clicking again sets the open icon and fixar becomes false. Only the
        /// parent-group pin button updates TravarGrupoPai, which LimparCampos uses to keep the
        /// parent group text.
        /// </summary>
        private void btnFixar_Click(object sender, RoutedEventArgs e)
        {
            Uri setada = new Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon.png");
            Uri naoSetada = new Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon-fechado.png");
            bool fixar = false;
            Button button = (Button)sender;

            if (((Image)button.Content).Source.ToString().Equals(naoSetada.AbsoluteUri))
            {
                ((Image)button.Content).Source = new BitmapImage(setada);
            }
            else
            {
                ((Image)button.Content).Source = new BitmapImage(naoSetada);
                fixar = true;
            }

            if (button.Name == btnTravarGrupoPaiEntrada.Name)
            {
                ViewModel.TravarGrupoPai = fixar;
            }
        }

        /// <summary>
        /// Same toggle for the dimension pin. The closed icon means pinned, and the state drives
        /// TravarcbDimensao, which LimparCampos uses to keep the chosen dimension.
        /// </summary>
        private void btnFixarDimensao_Click(object sender, RoutedEventArgs e)
        {
            Uri setada = new Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon.png");
            Uri naoSetada = new Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon-fechado.png");
            bool fixar = false;
            Button button = (Button)sender;

            if (((Image)button.Content).Source.ToString().Equals(naoSetada.AbsoluteUri))
            {
                ((Image)button.Content).Source = new BitmapImage(setada);
            }
            else
            {
                ((Image)button.Content).Source = new BitmapImage(naoSetada);
                fixar = true;
            }

            if (button.Name == btnTravarcbDimensao.Name)
            {
                ViewModel.TravarcbDimensao = fixar;
            }
        }

        /// <summary>
        /// Reprints the label for the current agrupador without asking, following the same steps as
        /// the label print in PacoteGerado. Here FL is in the generic list, so it gets
        /// ImprimirEtiquetaAgrupador instead of ImprimirEtiquetaFileira. Types outside the list
        /// print nothing.
        /// </summary>
        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Agrupador != null)
            {
                string nomeEmpresa = string.Empty;
                string nomeUnidade = string.Empty;

                if (this.selUnidadeCaixa.Empresa != null)
                    nomeEmpresa = this.selUnidadeCaixa.Empresa.DS_NOME_EMPRESA;

                if (this.selUnidadeCaixa.Unidade != null)
                    nomeUnidade = this.selUnidadeCaixa.Unidade.DS_NOME_UNIDADE;

                string exePath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

                if ((ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CX").CO_SEQ_TIPO_GRUPO)
                    || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CA").CO_SEQ_TIPO_GRUPO)
                    || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("CD").CO_SEQ_TIPO_GRUPO)
                    || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO)
                    || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PA").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("AR").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                                || (ViewModel.Agrupador.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("LB").CO_SEQ_TIPO_GRUPO))
                {
                        // A new Guid file name is used for each print. The file is loaded into the
                        // viewer only when ImpressoraTSC is false.
                        WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF = string.Format("{0}/{1}.pdf", exePath, Guid.NewGuid());
                        WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImprimirEtiquetaAgrupador(ViewModel.Agrupador, nomeEmpresa, nomeUnidade, ViewModel.NomeProduto, ViewModel.TipoDocumento);
                    if (!WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImpressoraTSC)
                    {
                        this.pdfViewer.LoadDocument(WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF);

                        this.chwPDF.Show();
                    }
                }
            }
        }

        private void pdfViewer_MouseLeftButtonUp( object sender, System.Windows.Input.MouseButtonEventArgs e )
        {
            // On each left-button release, stores the viewer's selected text in
            // Application.Current.Properties under "ValorAreaTransferencia", where any code with
            // access to the application object can read it.
            System.Windows.Application.Current.Properties["ValorAreaTransferencia"] = this.pdfViewer.SelectedText;
        }

        /// <summary>
        /// Configures each metadata masked box as it loads, using the metadata code in its Tag.
        /// Enablement is decided in order and later rules override earlier ones: the relationship
        /// rule, then saved LACRE or LACREBAG records, then the MF, GV and FL read-only id lists,
        /// and last PL and ST. A box disabled by the relationship rule therefore ends up enabled
        /// when PL is selected. Finally, an unmasked metadata with a Tamanho gets it as MaxLength.
        /// </summary>
        private void mtxString_Loaded( object sender, RoutedEventArgs e )
        {
            if ( sender != null && sender.GetType() == typeof( C1.WPF.C1MaskedTextBox ) && ( ( C1.WPF.C1MaskedTextBox )sender ).Tag != null )
            {
                if ( ( ViewModel.MetadatasAgrupador != null ) && ( ViewModel.MetadatasAgrupador.Any() ) )
                {
                    // The Tag is unboxed as short, so it must hold a boxed short. The code is
                    // matched against CO_METADATA here and, converted to int, against relationship
                    // entries whose Key is "CO_METADATA".
                    var codigoMetadata = ( short )( ( C1.WPF.C1MaskedTextBox )sender ).Tag;
                    var metadataSelecionado = ViewModel.MetadatasAgrupador.FirstOrDefault( p => p.CO_METADATA == codigoMetadata );

                    if (ViewModel.MetadatasRelacionamento.Any())
                    {
                        ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = !ViewModel.MetadatasRelacionamento.Any(p => p.Key.Equals("CO_METADATA") && p.Value.Equals((int)codigoMetadata));
                    }

                    if ((ViewModel.Agrupador != null) && (ViewModel.Agrupador.CO_SEQ_GRUPO != 0))
                    {
                        // Saved LACRE and LACREBAG records have all their metadata boxes disabled,
                        // unless a type rule below enables them again.
                        if (ViewModel.Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE || ViewModel.Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACREBAG)
                        {
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = false;
                        }
                    }

                    // Type rules apply only when the combo holds a TA_TIPO_GRUPO. For MF, GV and
                    // FL a box is enabled exactly when its code is not in that type's read-only id
                    // list.
                    if (this.cbGrupo.SelectedIndex > -1 && this.cbGrupo.SelectedItem != null && this.cbGrupo.SelectedItem.GetType() == typeof(TA_TIPO_GRUPO))
                    {
                        TA_TIPO_GRUPO grupo = (TA_TIPO_GRUPO)cbGrupo.SelectedItem;

                        if (grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MF").CO_SEQ_TIPO_GRUPO)
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = !ViewModel.IdsMetasReadOnlyMicrofilme.Contains(codigoMetadata);

                        if (grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO)
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = !ViewModel.IdsMetasReadOnlyGaveta.Contains(codigoMetadata);

                        if (grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = !ViewModel.IdsMetasReadOnlyFileira.Contains(codigoMetadata);

                        if (grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO)
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = true;

                        if (grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                            ((C1.WPF.C1MaskedTextBox)sender).IsEnabled = true;
                    }

                    // MaxLength is applied only to metadata with an empty Mascara and a Tamanho
                    // value. Masked metadata keeps the box's existing MaxLength.
                    if ((metadataSelecionado != null) && (string.IsNullOrEmpty(metadataSelecionado.ITipoMetadata.Mascara)))
                    {
                        if (metadataSelecionado.ITipoMetadata.Tamanho.HasValue)
                            ((TextBox)sender).MaxLength = (short)metadataSelecionado.ITipoMetadata.Tamanho;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, runs GerarTermoAberturaCmd and loads PdfGerado right after
        /// Execute returns. This works only if the command has set PdfGerado by the time it
        /// returns.
        /// </summary>
        private void btnGerarTermoAbertura_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente gerar o termo de abertura da Caixa?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.GerarTermoAberturaCmd.Execute(null);

                this.pdfViewer.LoadDocument(this.ViewModel.PdfGerado);

                this.chwPDF.Show();
            }
        }

        /// <summary>
        /// IsBusy is set before FinalizarMicrofilmeCmd runs. Nothing in this view sets it back to
        /// false.
        /// </summary>
        private void btnFinalizarMicrofilme_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente finalizar o microfilme?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.IsBusy = true;

                this.ViewModel.FinalizarMicrofilmeCmd.Execute(null);
            }
        }

        /// <summary>
        /// Same pattern as the opening term: PdfGerado has to be filled by GerarTermoFechamentoCmd
        /// before it returns, or the viewer loads whatever PdfGerado held before.
        /// </summary>
        private void btnGerarTermoFechamento_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente gerar o termo de encerramento do microfilme?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.GerarTermoFechamentoCmd.Execute(null);

                this.pdfViewer.LoadDocument(this.ViewModel.PdfGerado);

                this.chwPDF.Show();
            }
        }

        /// <summary>
        /// Sets IsBusy, as the finalize handler does, and starts DuplicarMicrofilmeCmd.
        /// IsCompleteDuplicate, which MainWindow_Closing checks, is not set here, so its value
        /// comes from the view model.
        /// </summary>
        private void btnDuplicarMicrofilme_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente duplicar o microfilme?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.IsBusy = true;

                this.ViewModel.DuplicarMicrofilmeCmd.Execute(null);
            }
        }
		#endregion
    }
}
