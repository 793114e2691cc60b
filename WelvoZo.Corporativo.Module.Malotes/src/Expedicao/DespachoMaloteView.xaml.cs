/*
 * Code-behind for a malote dispatch screen that records a scanned or typed code as a trâmite in
 * exit ("S"), entry ("E") or route mode. The constructor gives the view model DelegateCommands
 * that call back into this view, so the view model can drive pickers and modals it holds no
 * reference to. Pressing Return in txtNumero sets Codigo, looks up the destination in exit mode
 * and runs Registrar. Registrar checks the code's prefix, may weigh through the scale modal, calls
 * Tramitar and, after a successful entry, may open item entry for the malote or the seal. The view
 * reads _modoDestino, while Registrar reads ViewModel.TxtModo after tramiting; ChangeModo and
 * chkRota_Checked set both.
 */
using System;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.COM;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Expedicao
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DespachoMaloteView : CLViewBase<DespachoMaloteViewModel>
    {
        /// <summary>
        /// Registrar compares this label text with "Saída", so the lent-item shortcut only runs in
        /// exit mode, and never in route mode, where the label reads "Rota".
        /// </summary>
        public string TextoModo => txtModo.Text;
        /// <summary>
        /// 'S' means exit and 'E' means entry. It starts at 'S', so the constructor's ChangeModo
        /// call sets the screen up for exit.
        /// </summary>
        private char _modoDestino = 'S';

        /// <summary>
        /// Padlock state set by btnFixaUnidade_Click. While it is true, Tramitar and
        /// SetarUnidadeDestino leave the chosen destination in place between codes.
        /// </summary>
        private bool _travarUnidadeDestino = false;

        private ICommand _unidadeModificadaCMD;

        public DespachoMaloteView()
        {
            InitializeComponent();
            txtNumero.Focus();
            // For IsUsuarioJAD, IsUsuarioSOLREVIA or route users this returns without touching any
            // control.
            ChangeModo();
            Loaded += DespachoMaloteView_Loaded;

            // The commands are kept in properties and passed to the view model below, so view
            // model logic can update this view's pickers.
            SetUnidadeCmd = new DelegateCommand<object>(SetarUnidade);
            SetUnidadeOrigemCmd = new DelegateCommand<object>(SetarUnidadeOrigem);
            SetUnidadeDestinoCmd = new DelegateCommand<object>(SetarUnidadeDestino);

            ViewModel.ModificarUnidadeCMD = _unidadeModificadaCMD;
            ViewModel.SetarUnidadeCmd = SetUnidadeCmd;
            ViewModel.SetarUnidadeOrigemCmd = SetUnidadeOrigemCmd;
            ViewModel.SetarUnidadeDestinoCmd = SetUnidadeDestinoCmd;
            // Used when a trâmite comes back with no destination, and for changing a malote's
            // origin and for weighing.
            ViewModel.SetarUnidadeDestinoObrigatorioCmd = new DelegateCommand<object>(SetarUnidadeDestinoObrigatorio);
            ViewModel.SetAlterarUnidadeCmd = new DelegateCommand<object>(SetMaloteSemUnidade);
            ViewModel.ExecuteModalPesoCmd = new DelegateCommand<object>(OpenModalPeso);
            // The nested item view gets the same Guid as this view model.
            itensMaloteView.Guid = ViewModel.Guid;
            // Turns off the scale modal's busy indicator when VerificaPesoCmd reports that it has
            // finished.
            ViewModel.VerificaPesoCmd.WorkedCompleted += VerificaPesoCmd_WorkedCompleted;
            unidadeOrigem.IsEnabled = false;
            // Closes the malote item modal once its items have been saved.
            itensMaloteView.Salvo += itensMaloteView_Salvo;
            ViewModel.AbrirModalSelecaoLacresCmd = new DelegateCommand(AbrirModalSelecaoLacres);
            // A unidade de destino que a view model define (pelo trâmite ou pelo envelope) aparece
            // no seletor.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                // The assignment is skipped when the picker already holds that unit. A null value
                // also leaves the picker unchanged, so clearing the view model's unit does not
                // clear the picker here.
                if (e.PropertyName == "UnidadeDestino" && ViewModel.UnidadeDestino != null && unidadeDestino.Unidade != ViewModel.UnidadeDestino)
                {
                    unidadeDestino.Unidade = ViewModel.UnidadeDestino;
                }
            };

            // JAD and SOLREVIA get their fixed setup last, after ChangeModo has returned early for
            // them.
            if (ViewModel.IsUsuarioJAD || ViewModel.IsUsuarioSOLREVIA)
            {
                PreencherUnidadeDestinoJadOuSolrevia();
            }
        }

        private void itensMaloteView_Salvo(object sender, EventArgs e)
        {
            // Closing this modal runs extMaloteItens_Closed when that handler is attached to the
            // Closed event.
            extMaloteItens.Close();
        }

        void VerificaPesoCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicatorModalBalanca.IsBusy = false;
        }

        /// <summary>
        /// A null or true argument starts a weighing, and a false one finishes it. Without a
        /// configured serial port, only the port setup is opened, so the code has to be registered
        /// again afterwards.
        /// </summary>
        private void OpenModalPeso(object obj)
        {
            if (obj == null || (bool) obj)
            {
                if (SerialComPort.IsConfigured)
                {
                    extBalanca.Show();
                    // The scale modal stays open while VerificaPesoCmd reads the weight. A retry
                    // runs through btnTentarNovamente_Click.
                    ViewModel.VerificaPesoCmd.Execute(null);
                }
                else
                {
                    SerialComPort.ConfigurarPorta();
                }
                return;
            }

            // Queues the result handling on the dispatcher, so it runs on the UI thread after the
            // current call returns.
            Dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                                                         {
                                                             // Only a positive weight goes on to registration.
                                                             // Registrar(true) skips the weighing step, so it
                                                             // cannot loop back here.
                                                             if (ViewModel.Peso > 0)
                                                             {
                                                                 Registrar(true);
                                                             }
                                                             else
                                                             {
                                                                 Microsoft.Windows.Controls.MessageBox.Show("Não foi possível recuperar o peso, trâmite não realizado!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                             }
                                                             // The modal closes and focus returns to the code
                                                             // box, whether or not the trâmite was registered.
                                                             extBalanca.Close();
                                                             txtNumero.Focus();
                                                         }));
        }

        void DespachoMaloteView_Loaded(object sender, RoutedEventArgs e)
        {
            txtNumero.Focus();
        }

        /// <summary>
        /// Opens the modal where a new origin unit is picked in suUnidade.
        /// btnSalvarUnidadeAlterada_Click saves it and retries the registration.
        /// </summary>
        private void SetMaloteSemUnidade(object obj)
        {
            extMalotes.Show();
            extMalotes.Focus();
            suUnidade.Focus();
        }

        private void SetarUnidade(object parameter)
        {
            // Copies the view model's destination unit into the origin picker.
            unidadeOrigem.Unidade = ViewModel.UnidadeDestino;
        }

        private ICommand SetUnidadeCmd { get; set; }

        private ICommand SetUnidadeOrigemCmd { get; set; }

        private ICommand SetUnidadeDestinoCmd { get; set; }

        private ICommand SetAlterarUnidadeCmd { get; set; }

        private void Path_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The entry icon was clicked.
            _modoDestino = 'E';
            ChangeModo();
        }

        private void Path_MouseUp_1(object sender, MouseButtonEventArgs e)
        {
            // The exit icon was clicked.
            _modoDestino = 'S';
            ChangeModo();
        }

        internal void ChangeModo()
        {
            // JAD, SOLREVIA and route users keep a fixed mode. Switching is ignored so their locked
            // controls are not reset.
            if (ViewModel.IsUsuarioJAD || ViewModel.IsUsuarioSOLREVIA || ViewModel.IsRota)
            {
                return;
            }
            // Entry mode clears origin and destination and makes the destination picker read-only
            // and not required, so Registrar's destination check does not apply.
            if (_modoDestino == 'E')
            {
                phEntrada.Opacity = 1d;
                phSaida.Opacity = 0.15;
                txtModo.Text = "Entrada";
                ViewModel.TxtModo = "E";
                ViewModel.EmpresaOrigem = null;
                ViewModel.UnidadeOrigem = null;
                unidadeDestino.EmpresaObrigatorio = false;
                unidadeDestino.UnidadeObrigatorio = false;
                unidadeDestino.EmpresaReadOnly = true;
                unidadeDestino.UnidadeReadOnly = true;
                ViewModel.EmpresaDestino = null;
                ViewModel.UnidadeDestino = null;
                unidadeDestino.IsEnabled = false;
                unidadeOrigem.Visibility = Visibility.Visible;
                lblNuAgencia.Visibility = Visibility.Hidden;
                // Each switch also clears the unit name and resets the status display through
                // AlterarControles.
                ViewModel.NomeUnidade = string.Empty;
                AlterarControles();
            }
            else
            {
                phEntrada.Opacity = 0.15;
                phSaida.Opacity = 1d;
                txtModo.Text = "Saída";
                ViewModel.TxtModo = "S";
                // Exit mode uses the user's own unit as the origin. If UnidadeUsuario is null, the
                // origin picker keeps whatever it held.
                if (ViewModel.UnidadeUsuario != null)
                {
                    unidadeOrigem.Empresa = ViewModel.UnidadeUsuario.TB_EMPRESA;
                    unidadeOrigem.Unidade = ViewModel.UnidadeUsuario;
                }
                unidadeDestino.EmpresaObrigatorio = true;
                unidadeDestino.UnidadeObrigatorio = true;
                unidadeDestino.EmpresaReadOnly = false;
                unidadeDestino.UnidadeReadOnly = false;
                // The destination is cleared on every switch, even with the padlock closed, and it
                // becomes required.
                ViewModel.EmpresaDestino = null;
                ViewModel.UnidadeDestino = null;
                unidadeDestino.IsEnabled = true;
                unidadeOrigem.Visibility = Visibility.Visible;
                lblNuAgencia.Visibility = Visibility.Hidden;
                ViewModel.NomeUnidade = string.Empty;
                AlterarControles();
            }
            txtNumero.Focus();
        }

        /// <summary>
        /// Puts the status area back to neutral: no malote colour, a grey signal and the prompt to
        /// scan or type a code.
        /// </summary>
        private void AlterarControles()
        {
            ViewModel.CorMalote = string.Empty;
            ViewModel.CorSinal = "#FFABABAB";
            ViewModel.Mensagem = "Passe o leitor ou digite o código";
        }

        /// <summary>
        /// With pending RFID tags, any key sends the tags for identification and is otherwise
        /// ignored, including Return and F2.
        /// </summary>
        private void txtNumero_KeyDown(object sender, KeyEventArgs e)
        {
            //Código com mais de uma TAG
            if (ViewModel.ListRFID.Count > 0)
            {
                ViewModel.IdentificarCmd.Execute(string.Empty);
                return;
            }

            // Return copies the raw text into Codigo before any cleaning. Registrar uppercases the
            // code and strips it later.
            if (e.Key == Key.Return)
            {
                ViewModel.Codigo = txtNumero.Text;
                // In exit mode the destination is looked up again before registering;
                // PreencherUnidadeDestino also runs when the box loses focus.
                if (_modoDestino == 'S')
                {
                    PreencherUnidadeDestino();
                }
                Registrar();
            }
            else if (e.Key == Key.F2)
            {
                // F2 toggles the mode, for example from 'S' to 'E'. ChangeModo then reconfigures
                // the controls, unless the user is held in a fixed mode.
                _modoDestino = _modoDestino.Equals('E') ? 'S' : 'E';
                ChangeModo();
            }
        }

        /// <summary>
        /// With "Balança" ticked, the first pass only starts the weighing; a positive reading runs
        /// Registrar again with pesado true, which sends the item and opens item entry.
        /// </summary>
        private void Registrar(bool pesado = false)
        {
            // In exit mode, a lent item with one of these prefixes is sent at once (after the
            // weighing when "Balança" is ticked). This happens before the destination-unit check
            // and the envelope rules below.
            if (TextoModo.Equals("Saída"))
            {
                // The prefix test uses the raw uppercased Codigo, before "SDV" and "EV" are
                // removed. For example, "dc123" becomes "DC123" and matches.
                if (ViewModel.Codigo.ToUpper().StartsWith("DC") ||
                    ViewModel.Codigo.ToUpper().StartsWith("CX") ||
                    ViewModel.Codigo.ToUpper().StartsWith("PC") ||
                    ViewModel.Codigo.ToUpper().StartsWith("CA") ||
                    ViewModel.Codigo.ToUpper().StartsWith("PA"))
                {
                    // An item that is not lent falls through to the normal checks below.
                    if (ViewModel.IsItemEmprestado)
                    {
                        if (ViewModel.StPeso && !pesado)
                            ViewModel.ExecuteModalPesoCmd.Execute(true);
                        else
                            Tramitar();
                        return;
                    }
                }
            }

            // Exit mode needs a destination unit. JAD and SOLREVIA users are exempt because their
            // destination control is disabled.
            if (_modoDestino == 'S' && ViewModel.UnidadeDestino == null && !ViewModel.IsUsuarioJAD &&
                !ViewModel.IsUsuarioSOLREVIA)
            {
                // The message box is followed by a refocus, so the user can fix the destination
                // and scan again.
                Microsoft.Windows.Controls.MessageBox.Show("Unidade de destino deve ser informada.", "Protocolo",
                                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                txtNumero.Focus();
                return;
            }

            // SemDV is only ever set to true in this method. Nothing here sets it back to false
            // for later codes.
            if (ViewModel.Codigo.ToUpper().Contains("SDV"))
            {
                ViewModel.SemDV = true;
            }

            // Every "SDV" and "EV" is removed, even one inside the number. For example, "
            // sdv01234ev " gives "01234".
            string codigo = ViewModel.Codigo.ToUpper().Trim().Replace("SDV", "").Replace("EV", "");
            // The length test uses the uncleaned text, so a code like "SDVX" passes with length 4
            // even though the cleaned code is "X". Shorter input returns with no message.
            if (ViewModel.Codigo.Trim().Length < 3)
            {
                return;
            }
            // Codes without an item prefix must be envelope numbers, unless the seal box is
            // ticked; then any code gets through. Shelf, module and rack codes are rejected first
            // with their own message.
            if (!codigo.StartsWith("PC") && !codigo.StartsWith("DC") && !codigo.StartsWith("CX") && !codigo.StartsWith("CD") && !codigo.StartsWith("CA") && !codigo.StartsWith("MF") && !codigo.StartsWith("PA") && !codigo.StartsWith("PL") && chkLacre.IsChecked == false)
            {
                if (codigo.StartsWith("PT") || codigo.StartsWith("MD") || codigo.StartsWith("ST"))
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Não é possivel tramitar Prateleira, Modulo ou Estante.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    txtNumero.Focus();
                    return;
                }
                if (!codigo.StartsWith("01") && !codigo.StartsWith("02"))
                {
                    Microsoft.Windows.Controls.MessageBox.Show("O número do envelope deve começar com 01 ou 02", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    txtNumero.Focus();
                    return;
                }
            }

            // The cleaned code is written back, so the weighing and Tramitar both work with it.
            ViewModel.Codigo = codigo;

            // With "Balança" ticked the scale is read first; the positive reading comes back here.
            if (ViewModel.StPeso && !pesado)
            {
                ViewModel.ExecuteModalPesoCmd.Execute(true);
                return;
            }

            // Tramitar may clear Codigo. The checks below use the local codigo and TramiteRetorno
            // instead.
            Tramitar();

            //Somente O malote é que pode ser realizado lançamento de itens.
            if (ViewModel.TramiteRetorno != null
                && ViewModel.TramiteRetorno.Tramites != null
                && ViewModel.TramiteRetorno.Tramites.Count > 0
                && ViewModel.TxtModo.Equals("E")
                && ViewModel.TramiteRetorno.IdErro == 0)
            {
                // Item entry only follows a successful entry trâmite. Malote items are used when
                // seal mode is off and the user's unit is not the one set in the UnidadeSECAM
                // setting; otherwise the seal branch is used.
                if (!ViewModel.StLacre && UsuarioWPF.UnidadeUsuario != short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                {
                    // Takes the latest trâmite by DT_TRAMITE among root trâmites that carry a
                    // malote. For example, with trâmites at 10:00 and 10:05 that both qualify, the
                    // 10:05 one is used.
                    var ultimoTramite = ViewModel.TramiteRetorno.Tramites.OrderBy(n => n.DT_TRAMITE).LastOrDefault(n => !n.CO_TRAMITE_PAI.HasValue && n.CO_MALOTE.HasValue);

                    // Items are entered only when that malote is addressed to the user's own unit.
                    if (ultimoTramite != null && ultimoTramite.CO_UNIDADE_DESTINO == UsuarioWPF.UnidadeUsuario)
                    {
                        extMaloteItens.Show();

                        // ContextIdle lets the modal finish its layout before it is moved to the
                        // top and focus goes to the document field.
                        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() =>
                        {
                            extMaloteItens.Top = 0;
                            itensMaloteView.txtNumeroDocumento.Focus();
                        }));
                        itensMaloteView.ViewModel.CoTramite = ultimoTramite.CO_SEQ_TRAMITE;
                        itensMaloteView.ViewModel.CanEdit = true;
                        // Passes the malote id to the item view, or null when there is none.
                        itensMaloteView.ViewModel.CoMalote = ultimoTramite.CO_MALOTE.HasValue ? (long?)ultimoTramite.CO_MALOTE.GetValueOrDefault() : null;
                    }
                }
                else
                {
                    // Seal items are entered only by ordinary users. IsUsuarioJAD,
                    // IsUsuarioSOLREVIA and route users skip this step.
                    if (!ViewModel.IsUsuarioJAD && !ViewModel.IsUsuarioSOLREVIA)
                    {
                        if (!ViewModel.IsRota)
                        {
                            // Takes the latest entry-action trâmite that carries a group. Its
                            // CO_GRUPO is used below as the seal id.
                            var ultimoTramite = ViewModel.TramiteRetorno.Tramites.OrderBy(n => n.DT_TRAMITE).LastOrDefault(n => n.CO_GRUPO.HasValue && n.ST_TIPO_ACAO.Equals("E"));

                            if (ultimoTramite == null || ultimoTramite.CO_UNIDADE_DESTINO != UsuarioWPF.UnidadeUsuario)
                            {
                                return;
                            }

                            // Only codes starting with "LC" open seal item entry. Any other code
                            // ends here after tramiting.
                            if (codigo.StartsWith("LC"))
                            {
                                extLacreItens.Show();

                                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() =>
                                {
                                    extLacreItens.Top = 0;
                                    itensLacreView.txtNumeroDocumento.Focus();
                                }));

                                itensLacreView.ViewModel.CanEdit = true;
                                itensLacreView.ViewModel.CoLacre = ultimoTramite.CO_GRUPO.HasValue ? (long?)ultimoTramite.CO_GRUPO.GetValueOrDefault() : null;
                                // Salvo is replaced on each open, so only one close action is
                                // attached at a time.
                                itensLacreView.Salvo = new DelegateCommand(() =>
                                {
                                    extLacreItens.Close();
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only null versus non-null matters here. btnSalvarUnidadeAlterada_Click passes the unit
        /// id, and the value itself is not read.
        /// </summary>
        private void SetarUnidadeOrigem(object Unidade)
        {
            if (Unidade == null)
            {
                ViewModel.UnidadeOrigem = null;
                lblNomeUnidade.Visibility = Visibility.Collapsed;
                lblNuAgencia.Visibility = Visibility.Collapsed;
                unidadeOrigem.Visibility = Visibility.Visible;
                lblInfoFila.Visibility = Visibility.Collapsed;
                ViewModel.InfoFila = string.Empty;
            }
            else if (ViewModel.UnidadeUsuario.CO_SEQ_UNIDADE == short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]) && _modoDestino.ToString().Equals("E") && ViewModel.TipoGrupo.Equals(TipoGrupo.LOTE_MOVIMENTACAO))
            {
                unidadeOrigem.Visibility = Visibility.Collapsed;
                lblNomeUnidade.Visibility = Visibility.Visible;
                lblNuAgencia.Visibility = Visibility.Visible;
                lblInfoFila.Visibility = Visibility.Visible;
            }
            else
            {
                lblNomeUnidade.Visibility = Visibility.Collapsed;
                lblNuAgencia.Visibility = Visibility.Collapsed;
                lblInfoFila.Visibility = Visibility.Collapsed;
                ViewModel.InfoFila = string.Empty;
                unidadeOrigem.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Expects a boxed short. A value of 0 clears the destination in the picker and in the view
        /// model, but only in exit mode with the padlock open.
        /// </summary>
        private void SetarUnidadeDestino(object Unidade)
        {
            if (((short) Unidade) == 0 && !_travarUnidadeDestino && _modoDestino == 'S')
            {
                unidadeDestino.Empresa = null;
                unidadeDestino.Unidade = null;
                ViewModel.EmpresaDestino = null;
                ViewModel.UnidadeDestino = null;
            }
        }

        /// <summary>
        /// O trâmite voltou sem unidade de destino: o seletor de destino é liberado e passa a ser
        /// obrigatório.
        /// </summary>
        private void SetarUnidadeDestinoObrigatorio(object unidade)
        {
            unidadeDestino.IsEnabled = true;
            unidadeDestino.EmpresaReadOnly = false;
            unidadeDestino.UnidadeReadOnly = false;
            unidadeDestino.EmpresaObrigatorio = true;
            unidadeDestino.UnidadeObrigatorio = true;
        }

        /// <summary>
        /// JAD and SOLREVIA run as a fixed setup. The label says "Saída", but TxtModo is "E". Seal
        /// mode and auto-accept are forced on, and weighing and printing are turned off.
        /// </summary>
        private void PreencherUnidadeDestinoJadOuSolrevia()
        {
            txtModo.Text = "Saída";
            ViewModel.TxtModo = "E";
            chkLacre.IsChecked = true;
            chkLacre.IsEnabled = false;
            chkBalanca.IsEnabled = false;
            chkImpressao.IsEnabled = false;
            chkAceiteAutomatico.IsChecked = true;
            chkAceiteAutomatico.IsEnabled = false;
            // The destination picker is disabled here. That is why Registrar does not ask these
            // users for a destination.
            unidadeDestino.IsEnabled = false;
            unidadeDestino.EmpresaObrigatorio = false;
            unidadeDestino.UnidadeObrigatorio = false;
        }

        private void BtnRegistrar_Click(object sender, RoutedEventArgs e)
        {
            Registrar();
        }

        /// <summary>
        /// Identifies the code and reads the result from TramiteRetorno. Only a VERDE or ROXO
        /// result loads the agrupador, may print and clears the code. Any other colour leaves the
        /// code and the destination as they were.
        /// </summary>
        private void Tramitar()
        {
            ViewModel.IdentificarCmd.Execute(null);
            if (ViewModel.TramiteRetorno != null)
            {
                if (ViewModel.TramiteRetorno.Cor.Equals("VERDE") || ViewModel.TramiteRetorno.Cor.Equals("ROXO"))
                {
                    ViewModel.CarregarAgrupadorCmd.Execute(null);
                    // Labels are printed only when printing is on and the group is not a PACOTE. A
                    // group with no label unit first asks for one in the print modal, which prints
                    // on save.
                    if (ViewModel.IsImpressao && ViewModel.Agrupador != null && ViewModel.Agrupador.CO_TIPO_GRUPO != (int)TipoGrupo.PACOTE)
                    {
                        if (ViewModel.Agrupador.CO_UNIDADE_ETIQUETA == null)
                        {
                            extImpressaoCaixaModal.Show();
                        }
                        else
                        {
                            ImprimirEtiqueta();
                        }
                    }

                    // Clears the code once a trâmite succeeds, ready for the next scan.
                    ViewModel.Codigo = string.Empty;

                    if (!ViewModel.IsUsuarioJAD && !ViewModel.IsUsuarioSOLREVIA)
                    {
                        // With the padlock closed the picker and the view model keep the fixed
                        // destination.
                        if (!_travarUnidadeDestino)
                        {
                            unidadeDestino.Limpar();
                            ViewModel.EmpresaDestino = null;
                            ViewModel.UnidadeDestino = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The padlock state is read from the button's current image. Only the closed icon counts
        /// as locked, so any other image, for example the first one shown, is treated as open and
        /// the next click locks.
        /// </summary>
        private void btnFixaUnidade_Click(object sender, RoutedEventArgs e)
        {
            var uriAberto = new System.Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon.png");
            var uriFechado = new System.Uri("pack://application:,,,/WelvoZo.Corporativo.Module.Protocolo;component/Images/gpg-icon-fechado.png");
            System.Windows.Controls.Button btn = (System.Windows.Controls.Button)sender;
            if (((System.Windows.Controls.Image)btn.Content).Source.ToString().Equals(uriFechado.AbsoluteUri))
            {
                ((System.Windows.Controls.Image)btn.Content).Source = new BitmapImage(uriAberto);
                _travarUnidadeDestino = false;
            }
            else
            {
                ((System.Windows.Controls.Image)btn.Content).Source = new BitmapImage(uriFechado);
                _travarUnidadeDestino = true;
            }

        }

        /// <summary>
        /// The malote is saved with the chosen origin before the registration is retried through
        /// BtnRegistrar_Click. Afterwards the picker is cleared and the modal closes.
        /// </summary>
        private void btnSalvarUnidadeAlterada_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.SaveMaloteCmd.Execute(null);
            SetarUnidadeOrigem(ViewModel.UnidadeOrigemConfigurada.CO_SEQ_UNIDADE);
            BtnRegistrar_Click(null, null);
            suUnidade.Empresa = null;
            suUnidade.Unidade = null;
            extMalotes.Close();
        }

        /// <summary>
        /// Reads the scale again without closing the modal.
        /// </summary>
        private void btnTentarNovamente_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.VerificaPesoCmd.Execute(null);
        }

        /// <summary>
        /// Leaving the code box also refreshes the destination, in any mode.
        /// </summary>
        private void txtNumero_LostFocus(object sender, RoutedEventArgs e)
        {
            PreencherUnidadeDestino();
        }

        /// <summary>
        /// Envelope numbers (01 or 02) look up the envelope's destination; any other code looks up
        /// the unit that borrowed the item (exit mode, archive units). This runs on Return in exit
        /// mode and each time the field loses focus.
        /// </summary>
        private void PreencherUnidadeDestino()
        {
            // The test uses the raw box text, with no uppercasing or "SDV" removal. For example,
            // "SDV01234" goes to the lent-item lookup, not the envelope lookup.
            if (txtNumero.Text.StartsWith("01") || txtNumero.Text.StartsWith("02"))
            {
                ViewModel.CarregarUnidadeDestinoCmd.Execute(txtNumero.Text);
            }
            else
            {
                ViewModel.CarregarUnidadeDestinoEmprestimoCmd.Execute(txtNumero.Text);
            }
        }

        private void extMaloteItens_Closed(object sender, EventArgs e)
        {
            // Drops the trâmites from the last result once the items modal closes.
            ViewModel.TramiteRetorno.Tramites = new System.Collections.Generic.List<TB_TRAMITE>();
        }

        private void btnSalvarImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            // Only a unit known to be inactive is rejected. A null UnidadeModal still goes on to
            // the save and the print.
            if (ViewModel.UnidadeModal != null && !ViewModel.UnidadeModal.ST_ATIVA)
            {
                Microsoft.Windows.Controls.MessageBox.Show("A unidade informada está inativada!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            ViewModel.SalvarUnidadeCmd.Execute(null);
            extImpressaoCaixaModal.Close();
            // Prints after the save and before the picker is cleared.
            ImprimirEtiqueta();
            selUnidadeEmpresaModal.Limpar();
        }

        private void ImprimirEtiqueta()
        {
            // A company is required only when the agrupador has no label unit. In that case
            // EmpresaModal supplies the company name below.
            if (ViewModel.Agrupador.CO_UNIDADE_ETIQUETA == null && selUnidadeEmpresaModal.Empresa == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo empresa é obrigatório!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (ViewModel.Agrupador != null)
            {
                var nomeProduto = ViewModel.Agrupador.VW_PRODUTO != null ? ViewModel.Agrupador.VW_PRODUTO.NO_PRODUTO : null;
                var tipoDocumento = ViewModel.Agrupador.VW_TIPO_DOCUMENTO != null ? ViewModel.Agrupador.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : null;
                // The label unit's names take priority, and the modal's company is the fallback.
                // With no label unit, the unit name stays null.
                var nomeEmpresa = ViewModel.Agrupador.VW_UNIDADE_ETIQUETA != null ? ViewModel.Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_EMPRESA : ViewModel.EmpresaModal.DS_NOME_EMPRESA;
                var nomeUnidade = ViewModel.Agrupador.VW_UNIDADE_ETIQUETA != null ? ViewModel.Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE : null;
                Impressao.ImprimirEtiquetaAgrupador(ViewModel.Agrupador, nomeEmpresa, nomeUnidade, nomeProduto, tipoDocumento);
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("O nome do produto ou tipo de documento estão incorretos!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void btnLimparImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            selUnidadeEmpresaModal.Limpar();
        }

        /// <summary>
        /// Route mode dims both icons and runs as entry ("E") from the user's own unit. The
        /// destination is locked and not required.
        /// </summary>
        private void chkRota_Checked(object sender, RoutedEventArgs e)
        {
            txtModo.Text = "Rota";
            _modoDestino = 'E';
            ViewModel.TxtModo = "E";
            phSaida.Opacity = 0.15;
            phEntrada.Opacity = 0.15;
            if (ViewModel.UnidadeUsuario != null)
            {
                unidadeOrigem.Empresa = ViewModel.UnidadeUsuario.TB_EMPRESA;
                unidadeOrigem.Unidade = ViewModel.UnidadeUsuario;
            }
            unidadeDestino.EmpresaObrigatorio = false;
            unidadeDestino.UnidadeObrigatorio = false;
            unidadeDestino.EmpresaReadOnly = true;
            unidadeDestino.UnidadeReadOnly = true;
            ViewModel.EmpresaDestino = null;
            ViewModel.UnidadeDestino = null;
            unidadeDestino.IsEnabled = false;
            unidadeOrigem.Visibility = Visibility.Visible;
            lblNuAgencia.Visibility = Visibility.Hidden;
            ViewModel.NomeUnidade = string.Empty;
            AlterarControles();
        }

        /// <summary>
        /// Unticking route mode returns to entry, not exit.
        /// </summary>
        private void chkRota_Unchecked(object sender, RoutedEventArgs e)
        {
            _modoDestino = 'E';
            ChangeModo();
        }

        private void BtnSelecionarLacre_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.Button btn)
            {
                // The button's Tag holds the seal id as text.
                var coLacre = btn.Tag.ToString();
                TramiteLacreSelecioado(coLacre);
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Ocorreu um problema ao tentar selecionar o lacre", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private static Semaphore _semophore = new Semaphore(1, 1);

        /// <summary>
        /// Closes the selection modal, loads the chosen seal and tramits it. After a successful
        /// entry it opens seal item entry under the same rules as Registrar's seal branch, but
        /// without the seal-mode, unit or weighing steps. Returns TramiteRetorno, or null when the
        /// id does not parse as an int.
        /// </summary>
        public TramitacaoTOB TramiteLacreSelecioado(string coLacreString)
        {
            extSelecaoLacres.Close();
            ViewModel.ListaLacresSelecao = null;
            ViewModel.AgrupadorLacre = null;

            if (string.IsNullOrEmpty(coLacreString))
            {
                MessageBox.Show("Ocorreu um problema ao tentar selecionar o lacre", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }
            if(!int.TryParse(coLacreString, out int coLacre))
            {
                MessageBox.Show("Ocorreu um problema ao tentar selecionar o lacre", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }
            ViewModel.CarregarLacre(coLacre);
            // Cleans whatever Codigo holds after CarregarLacre in the same way as Registrar does.
            // A null Codigo counts as empty.
            string codigoLacre = (ViewModel.Codigo ?? string.Empty).ToUpper().Trim().Replace("SDV", "").Replace("EV", "");

            Tramitar();

            if (ViewModel.TramiteRetorno != null
                && ViewModel.TramiteRetorno.Tramites != null
                && ViewModel.TramiteRetorno.Tramites.Count > 0
                && ViewModel.TxtModo.Equals("E")
                && ViewModel.TramiteRetorno.IdErro == 0)
            {
                if (!ViewModel.IsUsuarioJAD && !ViewModel.IsUsuarioSOLREVIA)
                {
                    if (!ViewModel.IsRota)
                    {
                        // Latest entry-action trâmite with a group. Its CO_GRUPO becomes the seal
                        // id for item entry.
                        var ultimoTramite = ViewModel.TramiteRetorno.Tramites.OrderBy(n => n.DT_TRAMITE).LastOrDefault(n => n.CO_GRUPO.HasValue && n.ST_TIPO_ACAO.Equals("E"));

                        if (ultimoTramite == null || ultimoTramite.CO_UNIDADE_DESTINO != UsuarioWPF.UnidadeUsuario)
                        {
                            // A seal that is not addressed to the user's unit is returned without
                            // opening item entry.
                            return ViewModel.TramiteRetorno;
                        }

                        if (codigoLacre.StartsWith("LC"))
                        {
                            extLacreItens.Show();

                            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() =>
                            {
                                extLacreItens.Top = 0;
                                itensLacreView.txtNumeroDocumento.Focus();
                            }));

                            itensLacreView.ViewModel.CanEdit = true;
                            // Passes the seal id to the item view, or null when there is none.
                            itensLacreView.ViewModel.CoLacre = ultimoTramite.CO_GRUPO.HasValue ? (long?)ultimoTramite.CO_GRUPO.Value : null;
                            itensLacreView.Salvo = new DelegateCommand(() =>
                            {
                                extLacreItens.Close();
                            });
                        }
                    }
                }
            }
            return ViewModel.TramiteRetorno;
        }

        /// <summary>
        /// Abre a modal de seleção de lacres
        /// </summary>
        private void AbrirModalSelecaoLacres()
        {
            extSelecaoLacres.Show();
        }

        /// <summary>
        /// Leva à view model a empresa e a unidade escolhidas no seletor que perdeu o foco.
        /// </summary>
        private void UnidadeControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender == unidadeDestino)
            {
                ViewModel.EmpresaDestino = unidadeDestino.Empresa;
                ViewModel.UnidadeDestino = unidadeDestino.Unidade;
            }
            else if (sender == suUnidade)
            {
                // btnSalvarUnidadeAlterada_Click reads the configured origin that is set here.
                ViewModel.EmpresaOrigemConfigurada = suUnidade.Empresa;
                ViewModel.UnidadeOrigemConfigurada = suUnidade.Unidade;
            }
            else if (sender == selUnidadeEmpresaModal)
            {
                // The print modal's unit is checked for ST_ATIVA in
                // btnSalvarImpressaoCaixaModal_Click.
                ViewModel.EmpresaModal = selUnidadeEmpresaModal.Empresa;
                ViewModel.UnidadeModal = selUnidadeEmpresaModal.Unidade;
            }
        }

    }
}
