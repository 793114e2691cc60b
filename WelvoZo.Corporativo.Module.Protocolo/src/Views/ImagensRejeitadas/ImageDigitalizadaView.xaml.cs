using System;
using System.Windows.Input;
using C1.WPF;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.IO;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Protocolo;
using System.Linq;
using WelvoZo.Corporativo.Controls;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas
{
    /// <summary>
    /// Interaction logic for ImageDigitalizadaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ImageDigitalizadaView : CLViewBase<ImageDigitalizadaViewModel>
    {
        #region Properties

        private ICommand _docConsultadoCmd;
        public ICommand DocConsultadoCmd
        {
            get { return _docConsultadoCmd; }
            set { _docConsultadoCmd = value; }
        }
        private ICommand DesabilitarBotoesCmd;

        #endregion

        public ImageDigitalizadaView()
        {
            InitializeComponent();
            // The view model gets these commands so it can drive view-only actions: rebuilding the
            // data grid, opening finalization and disabling the buttons.
            ViewModel.SetarImagemCmd = new DelegateCommand(GerarControles);
            _docConsultadoCmd = new DelegateCommand(AbrirModal);
            ViewModel.DocConsultadoCmd = _docConsultadoCmd;
            DesabilitarBotoesCmd = new DelegateCommand(DesabilitarBotoes);
            ViewModel.DesabilitarBotoesCmd = DesabilitarBotoesCmd;
            viewDocNew.DocumentoSalvo += new System.EventHandler<WelvoZo.Corporativo.Infrastructure.Events.DocumentSelecionadoArgs>(viewDocNew_DocumentoSalvo);
            // One Guid is shared by this view, the document view and the consultation view.
            Guid = ViewModel.Guid;
            viewDocNew.Guid = Guid;
            consUnifView.Guid = Guid;

            // Redimensionar o tamanho do childwindow quando redimensionar o tamanho da janela principal.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The resize handler is attached only at runtime, so the designer does not run the
                // ChildWindow sizing.
                this.SizeChanged += ImageDigitalizadaView_SizeChanged;
            }
        }

        /// <summary>
        /// Desabilitar todos os botões utilizados da janela
        /// </summary>
        private void DesabilitarBotoes()
        {
            btnConsulta.IsEnabled = false;
            btnDoc.IsEnabled = false;
            btnFinalizar.IsEnabled = false;
            btnImgDigitalizada.IsEnabled = false;
            btnSalvar2.IsEnabled = false;
            btnZoomIn.IsEnabled = false;
            btnZoomOut.IsEnabled = false;
            btnRotacionar.IsEnabled = false;
        }

        /// <summary>
        /// Responsável por monitorar evento de salvar documento na tela de Documentação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void viewDocNew_DocumentoSalvo(object sender, WelvoZo.Corporativo.Infrastructure.Events.DocumentSelecionadoArgs e)
        {
            // Saving a new document closes its window and goes straight to finalization, like
            // confirming a consulted document in AbrirModal.
            chwDocNew.Close();
            extFinalizar.Show();
        }

        /// <summary>
        /// Execulta o fechamento da modal sem nenhuma existencia de documento no sistema
        /// e abre a modal de finalização
        /// </summary>
        private void AbrirModal()
        {
            // Closing extConsultaDoc also raises its Closing event, which clears the search fields
            // before finalization opens.
            extConsultaDoc.Close();
            extFinalizar.Show();            
        }

        /// <summary>
        /// Gerar os metadados existentes de um documento
        /// Consulta o banco de dados e carreta na tela.
        /// Tambem faz referencia ao PC e positiona da fila para apresentar os dados
        /// na tela.
        /// </summary>
        private void GerarControles()
        {
            // Rows and children are both cleared because this runs again for every new image.
            // Without this, the rows and panels of earlier images would pile up in the grid.
            gvDadosImagem.RowDefinitions.Clear();
            gvDadosImagem.Children.Clear();
            //Carregar metadados
            foreach (var item in ViewModel.ImagemRejeitada.RL_IMG_REJEITADA_METADATA)
            {
                RowDefinition rowDefinicao = new RowDefinition();
                gvDadosImagem.RowDefinitions.Add(rowDefinicao);
                // The row is added before the call because CriarMetadadosDinamicos places its
                // panel in the last row (Count - 1). Swapping these lines would put the panel one
                // row too high. An image with no metadata adds no rows here, and the fixed rows
                // below start at row 0.
                CriarMetadadosDinamicos(item);
            }
            //PC
            RowDefinition rowDefinicaoPC = new RowDefinition();
            gvDadosImagem.RowDefinitions.Add(rowDefinicaoPC);
            StackPanel stkPC = new StackPanel();stkPC.Name = "stkPC";
            Label lblPC = new Label();lblPC.Content = "Pacote:";
            TextBox txtPC = new TextBox();
            if (ViewModel.ImagemRejeitada.CO_PACOTE.HasValue)
            {
                // The TB_AGRUPADOR instance is built only to read NUMERO_FORMATADO and is not
                // kept. If CO_PACOTE has no value, the text box stays empty.
                txtPC.Text = new TB_AGRUPADOR
                {
                    CO_SEQ_GRUPO = ViewModel.ImagemRejeitada.CO_PACOTE.Value,
                    CO_TIPO_GRUPO = (byte)TipoAgrupador.Pacote

                }.NUMERO_FORMATADO;
            }
            txtPC.IsReadOnly = true;
            stkPC.Children.Add(lblPC);
            stkPC.Children.Add(txtPC);
            gvDadosImagem.Children.Add(stkPC);
            // Each fixed block adds its RowDefinition first, so Count - 1 is the row just added.
            // The blocks appear in the order they are written: Pacote, position, queue, error.
            Grid.SetRow(stkPC, gvDadosImagem.RowDefinitions.Count - 1);

            //Posicionamento na PC
            RowDefinition rowDefinicaoNuPC = new RowDefinition();
            gvDadosImagem.RowDefinitions.Add(rowDefinicaoNuPC);
            StackPanel stkNuPC = new StackPanel();stkNuPC.Name = "stkNuPC";
            Label lblNuPC = new Label();lblNuPC.Content = "Posicionamento no PC:";
            TextBox txtNuPC = new TextBox();
            txtNuPC.Text = ViewModel.ImagemRejeitada.NU_SEQUENCIAL_PACOTE.ToString();
            txtNuPC.IsReadOnly = true;
            stkNuPC.Children.Add(lblNuPC);
            stkNuPC.Children.Add(txtNuPC);
            gvDadosImagem.Children.Add(stkNuPC);
            Grid.SetRow(stkNuPC, gvDadosImagem.RowDefinitions.Count - 1);

            //Fila
            RowDefinition rowDefinicaoFila = new RowDefinition();
            gvDadosImagem.RowDefinitions.Add(rowDefinicaoFila);
            StackPanel stkFila = new StackPanel();
            stkFila.Name = "stkFila";
            Label lblFila = new Label();
            lblFila.Content = "Nº Fila:";
            TextBox txtFila = new TextBox();
            if (ViewModel.ImagemRejeitada.CO_FILA.HasValue)
            {
                txtFila.Text = ViewModel.ImagemRejeitada.CO_FILA.ToString();
            }
            txtFila.IsReadOnly = true;
            stkFila.Children.Add(lblFila);
            stkFila.Children.Add(txtFila);
            gvDadosImagem.Children.Add(stkFila);
            Grid.SetRow(stkFila, gvDadosImagem.RowDefinitions.Count - 1);

            //erro
            RowDefinition rowDefinicaoErro = new RowDefinition();
            gvDadosImagem.RowDefinitions.Add(rowDefinicaoErro);
            StackPanel stkErro = new StackPanel();
            stkErro.Name = "stkErro";
            Label lblErro = new Label();
            lblErro.Content = "Erro:";
            lblErro.Foreground = System.Windows.Media.Brushes.Red;
            TextBox txtErro = new TextBox();
            txtErro.TextWrapping = TextWrapping.Wrap;
            txtErro.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            txtErro.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            txtErro.Width = 200;   
            txtErro.Text = ViewModel.ImagemRejeitada.DS_ERRO;
            txtErro.IsReadOnly = true;
            txtErro.Foreground = System.Windows.Media.Brushes.Red;           
            stkErro.Children.Add(lblErro);
            stkErro.Children.Add(txtErro);
            gvDadosImagem.Children.Add(stkErro);
            Grid.SetRow(stkErro, gvDadosImagem.RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Criar metadados dentro da Imagem Rejeitada
        /// </summary>
        /// <param name="rlImagem"></param>
        private void CriarMetadadosDinamicos(RL_IMG_REJEITADA_METADATA rlImagem)
        {
            StackPanel stk = new StackPanel();
            // The panel Name is "stk" plus CO_METADA. A WPF Name must be a valid identifier, so
            // the prefix keeps it from starting with a digit.
            stk.Name = "stk" + rlImagem.CO_METADA;

            Label lblMetadados = new Label();
            lblMetadados.Content = rlImagem.NomeMetadata + ":";
            TextBox txtMetadado = new TextBox();
            txtMetadado.Text = rlImagem.TX_CONTEUDO;
            txtMetadado.IsReadOnly = true;
            txtMetadado.TextWrapping = TextWrapping.Wrap;
            // MaxWidth together with wrapping keeps long metadata values from widening the side
            // column.
            txtMetadado.MaxWidth = 200;
            stk.Children.Add(lblMetadados);
            stk.Children.Add(txtMetadado);
            gvDadosImagem.Children.Add(stk);
            Grid.SetRow(stk, gvDadosImagem.RowDefinitions.Count - 1);
        }
        /// <summary>
        ///  Substituir a imagem por outra em processamento/rejeitada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RecuperarProximaImgCmd.Execute(null);
        }
        
        /// <summary>
        /// Caregar os dados da tela de criar documentos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDoc_Click(object sender, RoutedEventArgs e)
        {
            chwDocNew.Show();
            // DocumentIntegration is copied only after CreateDocumentIntegrationCmd has run.
            // Reversing these lines would pass the view model's previous value.
            ViewModel.CreateDocumentIntegrationCmd.Execute(null);
            viewDocNew.ViewModel.DocumentIntegration = ViewModel.DocumentIntegration;
            viewDocNew.ViewModel.InfoBasicViewModel.CheckVisibility = Visibility.Collapsed;
            viewDocNew.EnableCheckBoxNewDocument = false;
            // The document window covers the whole view. Later resizes are handled by
            // AtualizarTamanho.
            chwDocNew.Width = ActualWidth;
            chwDocNew.Height = ActualHeight;
        }

        /// <summary>
        /// This reads the file's current ACL, appends one rule and writes the whole ACL back.
        /// Existing rules are kept, and adding the same rule again is left to the ACL's own
        /// handling.
        /// </summary>
        public static void AddFileSecurity(string fileName, string account, FileSystemRights rights, AccessControlType controlType)
        {
            var fSecurity = File.GetAccessControl(fileName);
            // Add the FileSystemAccessRule to the security settings. 
            fSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }

        /// <summary>
        /// Parte responsável por carregar o editor de imagem para subistituir a imagem
        /// atual na tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImgDigitalizada_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog opendialog = new Microsoft.Win32.OpenFileDialog();
            opendialog.Filter = "Arquivo TIF (*.tif;*.tiff)|*.tif*; *.tiff|Arquivo JPG (*.jpg)|*.jpg|Arquivo PNG (*.png)|*.png|Arquivo GIF (*.gif)|*.gif|Todos os Arquivos|*.tif; *.tiff; *.jpg; *.png; *.gif";
            opendialog.FileName = "Imagem";
            opendialog.FilterIndex = opendialog.Filter.Split('|').Count() / 2;
            // ShowDialog returns bool?, so the comparison with true also treats a null result as
            // cancel.
            if (opendialog.ShowDialog() == true)
            {
                ViewModel.SubstituirImagemCmd.Execute(opendialog.FileName);
            }
        }

        private void btnFinalizar_Click(object sender, RoutedEventArgs e)
        {
            // The Finalizar toolbar button and the Salvar button inside extFinalizar both use this
            // handler. The sender's Name decides the path: "btnFinalizar" only opens the
            // finalization window, and any other sender validates and processes the image.
            if (((Button)sender).Name == "btnFinalizar")
            {
                extFinalizar.Show();
            }
            else
            {
                // StErro holds the Name of the chosen ComboBoxItem (CI, DI, ...). Processing needs
                // a reason, so both null and empty stop here before any command runs.
                if (this.ViewModel.StErro == string.Empty || this.ViewModel.StErro == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("É necessário escolher o motivo", "Prover Imagem", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return;
                }

                ViewModel.ProcessarImgCmd.Execute(null);
                extFinalizar.Close();
                // The finalization fields are reset only after ProcessarImgCmd has run, so the
                // next image starts with no reason and no divergence text.
                txDivergencia.Text = "";
                // Setting SelectedIndex to -1 raises SelectionChanged with a null SelectedItem.
                // That handler returns early, so StErro has to be cleared explicitly on the next
                // line.
                cboMotivoErro.SelectedIndex = -1;
                ViewModel.StErro = "";
                ViewModel.ComplementoOperador = "";
                if (Microsoft.Windows.Controls.MessageBox.Show("Deseja processar outra imagem rejeitada?",
                                                               "Prover Imagem",
                                                               MessageBoxButton.YesNo,
                                                               System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The view model keeps the processed image when none is left, so an unchanged
                    // ImagemRejeitada means there is no further image.
                    var imagemProcessada = ViewModel.ImagemRejeitada;
                    ViewModel.RecuperarProximaImgCmd.Execute(null);
                    if (ViewModel.ImagemRejeitada == imagemProcessada)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("Não existe mais imagem",
                                                               "Prover Imagem",
                                                               MessageBoxButton.OK,
                                                               System.Windows.MessageBoxImage.Information);
                    }
                }
            }
        }

        private void cboMotivoErro_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection arises when the form resets the combo to -1. Returning keeps StErro
            // from being touched by the cast below.
            if (cboMotivoErro.SelectedItem == null)
            {
                return;
            }
            ViewModel.StErro = ((ComboBoxItem)cboMotivoErro.SelectedItem).Name;
        }

        /// <summary>
        /// Opão de consultar a imagem e carregar os dados de documento daquele produto da imagem
        /// atráves da modal de consulta de documento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConsulta_Click(object sender, RoutedEventArgs e)
        {
            TB_PRODUTO produtoConsulta = null;
            // A CO_PRODUTO of zero or less leaves the product filter null, so the search opens
            // without a preselected product.
            if (ViewModel.ImagemRejeitada.CO_PRODUTO > 0)
            {
                produtoConsulta = TipoDocumentoCache.GetProduto(ViewModel.ImagemRejeitada.CO_PRODUTO);
            }
            ViewModel.IsConsultar = true;
            consUnifView.ViewModel.CanSelectDocument = true;
            // The Guid is taken from viewDocNew again so the consultation uses the same one as the
            // document view.
            this.Guid = viewDocNew.Guid;
            consUnifView.Guid = this.Guid;
            consUnifView.ViewModel.ConsultaFullText.ViewModel.Produto = produtoConsulta;
            extConsultaDoc.Show();
        }

        /// <summary>
        /// Executa a limpeza dos dados de consulta de documento quando fecha a modal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extConsultaDoc_Closing(object sender, CancelEventArgs e)
        {
            // The search fields are cleared on every close, so each consultation starts empty.
            consUnifView.LimparCamposConsultaDocumentoUnificada();
        }

        /// <summary>
        /// Efeito de convertimento (aumentar)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomIn_Click(object sender, RoutedEventArgs e)
        {
            // Zoom scales from the size currently rendered, by 10% per click. For example, a 500
            // px wide image becomes 550, then 605.
            this.image1.Width = this.image1.ActualWidth * 1.1;
            this.image1.Height = this.image1.ActualHeight * 1.1;
        }

        /// <summary>
        /// Efeito de convertimento (diminuir)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomOut_Click(object sender, RoutedEventArgs e)
        {
            // Zoom out works only while the rendered width is above 150, so the image cannot
            // shrink much below that. For example, 160 becomes 144, and after that the button does
            // nothing.
            if (this.image1.ActualWidth > 150)
            {
                this.image1.Width = this.image1.ActualWidth * 0.9;
                this.image1.Height = this.image1.ActualHeight * 0.9;
            }
        }

        /// <summary>
        /// Atualizar o tamanho da childwindow do documento
        /// </summary>
        private void AtualizarTamanho()
        {
            // BeginInvoke defers the resize until the dispatcher is free, so it reads ActualWidth
            // and ActualHeight after the pending layout pass, not mid-resize.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                chwDocNew.Width = ActualWidth;
                chwDocNew.Height = ActualHeight;
            }));
        }

        /// <summary>
        /// Evento de redimensionamento da janela principal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageDigitalizadaView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AtualizarTamanho();
        }

        /// <summary>
        /// Efeito de rotacionar a imagem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRotacionar_Click(object sender, RoutedEventArgs e)
        {
            // Rotation is refused before any command runs when the user lacks the required
            // profile.
            if (!ValidarPermissao())
            {
                return;
            }

            ViewModel.RotacionarImagemCmd.Execute(null);
            //Necessário para manter o tamanho da imagem após a rotação
            image1.Width = ActualWidth;
            image1.Height = ActualHeight;
        }

        /// <summary>
        /// Verifica se o usuário possui permissão para rotacionar a imagem
        /// </summary>
        /// <returns></returns>
        private bool ValidarPermissao()
        {
            //Não permite executar caso o usuário não seja QUALIDADE
            if (!UsuarioWPF.IsOperadorQualidade() && !UsuarioWPF.IsAdministrador())
            {
                Microsoft.Windows.Controls.MessageBox.Show(
                    String.Format(
                        "{0} você não tem acesso a essa funcionalidade.", UsuarioWPF.GetUser().Name),
                    "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }
    }
}
