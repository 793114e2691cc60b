/*
 * Code-behind for the acceptance search screen: it validates the filter controls, copies their
 * values into the view model and runs its search, export, clear and tab commands. It also opens
 * two modal windows, one for the items in a pouch and one for the items in a seal. It shares one
 * per-load Guid with both child views and hands the view model the commands that open and close
 * those windows. When the screen loads, it sets a 60-day default date range and runs an initial
 * search. The Clear button resets the controls and replays that load step.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView;
using WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AceiteView : AceiteViewBase<AceiteViewModel>
    {
        #region Properties
        /// <summary>
        /// COMANDO PARA ABRIR A MODAL
        /// </summary>
        public ICommand OpenModalCmd { get; set; }

        /// <summary>
        /// COMANDO PARA ABRIR A MODAL PARA ITENS PRESENTES NO LACRE
        /// </summary>
        public ICommand OpenModalLacreCmd { get; set; }

        /// <summary>
        /// COMANDO PARA FECHAR A MODAL
        /// </summary>
        private ICommand FecharItensMaloteCmd { get; set; }

        /// <summary>
        /// COMANDO PARA FECHAR A MODAL
        /// </summary>
        private ICommand FecharItensLacreCmd { get; set; }
        #endregion

        #region Constructor
        public AceiteView()
        {
            this.InitializeComponent();
            // The commands are built right after the XAML controls exist, so the view model can
            // fire them from its own bindings to open the modal windows.
            RegistrarCommands();
            this.Loaded += new RoutedEventHandler(AceiteView_Loaded);
            // Index 0 is the combo's first entry, which ValidaCampos treats as "type not chosen"
            // and tries to infer from the typed number.
            cboTipoItem.SelectedIndex = 0;
            txtNumAgrupador.Focus();
        }

        /// <summary>
        /// CRIA OS COMANDOS PARA ACEITAR ITEM E LACRE
        /// </summary>
        private void RegistrarCommands()
        {
            // The same DelegateCommand instance is stored both on the view and on the view model,
            // so either side opens the same modal.
            this.ViewModel.AceitarItemCmd = OpenModalCmd = new DelegateCommand(OpenModalItensMalote);
            this.ViewModel.AceitarItemLacreCmd = OpenModalLacreCmd = new DelegateCommand(OpenModalItensLacre);
        }

        private void AceiteView_Loaded(object sender, RoutedEventArgs e)
        {
            // Default dates are set before the first search so that it runs over the last 60 days.
            DataDefault();
            this.ViewModel.PesquisarCmd.Execute(null);
            // A fresh Guid is created on each load and copied to both child views; OpenModal
            // methods copy it again before showing.
            this.Guid = System.Guid.NewGuid();
            itensMaloteView.Guid = this.Guid;
            itensLacreView.Guid = this.Guid;
            FecharItensMaloteCmd = new DelegateCommand(FecharItensMalote);
            FecharItensLacreCmd = new DelegateCommand(FecharItensLacre);

            // The view model receives the close commands so it can dismiss the modal windows after
            // its own actions.
            this.ViewModel.FecharItensMaloteCmd = FecharItensMaloteCmd;
            this.ViewModel.FecharItensLacreCmd = FecharItensLacreCmd;
            this.ViewModel.TabIndexCmd.Execute(null);
        }

        /// <summary>
        /// FECHA A MODAL DE ITENS MALOTE
        /// </summary>
        private void FecharItensMalote()
        {
            chwItensMalote.Close();
        }

        /// <summary>
        /// FECHA A MODAL LACRE E ITENS PRESENTES NO LACRE
        /// </summary>
        private void FecharItensLacre()
        {
            extLacreItens.Close();
        }
        #endregion

        #region Events
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            cbDataInicial.Text = string.Empty;
            cbDataFinal.Text = string.Empty;
            selUnidade.Empresa = null;
            txtNumAgrupador.Text = string.Empty;
            // The view model is cleared before the load handler is replayed, so the default dates
            // and the new search overwrite the cleared state.
            this.ViewModel.LimparCmd.Execute(null);
            cboTipoItem.SelectedIndex = 0;
            // Replaying the load handler reapplies the 60-day range, runs a search, generates a
            // new Guid and recreates the close commands.
            this.AceiteView_Loaded(null, null);
        }

        /// <summary>
        /// VALIDAR PESQUISA
        /// </summary>
        private bool ValidaCampos()
        {
            // When no type is chosen but a number is typed, the type is inferred from the number's
            // two-letter prefix.
            if (cboTipoItem.SelectedIndex == 0 && !string.IsNullOrEmpty(txtNumAgrupador.Text))
            {
                if (txtNumAgrupador.Text.Length > 1)
                {
                    // The first two characters are compared in upper case, so "cx123" matches
                    // "CX"; input shorter than two characters is rejected below.
                    if (txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("PC") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("CX") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("LC") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("CA") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("MF") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("CD") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("DC") ||
                        txtNumAgrupador.Text.Substring(0, 2).ToUpper().StartsWith("ML"))
                    {
                        // The combo is set to the group whose DS_LETRA_ETIQ equals that prefix,
                        // and the view model is updated from it.
                        cboTipoItem.SelectedValue = this.ViewModel.ListaGrupo.FirstOrDefault(n => n.DS_LETRA_ETIQ == txtNumAgrupador.Text.Substring(0, 2).ToUpper());
                        this.ViewModel.TipoGrupoSelecionado = (TA_TIPO_GRUPO)cboTipoItem.SelectedValue;
                    }
                    else
                    {
                        MessageBox.Show("O campo tipo do agrupador é obrigatório!","Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("O campo tipo do agrupador é obrigatório!","Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // Choosing a company without one of its units is rejected.
            if (selUnidade.Empresa != null && selUnidade.Unidade == null)
            {
                MessageBox.Show("Informe a unidade!","Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // DATA INICIAL
            if (!string.IsNullOrEmpty(cbDataInicial.Text))
            {
                // The view model fields are written before the date-order check below, so a failed
                // check still leaves them updated.
                this.ViewModel.DataInicial = Convert.ToDateTime(cbDataInicial.Text);
            }
            else
            {
                this.ViewModel.DataInicial = null;
            }

            // DATA FINAL
            if (!string.IsNullOrEmpty(cbDataFinal.Text))
            {
                this.ViewModel.DataFinal = Convert.ToDateTime(cbDataFinal.Text);
            }
            else
            {
                this.ViewModel.DataFinal = null;
            }

            if (!string.IsNullOrEmpty(txtNumAgrupador.Text))
            {
                // The typed number goes through DesformatarNumeroDoc, and the result is converted
                // to a long.
                this.ViewModel.NuAgrupador = Convert.ToInt64(ExtensionMethods.DesformatarNumeroDoc(txtNumAgrupador.Text));
            }
            else
            {
                this.ViewModel.NuAgrupador = null;
            }

            // IsChecked is a nullable bool, so Equals(true) treats both null and false as
            // unchecked.
            if (cbxEnviados.IsChecked.Equals(true))
            {
                this.ViewModel.TipoEnviado = true;
            }
            else
            {
                this.ViewModel.TipoEnviado = false;
            }

            if (cbxRecebidos.IsChecked.Equals(true))
            {
                this.ViewModel.TipoRecebido = true;
            }
            else
            {
                this.ViewModel.TipoRecebido = false;
            }

            if (!string.IsNullOrEmpty(cbDataInicial.Text) && !string.IsNullOrEmpty(cbDataFinal.Text))
            {
                // Equal start and end dates pass; only a start date later than the end date is
                // rejected.
                if (DateTime.Parse(cbDataInicial.Text) > DateTime.Parse(cbDataFinal.Text))
                {
                    MessageBox.Show("A data final deve ser superior a data inicial!","Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            return true;
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (this.ValidaCampos())
            {
                // UnidadeTramite is replaced when a unit is chosen. Otherwise, it is cleared.
                if (selUnidade.Unidade != null)
                {
                    // Only the unit's key is copied into a new TB_UNIDADE; the other fields of the
                    // selected unit are not carried over.
                    this.ViewModel.UnidadeTramite = new TB_UNIDADE()
                                                    {
                                                        CO_SEQ_UNIDADE = selUnidade.Unidade.CO_SEQ_UNIDADE
                                                    };
                }
                else
                {
                    this.ViewModel.UnidadeTramite = null;
                }

                this.ViewModel.PesquisarCmd.Execute(null);
            }
        }

        private void cbxRecebidos_Checked(object sender, RoutedEventArgs e)
        {
            // These handlers only ever set the flag to true; a cleared checkbox is read back into
            // the view model by ValidaCampos at search time.
            if (cbxRecebidos.IsChecked.Value)
            {
                // The view model may still be unset when the checkbox event fires, so the
                // assignment is skipped in that case.
                if (this.ViewModel != null)
                {
                    this.ViewModel.TipoRecebido = true;
                }
            }
        }

        private void cbxEnviados_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxEnviados.IsChecked.Value)
            {
                if (this.ViewModel != null)
                {
                    this.ViewModel.TipoEnviado = true;
                }
            }
        }

        private void cboTipoItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This cast assumes the combo's SelectedValue is a TA_TIPO_GRUPO (or null).
            this.ViewModel.TipoGrupoSelecionado = (TA_TIPO_GRUPO)cboTipoItem.SelectedValue;
        }

        /// <summary>
        /// ABRE A MODAL
        /// </summary>
        private void OpenModalItensMalote()
        {
            // The child view's context is refreshed from the current selection on every open, so
            // the modal shows the pouch that is selected at that moment.
            itensMaloteView.Guid = this.Guid;
            itensMaloteView.ViewModel.CanEdit = this.ViewModel.CanEdit;
            itensMaloteView.ViewModel.CoTramite = this.ViewModel.CoTramite;
            itensMaloteView.ViewModel.CoMalote = this.ViewModel.CoMalote;
            itensMaloteView.ViewModel.CanApresentaMensagem = this.ViewModel.CanApresentaMensagem;
            chwItensMalote.Show();
        }

        /// <summary>
        /// ABRE A MODAL DOS ITENS QUE ESTAO NO LACRE
        /// </summary>
        private void OpenModalItensLacre()
        {
            itensLacreView.Guid = this.Guid;
            itensLacreView.ViewModel.CanEdit = this.ViewModel.CanEdit;
            itensLacreView.ViewModel.CoLacre = this.ViewModel.CoLacre;
            itensLacreView.ViewModel.CanApresentaMensagem = this.ViewModel.CanApresentaMensagem;

            // Salvo is replaced on every open, so after a save the child view closes this seal
            // window.
            itensLacreView.Salvo = new DelegateCommand(() =>
            {
                extLacreItens.Close();
            });

            extLacreItens.Show();
        }

        private void cbxApresentarMensagem_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.CanApresentaMensagem = true;
        }

        private void cbxApresentarMensagem_Unchecked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.CanApresentaMensagem = false;
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each tab change re-runs the view model's tab command; the load handler also runs it
            // once.
            this.ViewModel.TabIndexCmd.Execute(null);          
        }

        private void btnExprotar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.GerarExcelCmd.Execute(null);
        }

        private void DataDefault()
        {
            // Example: if the screen loads on 10 March, the range runs from 9 January to 10 March,
            // both with the current time of day.
            this.ViewModel.DataInicial = DateTime.Now.AddDays(-60);
            this.ViewModel.DataFinal = DateTime.Now;

            // The view model's values are pushed back into the date pickers so that the controls
            // and ValidaCampos start from the same range.
            cbDataInicial.Value = this.ViewModel.DataInicial;
            cbDataFinal.Value = this.ViewModel.DataFinal;
        }
        #endregion
    }
}
