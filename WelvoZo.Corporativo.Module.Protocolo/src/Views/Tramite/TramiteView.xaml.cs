/*
 * Code-behind for a screen that lists the tramites of an agrupador, pouch (malote) or document,
 * and runs entry and exit tramites for it. Setting the Agrupador or Malote dependency property
 * copies the value into the view model and reloads through CarregarTramiteCmd. Button handlers
 * first check the group type and the LACRE links, then open a popup: entry confirmation,
 * destination-unit picker, follow-up history or conversation. Each confirmation button sets
 * TxtModo ("E" or "S") before running IdentificarCmd. The view model's HeightRow values switch
 * between a list and an org-chart layout, and the chart panel can be saved as a PNG.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using Microsoft.Win32;
using WelvoZo.Corporativo.Infrastructure.Imagem;
using System.IO;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;


namespace WelvoZo.Corporativo.Module.Protocolo.Views.Tramite
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ViewExportAttribute(RegionName = "TramiteRegion")]
    public partial class TramiteView : DocNewViewBase<TramiteViewModel>
    {
        /// <summary>
        /// Setting this, through a binding or directly, raises OnAgrupadorChanged, which pushes the
        /// value into the view model and reloads the tramites.
        /// </summary>
        public static readonly DependencyProperty AgrupadorProperty =
            DependencyProperty.Register("Agrupador", typeof (TB_AGRUPADOR),
                typeof (TramiteView), new PropertyMetadata(OnAgrupadorChanged));

        /// <summary>
        /// Same as Agrupador: each change is copied into ViewModel.Malote and triggers
        /// CarregarTramiteCmd.
        /// </summary>
        public static readonly DependencyProperty MaloteProperty =
            DependencyProperty.Register("Malote", typeof (TB_MALOTES),
                typeof (TramiteView), new PropertyMetadata(OnMaloteChanged));

        /// <summary>
        /// Typed wrapper over DocumentoProperty. Bindings that set the value through WPF call
        /// SetValue directly and skip this setter.
        /// </summary>
        public TB_DOCUMENTOS Documento
        {
            get { return (TB_DOCUMENTOS) GetValue(DocumentoProperty); }
            set { SetValue(DocumentoProperty, value); }
        }

        private ICommand _populateOrgChartCmd;

        /// <summary>
        /// Created in the constructor and also assigned to the view model, so the view model can
        /// ask the view to rebuild the chart from TramitesHierarquia.
        /// </summary>
        public ICommand PopulateOrgChartCmd
        {
            get { return _populateOrgChartCmd; }
            set { _populateOrgChartCmd = value; }
        }


        private ICommand SetAlterarUnidadeCmd { get; set; }
        private ICommand LimparOrgChartCmd { get; set; }

        /// <summary>
        /// Set in the constructor to a command that makes the FrameworkElement passed as its
        /// parameter visible.
        /// </summary>
        public ICommand DefineUltimoPaiCmd;
        public ICommand AdicionaColunaCmd;

        /// <summary>
        /// InitializeComponent runs first because the command targets touch named controls such as
        /// extModalUnidades and _orgChartTramite. Those methods live in the view, so the view model
        /// gets them only through the commands assigned here.
        /// </summary>
        public TramiteView()
        {
            InitializeComponent();

            // When the view model runs this command, the destination-unit picker opens. The
            // command parameter is ignored.
            ViewModel.SetAlterarUnidadeCmd = new DelegateCommand<object>(SetMaloteSemUnidade);
            ViewModel.LimparOrgChartCmd = new DelegateCommand(LimparOrgChart);
            DefineUltimoPaiCmd = new DelegateCommand<object>(DefineUltimoPai);
            PopulateOrgChartCmd = new DelegateCommand(PopulateOrgChart);
            ViewModel.PopulateOrgChartCmd = PopulateOrgChartCmd;
            

            RegistrarCommands();
        }

        private void RegistrarCommands()
        {
        }

        /// <summary>
        /// The view model receives the new agrupador before CarregarTramiteCmd runs. A null new
        /// value is passed through as well and still triggers a reload.
        /// </summary>
        private static void OnAgrupadorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TramiteView;
            view.ViewModel.Agrupador = (TB_AGRUPADOR) e.NewValue;
            view.ViewModel.CarregarTramiteCmd.Execute(null);
        }

        /// <summary>
        /// Mirrors OnAgrupadorChanged for the pouch: the value is assigned first, then the load
        /// command runs.
        /// </summary>
        private static void OnMaloteChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TramiteView;
            view.ViewModel.Malote = (TB_MALOTES) e.NewValue;         
            view.ViewModel.CarregarTramiteCmd.Execute(null);
        }

        /// <summary>
        /// Toggles the clicked element itself. Visible becomes Collapsed, and any other state,
        /// including Hidden, becomes Visible.
        /// </summary>
        private void tramiteFilhos_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((FrameworkElement) sender).Visibility = ((FrameworkElement) sender).Visibility ==
                                                     Visibility.Visible
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        /// <summary>
        /// The button's Tag carries the tramite code as text. The follow-up popup is filled and
        /// shown only if, after AcompanhaTramiteCmd runs, TramiteSelecionado is non-null and has a
        /// positive CO_SEQ_TRAMITE.
        /// </summary>
        private void btnImgAcompanhamento_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AcompanhaTramiteCmd.Execute(((Button) sender).Tag.ToString());
            if (ViewModel.TramiteSelecionado != null && ViewModel.TramiteSelecionado.CO_SEQ_TRAMITE > 0)
            {
                consAcompanhaTramitesView.ViewModel.CurrentTramite = ViewModel.TramiteSelecionado;
                consAcompanhaTramitesView.ViewModel.CarregaTramites();
                extAcompanhamento.Show();
            }
        }

        /// <summary>
        /// long.Parse throws if the Tag text is not a number. The matching parent tramite is found
        /// in ListaTramitePai, and the conversation is flagged IsMalote when that tramite has a
        /// CO_MALOTE.
        /// </summary>
        private void btnImgConversa_Click(object sender, RoutedEventArgs e)
        {
            var codigoTramite = long.Parse(((Button)sender).Tag.ToString());

            consConversaView.ViewModel.CodigoTramite = codigoTramite;
            consConversaView.ViewModel.CanSave = true;

            var CoSeqMalote = ViewModel.ListaTramitePai.SingleOrDefault(p => p.CO_SEQ_TRAMITE == codigoTramite).CO_MALOTE;

         
            if (CoSeqMalote != null)
            {
                consConversaView.ViewModel.IsMalote = true;
            }
            else
            {
                consConversaView.ViewModel.IsMalote = false;
            }

            // OnSelect is called only after CodigoTramite, CanSave and IsMalote are set, so it
            // sees all three values.
            consConversaView.ViewModel.OnSelect();

            extConversa.Show();
        }

        /// <summary>
        /// The command parameter must be a FrameworkElement, or the cast throws.
        /// </summary>
        private void DefineUltimoPai(object obj)
        {
            ((FrameworkElement) obj).Visibility = Visibility.Visible;
        }

        /// <summary>
        /// FinalizarTramiteCmd runs with the Tag text only when the user answers Yes. Any other
        /// answer does nothing.
        /// </summary>
        private void btnFinalizarTramite_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Microsoft.Windows.Controls.MessageBox.Show("Deseja realmente finalizar este tramite? Atenção: Não será possível realizar aceite posteriormente.", "Tramite", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                ViewModel.FinalizarTramiteCmd.Execute(((Button)sender).Tag.ToString());
            }
        }

        /// <summary>
        /// The group-type block applies only when the type key is positive and equals the key
        /// cached for "PT", "MD" or "ST". After that, VerificarÉLacre and VerificarDentroDeLacre
        /// must both pass, and each one shows its own message before returning false.
        /// </summary>
        private void btnTramiteEntrada_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO > 0)
            {
                if (ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO ||
                    ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO ||
                    ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                {
                    System.Windows.MessageBox.Show(string.Format("Não é permitido realizar trâmite de entrada de {0}.",
                        ViewModel.TipoGrupo.DS_DESCRICAO), "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            if (!VerificarÉLacre())
                return;
            if (!VerificarDentroDeLacre())
                return;

            extTramiteEntrada.Show();
        }

        /// <summary>
        /// Uses the same group-type block as the entry flow, then resets the picker's label and
        /// information text and sets TxtModo to "S". Unlike the check above, the "ML", "DC", "PC",
        /// "CX" and "CA" branches compare TipoGrupo objects with ==, not their CO_SEQ_TIPO_GRUPO
        /// keys.
        /// </summary>
        private void btnTramiteSaida_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO > 0)
            {
                if (ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO ||
                    ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO ||
                    ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO)
                {
                    System.Windows.MessageBox.Show(string.Format("Não é permitido realizar trâmite de saída de {0}.",
                        ViewModel.TipoGrupo.DS_DESCRICAO), "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            ViewModel.LabelTituloModalUnidade = "Unidade Destino:";
            ViewModel.ContentLabelInformacao = string.Empty;
            ViewModel.VisibleLabelInformacao = false;

            ViewModel.TxtModo = "S";

            // For this type, the view model fills the destination and the picker is locked to it.
            // If no Unidade results, the method returns without opening the picker.
            if (ViewModel.TipoGrupo == TipoGrupoCache.BuscarGrupo("ML"))
            {
                ViewModel.PreencherUnidadeDestinoCmd.Execute(null); 
                if (ViewModel.Unidade != null)
                {
                    unidadeDestino.IsEnabled = false;
                }
                else return;
            }
            else
            {
                unidadeDestino.IsEnabled = true;

                // These types get a loan destination filled in, but the picker stays editable.
                if (ViewModel.TipoGrupo == TipoGrupoCache.BuscarGrupo("DC") || ViewModel.TipoGrupo == TipoGrupoCache.BuscarGrupo("PC") || ViewModel.TipoGrupo == TipoGrupoCache.BuscarGrupo("CX") || ViewModel.TipoGrupo == TipoGrupoCache.BuscarGrupo("CA"))
                {
                    ViewModel.PreencherUnidadeDestinoEmprestimoCmd.Execute(null);
                }
            }

            // The LACRE checks run after the view model was prefilled. A rejection here therefore
            // leaves TxtModo, the labels and any prefilled Unidade changed.
            if (!VerificarÉLacre())
                return;
            if (!VerificarDentroDeLacre())
                return;

            // The picker shows the destination the view model prefilled, if any.
            unidadeDestino.Unidade = ViewModel.Unidade;
            extModalUnidades.Show();

        }

        /// <summary>
        /// Returns false on the first of two conditions, checked in order. First, the agrupador has
        /// a parent link to a LACRE-type agrupador whose DT_REMOCAO is null. Second, the document
        /// has a group link to a LACRE agrupador with no DT_REMOCAO. The message names the first
        /// such LACRE found. Returns true when Agrupador, Documento and their link lists are null
        /// or have no open LACRE link.
        /// </summary>
        private bool VerificarDentroDeLacre()
        {
            if (ViewModel.Agrupador != null && ViewModel.Agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS != null)
            {
                if (ViewModel.Agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.Any(a => a.TB_AGRUPADOR_PAI != null && a.TB_AGRUPADOR_PAI.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE && a.DT_REMOCAO == null))
                {
                    var lacrePai = ViewModel.Agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.First(a => a.TB_AGRUPADOR_PAI != null && a.TB_AGRUPADOR_PAI.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE && a.DT_REMOCAO == null).TB_AGRUPADOR_PAI;
                    Microsoft.Windows.Controls.MessageBox.Show(
                            string.Format("O Agrupador {0} encontra-se no lacre {1}. Realize o aceite do lacre",
                                ViewModel.Agrupador.NUMERO_FORMATADO, lacrePai.NUMERO_FORMATADO), "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            if (ViewModel.Documento != null && ViewModel.Documento.RL_DOC_GRUPO != null)
            {
                if (ViewModel.Documento.RL_DOC_GRUPO.Any(a => a.TB_AGRUPADOR != null && a.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE && a.DT_REMOCAO == null))
                {
                    var lacrePai = ViewModel.Documento.RL_DOC_GRUPO.First(a => a.TB_AGRUPADOR != null && a.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE && a.DT_REMOCAO == null).TB_AGRUPADOR;
                    Microsoft.Windows.Controls.MessageBox.Show(
                            string.Format("O Documento {0} encontra-se no lacre {1}. Realize o aceite do lacre",
                                ViewModel.Documento.NUMERO_FORMATADO, lacrePai.NUMERO_FORMATADO), "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Blocks the action when the current agrupador is itself of the LACRE type. Documents and
        /// pouches always pass this check.
        /// </summary>
        private bool VerificarÉLacre()
        {
            if (ViewModel.Agrupador != null && ViewModel.Agrupador.CO_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Realize o aceite do lacre na tela de Expedição", "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        private void btnUnidadeDestinoTramiteSaida_Click(object sender, RoutedEventArgs e)
        {
            // TxtModo is set again because the picker can also be opened through
            // SetAlterarUnidadeCmd, which skips btnTramiteSaida_Click.
            ViewModel.TxtModo = "S";

            extModalUnidades.Close();
            // The unit chosen in the picker is the destination IdentificarCmd sends.
            ViewModel.Unidade = unidadeDestino.Unidade;
            ViewModel.IdentificarCmd.Execute(null);
        }

        /// <summary>
        /// The message argument is ignored. The picker opens showing whatever unit unidadeDestino
        /// currently holds.
        /// </summary>
        private void SetMaloteSemUnidade(object mensagem)
        {
            extModalUnidades.Show();
            extModalUnidades.Focus();
        }

        /// <summary>
        /// Switches to the chart only when the list of parent tramites is not empty. The "0" and
        /// "*" values are swapped between the list row and the chart row. Unlike PopulateOrgChart,
        /// this does not change VisibilityBtnSalvarImagem.
        /// </summary>
        private void btnTramiteHierarquia_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.ListaTramitePai.Count > 0)
            {
                _orgChartTramite.Header = ViewModel.TramitesHierarquia;

                ViewModel.HeightRowListaTramite = "0";
                ViewModel.HeightRowGraficoTramite = "*";

                btnExportar.IsEnabled = true;
            }
        }



        /// <summary>
        /// Swaps the row heights back to the list and disables export, because the chart is no
        /// longer shown.
        /// </summary>
        private void btnListaTramite_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.HeightRowListaTramite = "*";
            ViewModel.HeightRowGraficoTramite = "0";
            ViewModel.VisibilidadeLista = Visibility.Visible;

            btnExportar.IsEnabled = false;

        }
        private void btnSalvarImagemGrafico_Click(object sender, RoutedEventArgs e)
        {
            var fileSave = new SaveFileDialog();
            // Name priority: agrupador number, then document number, then "EV" plus the pouch type
            // padded to two digits and the pouch number, else "tramite". Example: type 3, number
            // 125 gives "EV03125". A null Agrupador, Documento or Malote is skipped in the
            // chain.
            fileSave.FileName = ViewModel.Agrupador != null && ViewModel.Agrupador.CO_SEQ_GRUPO > 0 ? ViewModel.Agrupador.NUMERO_FORMATADO : ViewModel.Documento != null && ViewModel.Documento.CO_SEQ_DOCUMENTO > 0 ? ViewModel.Documento.NUMERO_FORMATADO : ViewModel.Malote != null && ViewModel.Malote.CO_SEQ_MALOTE > 0 ? string.Format("EV{0}{1}", ViewModel.Malote.NU_TIPO_MALOTE.ToString().PadLeft(2, '0'), ViewModel.Malote.NU_MALOTE) : "tramite";
            fileSave.DefaultExt = ".png";
            fileSave.Filter = "Image files *.png|*.png";
            fileSave.Title = "Save an Image File";


            if (fileSave.ShowDialog() == true)
            {
                // The comparison ignores case, so ".PNG" is accepted as well.
                if (!string.Equals(Path.GetExtension(fileSave.FileName), ".png", StringComparison.OrdinalIgnoreCase))
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Não foi possível salvar a imagem porque a extensão é diferente de .png.",
                        "Imagem", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Renders the stkPanelGrafico panel to the chosen path. The saved file is then
                // opened with Process.Start.
                ImageCapturer.SaveToPng(stkPanelGrafico, fileSave.FileName);

                Microsoft.Windows.Controls.MessageBox.Show("Imagem salva com sucesso.",
                        "Imagem", MessageBoxButton.OK, MessageBoxImage.Information);

                System.Diagnostics.Process.Start(fileSave.FileName);
            }
        }

        /// <summary>
        /// A positive CO_SEQ_TRAMITE in TramitesHierarquia shows the chart, the save-image button
        /// and export, then returns. Anything else clears the chart and disables export.
        /// </summary>
        private void PopulateOrgChart()
        {
            if (ViewModel.TramitesHierarquia.CO_SEQ_TRAMITE > 0)
            {
                _orgChartTramite.Header = ViewModel.TramitesHierarquia;
                ViewModel.VisibilityBtnSalvarImagem = Visibility.Visible;
                ViewModel.HeightRowListaTramite = "0";
                ViewModel.HeightRowGraficoTramite = "*";

                btnExportar.IsEnabled = true;
                return;
            }

            LimparOrgChart();

            btnExportar.IsEnabled = false;
        }

        /// <summary>
        /// The popup closes before the command runs. TxtModo "E" marks the identification as an
        /// entry.
        /// </summary>
        private void btnOkEntradaTramite_Click(object sender, RoutedEventArgs e)
        {
            extTramiteEntrada.Close();
            ViewModel.TxtModo = "E";
            ViewModel.IdentificarCmd.Execute(null);
        }

        private void btnCancelarEntradaTramite_Click(object sender, RoutedEventArgs e)
        {
            extTramiteEntrada.Close();
        }

        /// <summary>
        /// Reloads the tramites through the view model's OnTramite.
        /// </summary>
        private void btnRecarregarTramites_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.OnTramite();
        }

        /// <summary>
        /// Clearing is queued on the application dispatcher with BeginInvoke, so it can be called
        /// from any thread. It returns before the header is actually cleared, so in
        /// PopulateOrgChart btnExportar is disabled before the chart empties.
        /// </summary>
        public void LimparOrgChart()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                       {
                                                           if (_orgChartTramite.Header != null)
                                                           {
                                                               _orgChartTramite.Header = null;
                                                           }

                                                       }));
            
        }
    }
}
