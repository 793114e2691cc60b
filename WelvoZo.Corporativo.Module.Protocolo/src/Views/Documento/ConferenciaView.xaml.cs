namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    #region USING
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using WelvoZo.Corporativo.Controls;
    using WelvoZo.Corporativo.Controls.Events;
    using WelvoZo.Corporativo.Controls.EventsArgs;
    using WelvoZo.Corporativo.Controls.ExtensionMethods;
    using WelvoZo.Corporativo.Controls.Views;
    using WelvoZo.Corporativo.Infrastructure.Usuario;
    using WelvoZo.Corporativo.Module.Protocolo.Base;
    using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Corporativo.POCO.Enums;
    using C1.WPF.DataGrid;
    using Microsoft.Windows.Controls;
    using Microsoft.Windows.Controls.Primitives;
    using DataGridLength = C1.WPF.DataGrid.DataGridLength;
    using DataGridRow = C1.WPF.DataGrid.DataGridRow;
    using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;
    using MessageBox = Microsoft.Windows.Controls.MessageBox;
    using WindowState = Microsoft.Windows.Controls.WindowState;
    #endregion

    /// <summary>
    /// Representa a tela de consulta de conferência de documentos.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConferenciaView : EditarAgrupadorViewBase<ConferenciaViewModel>
    {
        #region Propriedades
        /// <summary>
        /// Propriedade de controle de apresentação do expander.
        /// </summary>
        public Visibility ExpanderVisibility
        {
            get
            {
                return expConf.Visibility;
            }
            
            set
            {
                expConf.Visibility = value;
            }
        }
        #endregion

        #region FIELD
        /// <summary>
        /// Rows ticked for the batch save. The list lives across paging and new searches. It is
        /// replaced only after SalvarConferenciaTodasCMD completes, so ticks on earlier pages stay
        /// in the batch.
        /// </summary>
        private List<TB_DOCUMENTO_CONFERENCIA> _codigosConf = new List<TB_DOCUMENTO_CONFERENCIA>();
        #endregion
        
        #region Construtores
        /// <summary>
        /// Construtor padrão da tela de consulta de conferência de documentos.
        /// </summary>
        public ConferenciaView()
        {
            InitializeComponent();
            this.ViewModel.PesquisarDocumentosCmd.WorkedCompleted += PesquisarDocumentosCmd_WorkedCompleted;
            this.ViewModel.SalvarConferenciaTodasCMD.WorkedCompleted += SalvarConferenciaTodasCMD_WorkedCompleted;
            this.Loaded += new RoutedEventHandler(ConferenciaView_Loaded);
            this.chbxDatasIF.IsChecked = true;
            this.cboTipoDocConferencia.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Evento acionado após o término da Execução do Comando SalvarConferenciaTodasCMD_WorkedCompleted.
        /// </summary>
        /// <param name="sender">Objeto que executou o comando.</param>
        /// <param name="e">Argumentos do comando Worker.</param>
        private void SalvarConferenciaTodasCMD_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Completion of the worker may arrive off the UI thread, so the selection is reset
            // through the dispatcher. A new list is assigned rather than clearing the old one,
            // because SalvarTodos handed the old instance to ConferenciasSelecionadas.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._codigosConf = new List<TB_DOCUMENTO_CONFERENCIA>();
            }));
        }

        #region Implementação da Interface
        /// <summary>
        /// Evento acionado após o término da Execução do Comando PesquisarDocumentosCmd.
        /// </summary>
        /// <param name="sender">Objeto que executou o comando.</param>
        /// <param name="e">Argumentos do comando Worker.</param>
        private void PesquisarDocumentosCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The view model builds a new pager on each search. It is re-attached here so the page
            // bar matches the result.
            this.dgGridPage.PgControl = this.ViewModel.PgControl;
            this.DefinirColunas();
            btnExportExcel.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Método que realiza um define a visibilidade de algumas colunas da do dataGrid
        /// </summary>
        private void DefinirColunas()
        {
            // The column set depends on the conference type code. Columns with no Name are skipped
            // in every branch, so the Ações template column keeps its XAML visibility.
            switch (ViewModel.CodTipoConferencia)
            {
                // For code 11, the error, package, queue and main-metadata columns are hidden,
                // along with the columns headed "Número da Proposta", "Nome do Segurado" and
                // "CPF/CNPJ". Header matching relies on Header being non-null for every named
                // column.
                case (int)TipoConferencia.ANALISE_MALOTE_PREV:
                    {
                        foreach (var coluna in this.flxGridDocumentosConferencia.Columns)
                        {
                            var name = coluna.Name;
                            if (!string.IsNullOrEmpty(name))
                            {
                                if (name.Equals("DS_ERRO") ||
                                    name.Equals("CO_PACOTE") ||
                                    name.Equals("CO_FILA") ||
                                    name.Equals("TB_DOCUMENTOS.DescricaoMetadataPrincipal") ||
                                    name.Equals("TB_DOCUMENTOS.ValorMetadataPrincipal") || 
                                    coluna.Header.ToString().Equals("Número da Proposta")|| 
                                    coluna.Header.ToString().Equals("Nome do Segurado")|| 
                                    coluna.Header.ToString().Equals("CPF/CNPJ"))
                                {
                                    coluna.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    coluna.Visibility = System.Windows.Visibility.Visible;
                                }

                            }
                        }

                        break;
                    }
                // Code 12 hides the same fixed columns as 11, but drops "Número do Certificado",
                // "Nome do Participante" and "CPF" instead.
                case (int)TipoConferencia.ANALISE_MALOTE_VIDA:
                    {

                        foreach (var coluna in this.flxGridDocumentosConferencia.Columns)
                        {
                            var name = coluna.Name;
                            if (!string.IsNullOrEmpty(name))
                            {
                                if (name.Equals("DS_ERRO") ||
                                    name.Equals("CO_PACOTE") ||
                                    name.Equals("CO_FILA") ||
                                    name.Equals("TB_DOCUMENTOS.DescricaoMetadataPrincipal") ||
                                    name.Equals("TB_DOCUMENTOS.ValorMetadataPrincipal")||
                                    coluna.Header.ToString().Equals("Número do Certificado")|| 
                                    coluna.Header.ToString().Equals("Nome do Participante")|| 
                                    coluna.Header.ToString().Equals("CPF"))
                                {
                                    coluna.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    coluna.Visibility = System.Windows.Visibility.Visible;
                                }

                            }
                        }

                        break;
                    }

                // Any other code shows every named column. Only a column whose Name is exactly "."
                // stays hidden.
                default:
                    {

                        foreach (var coluna in this.flxGridDocumentosConferencia.Columns)
                        {
                            var name = coluna.Name;
                            if (!string.IsNullOrEmpty(name))
                            {
                                if (name.Equals("."))
                                {
                                    coluna.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    coluna.Visibility = System.Windows.Visibility.Visible;
                                }

                            }
                        }
                        break;


                    }
            }
        }

        /// <summary>
        /// Evento executado ao pressionar o botão Pesquisar.
        /// </summary>
        /// <param name="sender">Item que disparou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (this.ValidaCampos())
            {
                // A new search always starts on page 1. Otherwise the previous page number would
                // be sent with the new filters.
                this.ViewModel.PgControl.PaginaAtual = 1;
                this.ViewModel.PesquisarDocumentosCmd.Execute(null);
            }
        }

        /// <summary>
        /// Evento executado ao pressionar o botão Limpar.
        /// </summary>
        /// <param name="sender">Item que disparou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.txtFila.Text = string.Empty;
            this.txtNumeroDocumento.Text = string.Empty;
            this.txtNumeroPacote.Text = string.Empty;
            this.cboTipoDocConferencia.SelectedIndex = 0;
            this.chbxRevisada.IsChecked = false;
            this.chbxDatasIF.IsChecked = true;
            this.chbxNaoRevisada.IsChecked = false;
            this.dtpDataRevisao.Value = null;
            this.dgGridPage.PgControl = new Util.Paginacao.PaginacaoControl();
            this.ViewModel.LimparCamposCmd.Execute(null);
            this.txtMetadadoPrincipal.Text = string.Empty;
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Método que realiza a validação dos campos preenchidos durante a pesquisa.
        /// </summary>
        /// <returns>Um valor booleano para definir se os campos estão ou não de acordo com as regras.</returns>
        private bool ValidaCampos()
        {
            // When the filter expander is collapsed, as when the view is embedded, the date and
            // review filters are cleared and no field is checked. RecuperaDados is not called, so
            // the number, package, queue and metadata values stay as the view model last had them.
            if (this.ExpanderVisibility == System.Windows.Visibility.Collapsed)
            {
                this.ViewModel.DataFinal = null;
                this.ViewModel.DataInicial = null;
                this.ViewModel.IsRevisada = false;
                return true;
            }
            else
            {
                // At least one text or date field must be filled. The conference type, the
                // review checkboxes and an unticked period do not count as a filter.
                if ((string.IsNullOrEmpty(this.txtFila.Text)) && 
                    (string.IsNullOrEmpty(this.txtNumeroDocumento.Text)) &&
                    (string.IsNullOrEmpty(this.txtNumeroPacote.Text)) &&
                    (this.chbxDatasIF.IsChecked != true || (!cbDataFinal.Value.HasValue && !cbDataInicial.Value.HasValue)) &&
                    (!dtpDataRevisao.Value.HasValue)&&
                    (string.IsNullOrEmpty(txtMetadadoPrincipal.Text)))
                {
                    MessageBox.Show("Informe um campo para pesquisa!", "Conferência de documentos", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // The first combo entry is selected by the constructor and by Limpar. Its text
                // containing "Selecione" is what marks "no type chosen".
                if (this.cboTipoDocConferencia.Text.Contains("Selecione"))
                {
                    MessageBox.Show("Selecione um tipo de conferência!", "Conferência de documentos", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // This is a lifted comparison on nullable dates. It is false when either date is
                // empty, so a range open on one side passes. The check applies only when the
                // period checkbox is ticked, like the copy in RecuperaDados.
                if (this.chbxDatasIF.IsChecked == true && cbDataFinal.Value < cbDataInicial.Value)
                {
                    MessageBox.Show("A data final deve ser maior que a inicial!", "Conferência de documentos", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // Para tipo conferência controle emissão preve e controle transferência preve.
                // É permitido não validar o campo revisão
                if (this.chbxRevisada.IsChecked.Value.Equals(false))
                {
                    // At least one of "Sim"/"Não" must be ticked. The two types named here are
                    // exempt, and the match is case-insensitive on the displayed text.
                    // IsChecked.Value assumes both checkboxes hold a definite state.
                    if (this.chbxNaoRevisada.IsChecked.Value.Equals(false) &&
                        !cboTipoDocConferencia.Text.ToUpper().Equals("CONTROLE EMISSÃO PREVE") &&
                        !cboTipoDocConferencia.Text.ToUpper().Equals("CONTROLE TRANSFERÊNCIA PREVE"))
                    {
                        MessageBox.Show("Para o campo revisado, selecione ao menos uma opção!", "Conferência de Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }   
                
                // Filters are copied to the view model only after every check has passed, so a
                // rejected search leaves the previous criteria in place.
                this.RecuperaDados();

                return true;
            }
        }

        /// <summary>
        /// Recupera os dados digitados em tela.
        /// </summary>
        private void RecuperaDados()
        {
            if (this.txtFila.Text != string.Empty)
            {
                // The queue and package fields go through the unformat helpers, while the document
                // number goes through FormataNumeroDocumento. The typed text may carry formatting
                // either way.
                this.ViewModel.CodFila = this.txtFila.Text.DesformatarNumeroFila();
            }
            else
            {
                this.ViewModel.CodFila = null;
            }

            if (this.txtNumeroDocumento.Text != string.Empty)
            {
                this.ViewModel.CodDocumento = this.txtNumeroDocumento.Text.FormataNumeroDocumento();
            }
            else
            {
                this.ViewModel.CodDocumento = null;
            }

            if (this.txtNumeroPacote.Text != string.Empty)
            {
                this.ViewModel.CodPacote = this.txtNumeroPacote.Text.DesformatarNumeroPacote();
                // TipoAgrupador is set only when a package number is given. It is not reset when
                // the field is empty.
                this.ViewModel.TipoAgrupador = TipoGrupoCache.BuscarGrupo("PC");
            }
            else
            {
                this.ViewModel.CodPacote = null;
            }
            
            //Codigo de barra de documento
            this.ViewModel.MetadadoPrincipal = this.txtMetadadoPrincipal.Text;
            

            // The dates are copied only when the period checkbox is ticked. Disabling the
            // pickers does not clear their values.
            this.ViewModel.DataInicial = this.chbxDatasIF.IsChecked == true ? cbDataInicial.Value : null;
            this.ViewModel.DataFinal = this.chbxDatasIF.IsChecked == true ? cbDataFinal.Value : null;
        }

        /// <summary>
        /// Evento que efetua a manipulação dos registros através da da paginação.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="args">Argumentos do evento.</param>
        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // Paging does nothing until a search has returned rows. The page number is passed to
            // the command as text.
            if(this.ViewModel.ListaDocumentos != null && this.ViewModel.ListaDocumentos.Count > 0 )
            {
                this.ViewModel.PesquisarDocumentosCmd.Execute(args.NuPagina.ToString());
            }
        }

        /// <summary>
        /// Método para chamada do evento para abertura do trâmite do documento.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnTramite_Click(object sender, RoutedEventArgs e)
        {
            // Each action button's Tag is bound to CO_SEQ_DOCUMENTO_CONFERENCIA in the row
            // template. It is parsed back to long to find the row in the current page.
            var docConf = (from n in this.ViewModel.ListaDocumentos
                           where n.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString())
                           select n).FirstOrDefault();

            // Every row action first asks whether the record is available. The command sets
            // IsDocumentoBloqueado, and the action stops when it is true.
            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(docConf.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            this.ViewModel.PesquisarTramiteCmd.Execute(docConf.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO);
        }

        /// <summary>
        /// Método para chamada do evento de impressão das etiquetas do documento.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            var docConf = (from n in this.ViewModel.ListaDocumentos
                           where n.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString())
                           select n).FirstOrDefault();

            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(docConf.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            // Only the document key is passed to the label control, as a fresh TB_DOCUMENTOS, not
            // the loaded entity.
            ucImprimirEtiquetaDoc.ViewModel.Documento = new TB_DOCUMENTOS() { CO_SEQ_DOCUMENTO = docConf.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO };
            // Opens the print modal directly through the same handler the label control raises.
            this.ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(null, null);
            this.ucImprimirEtiquetaDoc.SetFocus();
        }

        /// <summary>
        /// Evento acionado ao abrir a modal na tela.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="args">Argumentos do evento.</param>
        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            this.extModalConfirmacaoDocumento.Show();
        }

        /// <summary>
        /// Evento acionado ao fechar a modal na tela.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="args">Argumentos do evento.</param>
        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            this.extModalConfirmacaoDocumento.Close();
        }

        /// <summary>
        /// Método para chamada do evento de alteração do documento.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            var docConfe = (from n in this.ViewModel.ListaDocumentos
                            where n.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString())
                            select n).FirstOrDefault();
            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(docConfe.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            // When this view is hosted inside the package search, editing goes through the
            // parent's document form. Standalone, it goes through the view model command.
            if (this.ParentView is PesquisarPacoteView)
            {
                ((PesquisarPacoteView)this.ParentView).AbrirCadastroDocumento(this.ViewModel.ListaDocumentos.First(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == docConfe.CO_SEQ_DOCUMENTO_CONFERENCIA).TB_DOCUMENTOS);
            }
            else
            {
                this.ViewModel.EditarDocumentoCmd.Execute(docConfe.CO_SEQ_DOCUMENTO_CONFERENCIA);
            }
        }

        /// <summary>
        /// Método utilizado para visualizar a imagem do documento.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnImagem_Click(object sender, RoutedEventArgs e)
        {
            var conf = this.ViewModel.ListaDocumentos.FirstOrDefault(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString()));

            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(conf.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            long coDocumento = conf.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO;

            // PossuiArquivo returns true only when the user chose to open the attachment. In that
            // case the image viewer is skipped.
            if (!PossuiArquivo(coDocumento))
            {
                this.ViewModel.VisualizarImagemCmd.Execute(coDocumento);
            }
        }

        /// <summary>
        /// Método para verificar se o documento possui ou não imagem.
        /// Caso o documento não possua imagem, o mesmo pode conter um arquivo anexo.
        /// Caso possua, será exibida uma mensagem, caso o usuario confirme,
        /// o arquivo será baixado e aberto.
        /// </summary>
        /// <param name="coDoc">Código do documento a ser consultado.</param>
        /// <returns>Um valor booleano indicando se existe ou não imagem.</returns>
        private bool PossuiArquivo(long coDoc)
        {
            // Returns true only when the document has an attachment and the user answered Yes. It
            // returns false when the row is not on the current page, when there is no attachment,
            // or when the user declined. In those cases the caller goes on with the image or PDF.
            TB_DOCUMENTO_CONFERENCIA doc = this.ViewModel.ListaDocumentos.FirstOrDefault(p => p.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO == coDoc);
            if (doc == null)
            {
                return false;
            }
            if (doc.TB_DOCUMENTOS.PossuiArquivo)
            {
                if (MessageBox.Show("Este documento não possui imagem, porém existe anexo. Deseja visualizar?", "Protocolo", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    this.ViewModel.OpenFileCmd.Execute(coDoc);
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Evento que realiza a ação de gerar pdf.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnPdf_Click(object sender, RoutedEventArgs e)
        {
            var conf = (from n in this.ViewModel.ListaDocumentos
                        where n.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString())
                        select n).FirstOrDefault();
            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(conf.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            long coDocumento = conf.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO;

            // Same rule as for the image: an attachment the user chose to open replaces PDF
            // generation.
            if (!PossuiArquivo(coDocumento))
            {
                this.ViewModel.GerarDocumentoPdfCmd.Execute(coDocumento);
            }
        }

        /// <summary>
        /// Salva a conferência do documento.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chbSalvarDocumento_Checked(object sender, RoutedEventArgs e)
        {
            var docConfe = (from n in this.ViewModel.ListaDocumentos
                            where n.CO_SEQ_DOCUMENTO_CONFERENCIA == long.Parse(((Button)sender).Tag.ToString())
                            select n).FirstOrDefault();

            this.ViewModel.VerificaDisponibilidadeConferenciaCmd.Execute(docConfe.CO_SEQ_DOCUMENTO_CONFERENCIA);
            if (this.ViewModel.IsDocumentoBloqueado)
            {
                return;
            }

            // Reasons are loaded only when the row has a conference type. The check below then
            // decides between asking for a reason and saving directly.
            if (docConfe.CO_TIPO_CONFERENCIA.HasValue)
            {
                // Carrega lista de motivo de conferência
                this.ViewModel.CarregarMotivosConferenciaCmd.Execute(docConfe.CO_TIPO_CONFERENCIA);
            }

            // When reasons exist, saving is deferred to the modal's OK button. With none, the
            // conference is saved at once.
            if (this.ViewModel.MotivosConferencia != null && this.ViewModel.MotivosConferencia.Count > 0)
            {
                if (this.ViewModel.IsTipoAnaliseMalote)
                {
                    // For parcel analysis, the reason already stored on the row is preselected, or
                    // the first reason if none is stored. The stored justification is shown, with
                    // empty used in place of null.
                    this.ViewModel.MotivoConferenciaSelecionado = docConfe.TA_MOTIVO_CONFERENCIA == null ? this.ViewModel.MotivosConferencia.FirstOrDefault() : this.ViewModel.MotivosConferencia.FirstOrDefault(x => x.CO_SEQ_MOTIVO_CONFERENCIA == docConfe.TA_MOTIVO_CONFERENCIA.CO_SEQ_MOTIVO_CONFERENCIA);
                    this.ViewModel.TextoDaJustificativaDaRecusa = docConfe.JUSTIFICATIVA == null ? String.Empty : docConfe.JUSTIFICATIVA;
                    this.extModalAnaliseMalote.WindowState = WindowState.Open;
                    // The row key is kept so the shared OK handler knows which record to save
                    // after the modal closes.
                    this.ViewModel.CodigoItemSelecionado = ((Button)sender).Tag.ToString();
                }
                else
                {
                    // Outside parcel analysis, the first reason is always preselected.
                    this.ViewModel.MotivoConferenciaSelecionado = this.ViewModel.MotivosConferencia.FirstOrDefault();
                    this.extModalSituacaoSolicitacao.WindowState = WindowState.Open;
                    this.ViewModel.CodigoItemSelecionado = ((Button)sender).Tag.ToString();
                }
            }
            else
            {
                this.ViewModel.SalvarDocumentoConferenciaCmd.Execute(((Button)sender).Tag.ToString());
                // Saving refreshes the list, so the pager is re-attached to the view model's
                // current one.
                this.dgGridPage.PgControl = this.ViewModel.PgControl;
            }
        }

        /// <summary>
        /// Evento chamado no carregamento da página.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void ConferenciaView_Loaded(object sender, RoutedEventArgs e)
        {
            // The search is re-run on load only when the view stands alone and already holds
            // results, as when it is shown again. Embedded views are refreshed by their parent.
            if (this.ParentView == null && this.ViewModel.ListaDocumentos != null && this.ViewModel.ListaDocumentos.Count() > 0)
            {
                this.Atualizar();
            }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Método que realiza a chamanda da pesquisa dos documentos.
        /// </summary>
        public void Atualizar()
        {
            // Invoke is synchronous: the search command has been started on the UI thread before
            // Atualizar returns.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action
            (
                () =>
                {
                    this.ViewModel.PesquisarDocumentosCmd.Execute(null);
                }
            ));
        }

        /// <summary>
        /// Método que seleciona o header de uma linha.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Vertical;
            sp.HorizontalAlignment = HorizontalAlignment.Center;
            sp.VerticalAlignment = VerticalAlignment.Center;

            Label l = new Label();
            l.HorizontalAlignment = HorizontalAlignment.Center;
            // This is the absolute row number across pages. For example, index 2 on page 3 with 20
            // rows per page gives 2 + 1 + (3 - 1) * 20 = 43.
            l.Content = (e.Row.Index + 1 + ((ViewModel.PgControl.PaginaAtual - 1) * ViewModel.PgControl.RegistrosPorPagina)).ToString();
            sp.Children.Add(l);

            TB_DOCUMENTO_CONFERENCIA docConf = (TB_DOCUMENTO_CONFERENCIA)e.Row.DataItem;
            // The selection checkbox is added only for quality operators. It is always the second
            // child of the header panel, and SelecionarTodos relies on that position.
            if (UsuarioWPF.IsOperadorQualidade())
            {
                CheckBox ch = new CheckBox();

                ch.Tag = docConf.CO_SEQ_DOCUMENTO_CONFERENCIA;
                ch.Checked += this.chkSelecioneItem_Checked;
                ch.Unchecked += this.chkSelecioneItem_Unchecked;
                // Handlers are attached before the state is restored. Setting IsChecked to true
                // raises Checked, and the duplicate test there keeps the list from growing.
                ch.IsChecked = false;
                // The header is rebuilt whenever a row loads, including after paging. The tick is
                // restored from _codigosConf so selections survive.
                if (this._codigosConf.SingleOrDefault(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == docConf.CO_SEQ_DOCUMENTO_CONFERENCIA) != null)
                {
                    ch.IsChecked = true;
                }

                sp.Children.Add(ch);
            }

            // Fixed row height to fit the number label above the checkbox.
            e.Row.Height = new DataGridLength(35.0);
            e.Row.HeaderPresenter.Content = sp;
        }

        /// <summary>
        /// Realiza a ação de desmarcar um item da linha.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chkSelecioneItem_Unchecked(object sender, RoutedEventArgs e)
        {
            var coSeq = long.Parse(((CheckBox)sender).Tag.ToString());
            // Single expects the record to be in the list. A checkbox is unticked only after its
            // Checked handler added it.
            TB_DOCUMENTO_CONFERENCIA doc = this._codigosConf.Single(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == coSeq);
            this._codigosConf.Remove(doc);
        }

        /// <summary>
        /// Realiza a seleção de um item da linha.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            var coSeq = long.Parse(((CheckBox)sender).Tag.ToString());

            // Selection is taken from the current page's list, since the checkbox belongs to a row
            // on screen.
            var docConf = this.ViewModel.ListaDocumentos.Single(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == coSeq);

            // Duplicates are skipped. A row can be ticked again by header reload or by
            // SelecionarTodos.
            if (this._codigosConf.SingleOrDefault(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == docConf.CO_SEQ_DOCUMENTO_CONFERENCIA) == null)
            {
                this._codigosConf.Add(docConf);
            }
        }

        /// <summary>
        /// Evento executado ao selecionar um item na combo do tipo de conferência. 
        /// </summary>
        /// <param name="sender">Item que disparou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void cboTipoDocConferencia_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the combo has no selection. The code is then left
            // unchanged.
            var tipoConferencia = (TA_TIPO_CONFERENCIA)this.cboTipoDocConferencia.SelectedItem;
            if (tipoConferencia != null)
            {
                this.ViewModel.CodTipoConferencia = tipoConferencia.CO_SEQ_TIPO_CONFERENCIA;
            }

            // The parcel-analysis status filter is shown and loaded only for that conference type.
            if (this.ViewModel.IsTipoAnaliseMalote)
            {
                // Carrega o combobox de situações da análise de malote
                this.ViewModel.CarregarMotivosDeConferenciaParaPesquisaAnaliseMaloteCmd.Execute(this.ViewModel.CodTipoConferencia);
                // Habilita o painel de pesquisa
                this.stpAnaliseMalote.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Desabilita o painel de pesquisa
                this.stpAnaliseMalote.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Método que realiza o salvamento dos documentos selecionados.
        /// </summary>
        public void SalvarTodos()
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Runs through the dispatcher so it can be called from outside the UI thread. An
                // empty selection shows a message instead of saving.
                if (this._codigosConf.Count == 0)
                {
                    MessageBox.Show("Selecione ao menos um item.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // The same list instance is handed over. It is replaced, not cleared, when the
                // save completes.
                this.ViewModel.ConferenciasSelecionadas = this._codigosConf;
                this.ViewModel.SalvarConferenciaTodasCMD.Execute(null);
            }));
        }

        /// <summary>
        /// Método que seleciona todos os documentos desta tela.
        /// </summary>
        public void SelecionarTodos()
        {
            // Adds every row of the current page to the selection, then ticks the visible headers.
            // Ticking raises Checked, which skips records already added.
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                foreach (var item in this.ViewModel.ListaDocumentos)
                {
                    if (this._codigosConf.SingleOrDefault(p => p.CO_SEQ_DOCUMENTO_CONFERENCIA == item.CO_SEQ_DOCUMENTO_CONFERENCIA) == null)
                    {
                        this._codigosConf.Add(item);
                    }
                }

                foreach (DataGridRow dr in this.flxGridDocumentosConferencia.Rows)
                {
                    if (dr.HeaderPresenter != null)
                    {
                        var sp = dr.HeaderPresenter.Content as StackPanel;
                        if (sp != null)
                        {
                            // Headers of non-quality operators have only the number label, so
                            // there is no checkbox to tick.
                            if (sp.Children.Count > 1)
                            {
                                ((CheckBox)sp.Children[1]).IsChecked = true;
                            }
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Evento que verifica se o caixa de dialogo foi marcado. caso, sim habilita o mesmo para uso.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chbxRevisada_Checked(object sender, RoutedEventArgs e)
        {
            this.dtpDataRevisao.IsEnabled = true;
        }

        /// <summary>
        /// Evento para verificar se o caixa de dialogo foi desmarcado. caso, sim desabilita o mesmo.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chbxRevisada_Unchecked(object sender, RoutedEventArgs e)
        {
            this.dtpDataRevisao.IsEnabled = false;
            // Unticking "Sim" also clears the revision date, so a hidden date cannot stay in the
            // filter.
            this.dtpDataRevisao.Value = null;
        }

        /// <summary>
        /// Evento para verificar se o caixa de dialogo foi marcado. caso, sim habilita o mesmo para uso.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chbxDatasIF_Checked(object sender, RoutedEventArgs e)
        {
            this.cbDataInicial.IsEnabled = true;
            this.cbDataFinal.IsEnabled = true;
        }

        /// <summary>
        /// Evento para verificar se o caixa de dialogo foi desmarcado. caso, sim desabilita o mesmo.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void chbxDatasIF_Unchecked(object sender, RoutedEventArgs e)
        {
            // The period pickers are disabled but keep their values, which RecuperaDados then
            // ignores.
            this.cbDataInicial.IsEnabled = false;
            this.cbDataFinal.IsEnabled = false;
        }

        /// <summary>
        /// Método para chamada do evento do Botão OK da modal situação.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnSituacaoSolicitacaoOK_Click(object sender, RoutedEventArgs e)
        {
            // This handler serves both the situation modal and the parcel-analysis modal, so both
            // are closed. A blank combo text means no reason is chosen.
            if (!string.IsNullOrEmpty(cboTipoSituacao.Text))
            {
                this.extModalSituacaoSolicitacao.WindowState = WindowState.Closed;
                this.extModalAnaliseMalote.WindowState = WindowState.Closed;
                // Saves the row recorded in CodigoItemSelecionado by the Conferir button, with the
                // reason chosen in the modal.
                this.ViewModel.SalvarDocumentoConferenciaCmd.Execute(this.ViewModel.CodigoItemSelecionado);
                this.dgGridPage.PgControl = this.ViewModel.PgControl;
            }
            else
            {
                MessageBox.Show("Selecione uma situação.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Trata o evento ao clicado no botão
        /// de bloqueio de documentos.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Argumentos de controle do evento.</param>
        private void btnBloquear_Click(object sender, RoutedEventArgs e)
        {
            // Blocking uses the row key directly, with no availability check first.
            this.ViewModel.BloquearDocumentoConferenciaCmd.Execute(long.Parse(((Button)sender).Tag.ToString()));
        }

        /// <summary>
        /// Metodo para chamada do evento de exportacao dos dados para o Excel
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ExportXslCmd.Execute(null);
        }
        #endregion

        #region Convert
        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O metadado desejado.</returns>
        public object ApresentarMetadadoNomeParticipanteConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // These converters are called from bindings with the whole row as value. The cast
            // requires a TB_DOCUMENTO_CONFERENCIA.
            return this.ViewModel.PesquisarMetadados((TB_DOCUMENTO_CONFERENCIA)value, this.ViewModel.MetaNomeParticipante);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O metadado desejado.</returns>
        public object ApresentarMetadadoNumeroCPFConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.PesquisarMetadados((TB_DOCUMENTO_CONFERENCIA)value, this.ViewModel.MetaNumeroCpf);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O metadado desejado.</returns>
        public object ApresentarMetadadoNumeroCertificadoConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.PesquisarMetadados((TB_DOCUMENTO_CONFERENCIA)value, this.ViewModel.MetaNumeroCertificado);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O metadado desejado.</returns>
        public object ApresentarMetadadoNomeSeguradoConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.PesquisarMetadados((TB_DOCUMENTO_CONFERENCIA)value, this.ViewModel.MetaNomeSegurado);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O metadado desejado.</returns>
        public object ApresentarMetadadoNumeroPropostaConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.PesquisarMetadados((TB_DOCUMENTO_CONFERENCIA)value, this.ViewModel.MetaNumeroProposta);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>A data de cadastro.</returns>
        public object ApresentarDataTramiteEntradaSedocConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.TramiteDocumentoEntradaSedoc((TB_DOCUMENTO_CONFERENCIA)value);
        }

        /// <summary>
        /// Converte um valor em um texto igual ao valor passado.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targetType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>O nome relacionado a unidade de cadastro.</returns>
        public object ApresentarNomeUnidadeCadastroConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.ViewModel.PesquisarNomeUnidadeCadastro((TB_DOCUMENTO_CONFERENCIA)value);
        }

        /// <summary>
        /// Converte para habilitar o textbox para justificativa caso 
        /// tenha sido selecionado um circuito de correção (tipo Recusado) na análise de malote.
        /// </summary>
        /// <param name="value">Valor a ser convertido.</param>
        /// <param name="targertType">Tipo de destino.</param>
        /// <param name="parameter">Parâmetro passado.</param>
        /// <param name="culture">Cultura.</param>
        /// <returns>True se o textbox de justificativa será visível, caso contrário false.</returns>
        public object HabilitarTextBoxAnaliseMaloteConvert(object value, Type targertType, object parameter, CultureInfo culture)
        {
            // The value is the selected reason, and the view model decides whether the
            // justification box is enabled.
            return this.ViewModel.HabilitarTextBoxJustificativaAnaliseMaloteRecusado((TA_MOTIVO_CONFERENCIA)value);
        }
        #endregion
    }
}
