/*
 * Code-behind for a WPF view that shows a document's metadata entries in the gdrMetas grid and
 * applies editing rules as the user works. Handlers read a metadata code or a chosen value from
 * the sending control, inspect the ViewModel's MetadatasCompleto collection, and then either warn
 * and reset the control or pass the work to ViewModel commands. These include adding metadata,
 * filling weights, and loading parent documents through the parent DocNewView. After changing item
 * flags such as IsReadOnly or IsMasked, the handlers assign MetadatasCompleto a new collection
 * holding the same items. Dispose empties that collection and tears down the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using C1.WPF.FlexGrid;
using Microsoft.Practices.Prism;
using Microsoft.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using C1.WPF;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    [Export(typeof(MetasView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MetasView : DocNewViewBase<MetasViewModel>
    {
        #region Constructors
        public MetasView()
        {
            // The Loaded handler is attached after InitializeComponent, so gdrMetas already exists
            // when the handler runs.
            InitializeComponent();
            this.Loaded += MetasView_Loaded;
        }
        #endregion

        #region Methods
        void MetasView_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the grid selection once the view is loaded, so no metadata row starts out
            // selected.
            this.gdrMetas.SelectedIndex = -1;
        }
        #endregion

        #region Event Handlers

        private void btnAddField_Click(object sender, RoutedEventArgs e)
        {
            // Buttons without a Tag are ignored. The Tag carries the metadata type code for the
            // new entry.
            if (((Button)sender).Tag != null)
            {
                // Only the string form of Tag is kept, so AdicionarMetadatasCmd always receives a
                // string rather than the original Tag object.
                object tag = ((Button)sender).Tag.ToString();
                short codMetadata;
                // Only code 31 is limited. If exactly three entries already have the final
                // description "Periodicidade de Pagamento", the add is refused. For example, with
                // two entries the count is 2 and the add goes ahead; the next click counts 3 and
                // stops.
                if (Int16.TryParse(tag.ToString(), out codMetadata) && codMetadata == 31)
                {
                    //Verifica se o numero maximo de metadados adicionados nao foi atingido
                    if (ViewModel.MetadatasCompleto.Count(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Periodicidade de Pagamento")) == 3)
                    {
                        MessageBox.Show(Application.Current.MainWindow, "Metadado \"Periodicidade de Pagamento\" não pode ser adicionado mais de 3 vezes!", "Metadados", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // This runs for every tagged button that passes the limit check, including any
                // whose Tag does not parse as a short.
                ViewModel.AdicionarMetadatasCmd.Execute(tag);
            }
        }

        private void btnBalance_Click(object sender, RoutedEventArgs e)
        {
            // Int16.Parse throws when Tag is null or not numeric, because there is no Tag check
            // here as there is in btnAddField_Click. The parsed code is passed to PreencherPesoCmd
            // as the source metadata.
            short codMetadataOrigem = Int16.Parse(((Button)sender).Tag.ToString());
            ViewModel.PreencherPesoCmd.Execute(codMetadataOrigem);
        }

        public void SetFirstMetaFocus()
        {
            // Queued at ContextIdle, so focusing the grid and clearing its selection run after
            // work already queued at higher dispatcher priorities, such as layout and rendering.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
              new Action(() =>
              {
                  this.gdrMetas.Focus();
                  this.gdrMetas.SelectedIndex = -1;
              }));
        }

        private void mtxString_LostFocus(object sender, RoutedEventArgs e)
        {
            // Does nothing when the view is read-only or the text box has no Tag.
            if (!this.ViewModel.IsReadOnly && ((C1MaskedTextBox)sender).Tag != null)
            {
                // When the parent view's parent-documents expander is visible, focus moves there
                // and no parent lookup runs.
                if (((DocNewView)this.ParentView).extDocumentosPai.IsVisible)
                {
                    ((DocNewView)this.ParentView).extDocumentosPai.Focus();
                }
                else
                {
                    // The Tag is parsed as the metadata code. First() below throws if
                    // MetadatasCompleto has no entry with this code.
                    short coMeta = Int16.Parse(((C1MaskedTextBox)sender).Tag.ToString());

                    // The parent lookup only concerns the field whose code matches
                    // MetaPrincipalPai.Codigo; other fields go straight to the check further down.
                    if (this.ViewModel.MetaPrincipalPai != null)
                    {
                        // Mask characters are removed before testing for content, so a mask with
                        // nothing typed counts as empty.
                        if (this.ViewModel.MetaPrincipalPai.Codigo == coMeta && !string.IsNullOrEmpty(this.ViewModel.MetadatasCompleto.First(p => p.CO_METADATA == coMeta).TX_CONTEUDO.RemoverMascara()))
                        {
                            // If the linked parent document already has an entry with this code
                            // and the same unmasked text, it is already the right parent. The
                            // method returns early, skipping both the reload and the flag reset
                            // below.
                            if (this.ViewModel.Documento.TB_DOCUMENTOS_PAI != null && this.ViewModel.Documento.TB_DOCUMENTOS_PAI.RL_DOCUMENTO_METADATA.Where(
                                p => p.CO_METADATA == coMeta && p.TX_CONTEUDO == this.ViewModel.MetadatasCompleto.First(x => x.CO_METADATA == coMeta).TX_CONTEUDO.RemoverMascara()).Count() > 0)
                            {
                                // This early return also skips the DocPrincipalVinculado reset at
                                // the end of the method.
                                return;
                            }
                            else
                            {
                                ((DocNewView)this.ParentView).ViewModel.CarregarDocumentosPaiCmd.Execute(this.ViewModel.MetadatasCompleto.FirstOrDefault(p => p.CO_METADATA == coMeta));
                            }
                        }
                        else if (this.ViewModel.MetaPrincipalPai.Codigo == coMeta && string.IsNullOrEmpty(this.ViewModel.MetadatasCompleto.First(p => p.CO_METADATA == coMeta).TX_CONTEUDO.RemoverMascara()))
                        {
                            ((DocNewView)this.ParentView).ViewModel.CarregarDocumentosPaiCmd.Execute(null);
                        }
                    }

                    // Reached unless the early return was taken. When no parent document is
                    // linked, for example after the load with null, DocPrincipalVinculado is
                    // cleared.
                    if (this.ViewModel.Documento.TB_DOCUMENTOS_PAI == null)
                    {
                        this.ViewModel.DocPrincipalVinculado = false;
                    }
                }
            }
        }

        private void mtxString_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only when the box has a Tag and the collection holds at least one entry.
            if (((C1MaskedTextBox)sender).Tag != null &&
                this.ViewModel.MetadatasCompleto != null && this.ViewModel.MetadatasCompleto.Count() > 0)
            {
                // Tag is unboxed directly to short here, unlike the parsed string in other
                // handlers. A Tag holding a string such as "5" would throw InvalidCastException.
                RL_DOCUMENTO_METADATA documentMeta = this.ViewModel.MetadatasCompleto.FirstOrDefault(p => p.CO_METADATA == (short)((C1MaskedTextBox)sender).Tag);

                // Only entries whose type has no mask take MaxLength from NU_TAMANHO. Masked
                // fields, and types without a size, leave MaxLength unchanged.
                if (documentMeta != null && string.IsNullOrEmpty(documentMeta.TA_TIPO_METADATA.DS_MASCARA))
                {
                    if (documentMeta.TA_TIPO_METADATA.NU_TAMANHO.HasValue)
                    {
                        ((C1MaskedTextBox)sender).MaxLength = documentMeta.TA_TIPO_METADATA.NU_TAMANHO.Value;
                    }
                }
            }
        }

        private void gdrMetas_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void C1MaskedTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Shift+Tab is handled, and a plain Tab falls through untouched. The only Shift
            // key tested is Left Shift.
            if (e.Key == Key.Tab)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift))
                {
                    // When Shift+Tab is pressed in the first metadata entry's box, focus moves
                    // back to the parent view's last info field. First() throws on an empty
                    // collection.
                    if (((C1MaskedTextBox)sender).Tag != null && this.ViewModel.MetadatasCompleto.First().CO_METADATA == ((short)((C1MaskedTextBox)sender).Tag))
                    {
                        ((DocNewView)this.ParentView).SetFocusLastInfo();
                    }
                }
            }
        }

        /// <summary>
        /// The combo's selected value decides the branch. Several branches change flags on other
        /// entries, while others validate the choice and clear it with SelectedIndex = -1 when it
        /// breaks a rule.
        /// </summary>
        private void cboMetas_EditCompleted(object sender, EventArgs e)
        {
            var cbo = sender as C1ComboBox;
            if (cbo != null)
            {
                // Empty combos and combos with no selection are ignored.
                if (cbo.Items.Count > 0 && cbo.SelectedValue != null)
                {
                    // "Malote" unlocks Status da Solicitação and Data de Devolução. "E-mail" and
                    // "ASC" lock both. Either change happens only when a Status da Solicitação
                    // entry exists.
                    if (cbo.SelectedValue.Equals("Malote"))
                    {
                        if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")))
                        {
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")).IsReadOnly = false;
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Data de Devolução")).IsReadOnly = false;
                            // The same items are placed, in the same order, into a new collection
                            // that is assigned back. Every flag-changing branch ends with this
                            // step.
                            ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                        }
                    }
                    else if (cbo.SelectedValue.Equals("E-mail") || cbo.SelectedValue.Equals("ASC"))
                    {
                        if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")))
                        {
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")).IsReadOnly = true;
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Data de Devolução")).IsReadOnly = true;
                            ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                        }
                    }
                    else
                    {

                        if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")))
                        {
                            // While Status da Solicitação is editable, this combo is handled only
                            // as a status choice. "Devolução" unlocks Motivo da devolução, and
                            // "Análise de Emissão" or "Propostas Emitidas" lock it.
                            if (!this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Status da Solicitação")).IsReadOnly)
                            {
                                if (cbo.SelectedValue.Equals("Devolução"))
                                {
                                    if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Motivo da devolução")))
                                    {
                                        this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Motivo da devolução")).IsReadOnly = false;
                                        ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                                    }
                                }
                                else if ((cbo.SelectedValue.Equals("Análise de Emissão") || cbo.SelectedValue.Equals("Propostas Emitidas")) && this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Motivo da devolução")))
                                {
                                    this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Motivo da devolução")).IsReadOnly = true;
                                    ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                                }
                                // This return runs for any value while the status is editable, so
                                // the Transferência, Migração, periodicity and benefit checks
                                // below never run in that state.
                                return;
                            }
                        }
                        // For "Transferência", each balance entry is removed, changed and inserted
                        // back at its old index, so its position in the list stays the same. Saldo
                        // de Transferencia is cleared and made editable. Saldo de Migração is
                        // cleared, unmasked and made read-only.
                        if (cbo.SelectedValue.Equals("Transferência"))
                        {
                            if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Transferencia")))
                            {
                                RL_DOCUMENTO_METADATA transferencia = this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Transferencia"));
                                int indexOfTransfer = this.ViewModel.MetadatasCompleto.IndexOf(transferencia);
                                this.ViewModel.MetadatasCompleto.Remove(transferencia);
                                transferencia.Conteudo = "";
                                transferencia.IsReadOnly = false;
                                this.ViewModel.MetadatasCompleto.Insert(indexOfTransfer, transferencia);

                                RL_DOCUMENTO_METADATA migracao = this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Migração - convênios"));
                                int indexOfMigracao = this.ViewModel.MetadatasCompleto.IndexOf(migracao);

                                this.ViewModel.MetadatasCompleto.Remove(migracao);
                                migracao.Conteudo = "";
                                migracao.IsMasked = false;
                                migracao.IsReadOnly = true;
                                this.ViewModel.MetadatasCompleto.Insert(indexOfMigracao, migracao);

                                this.ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                            }

                            // This check runs after the balance fields were already cleared.
                            // Rejecting "Transferência" here resets the combo but does not restore
                            // those fields.
                            if (this.ViewModel.MetadatasCompleto.Count(m => m.Conteudo.ToString().Equals("Renda por invalidez mensal") || (m.Conteudo.ToString().Equals("Renda por invalidez anual"))) > 0)
                            {
                                MessageBox.Show(Application.Current.MainWindow, "A finalidade de emissão \"Transferência\" não pode ser selecionada quando os benefícios de proteção \"Renda por invalidez mensal\" ou \"Renda por invalidez anual\" são selecionados!", "Metadados", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                cbo.SelectedIndex = -1;
                            }
                        }
                        else if (cbo.SelectedValue.Equals("Migração"))
                        {
                            // "Migração" mirrors the Transferência branch. Saldo de Transferencia
                            // is cleared and locked, and Saldo de Migração is cleared, masked and
                            // unlocked. The branch is guarded only by the migration entry's
                            // presence.
                            if (this.ViewModel.MetadatasCompleto.Any(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Migração - convênios")))
                            {
                                RL_DOCUMENTO_METADATA transferencia = this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Transferencia"));
                                int indexOfTransfer = this.ViewModel.MetadatasCompleto.IndexOf(transferencia);
                                this.ViewModel.MetadatasCompleto.Remove(transferencia);
                                transferencia.Conteudo = "";
                                transferencia.IsReadOnly = true;
                                this.ViewModel.MetadatasCompleto.Insert(indexOfTransfer, transferencia);

                                RL_DOCUMENTO_METADATA migracao = this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.Equals("Saldo de Migração - convênios"));
                                int indexOfMigracao = this.ViewModel.MetadatasCompleto.IndexOf(migracao);

                                this.ViewModel.MetadatasCompleto.Remove(migracao);
                                migracao.Conteudo = "";
                                migracao.IsMasked = true;
                                migracao.IsReadOnly = false;
                                this.ViewModel.MetadatasCompleto.Insert(indexOfMigracao, migracao);

                                this.ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                            }
                        }
                        else if (((cbo.SelectedIndex == 1 && cbo.SelectedValue.Equals("Portabilidade")) || cbo.SelectedValue.Equals("Contribuição")))
                        {
                            // "Portabilidade" at index 1 or "Contribuição" makes both balance
                            // entries unmasked and read-only without clearing their content.
                            // Descriptions are compared in upper case, so letter case does not
                            // matter here.
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.ToUpper().Equals("SALDO DE MIGRAÇÃO - CONVÊNIOS")).IsMasked = false;
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.ToUpper().Equals("SALDO DE MIGRAÇÃO - CONVÊNIOS")).IsReadOnly = true;
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.ToUpper().Equals("SALDO DE TRANSFERENCIA")).IsMasked = false;
                            this.ViewModel.MetadatasCompleto.FirstOrDefault(m => m.TA_TIPO_METADATA.DS_DESCRICAO_FINAL.ToUpper().Equals("SALDO DE TRANSFERENCIA")).IsReadOnly = true;
                            this.ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(this.ViewModel.MetadatasCompleto);
                        }
                        else if (cbo.SelectedValue.Equals("Mensal") ||
                            (cbo.SelectedValue.Equals("Portabilidade") && cbo.SelectedIndex == 2) ||
                            cbo.SelectedValue.Equals("Aporte"))
                        {
                            // "Portabilidade" reaches this branch only at index 2. At any index
                            // other than 1 or 2 it matches no branch at all.
                            string selectedValue = cbo.SelectedValue.ToString();
                            // Only entries of type PERIODICIDADE_DE_PAGAMENTO holding the chosen
                            // text are counted. One match is allowed, and two trigger the warning;
                            // for example, two periodicity fields both set to "Mensal" count 2.
                            if (this.ViewModel.MetadatasCompleto.Count(m => m.Conteudo.ToString().Equals(selectedValue) && m.TA_TIPO_METADATA.DS_DESCRICAO == "PERIODICIDADE_DE_PAGAMENTO") > 1)
                            {
                                MessageBox.Show(Application.Current.MainWindow, "A mesma periodicidade não pode ser selecionada duas vezes!", "Metadados", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                cbo.SelectedIndex = -1;
                            }
                        }
                        else if (cbo.SelectedValue.Equals("Renda por invalidez mensal") ||
                            cbo.SelectedValue.Equals("Renda por invalidez anual") ||
                            cbo.SelectedValue.Equals("Pecúlio mensal") ||
                            cbo.SelectedValue.Equals("Pecúlio anual") ||
                            cbo.SelectedValue.Equals("Pensão por prazo certo mensal") ||
                            cbo.SelectedValue.Equals("Pensão por prazo certo anual"))
                        {
                            //Verifica se é algum desses beneficios de proteção:
                            //Renda por invalidez
                            if (cbo.SelectedValue.Equals("Renda por invalidez mensal") ||
                                cbo.SelectedValue.Equals("Renda por invalidez anual"))
                            {
                                //Verifica se existe uma metadado com valor (Likert) igual a "Transferência"
                                if (this.ViewModel.MetadatasCompleto.Any(m => m.Conteudo.Equals("Transferência")))
                                {
                                    // Invalidity income benefits are refused when any entry's
                                    // content is "Transferência", the same rule enforced from the
                                    // other side in the Transferência branch.
                                    MessageBox.Show(Application.Current.MainWindow, "Os benefícios de proteção \"Renda por invalidez mensal\" e " +
                                                                                     "\"Renda por invalidez anual\" não podem ser selecionados quando a Finalidade de Emissão " +
                                                                                     "escolhida for \"Transferência\"!", "Metadados", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    cbo.SelectedIndex = -1;
                                    // Returning here skips the duplicate check, since the
                                    // selection has already been cleared.
                                    return;
                                }
                            }

                            //Verifica se o mesmo beneficio de proteção está selecionado mais de uma vez
                            string selectedValue = cbo.SelectedValue.ToString();
                            // Unlike the periodicity check, this count is not limited to one
                            // metadata type. Any entry in the collection holding the same text
                            // counts toward the limit of one.
                            if (this.ViewModel.MetadatasCompleto.Count(m => m.Conteudo.ToString().Equals(selectedValue)) > 1)
                            {
                                MessageBox.Show(Application.Current.MainWindow, "O mesmo benefício de proteção não pode ser selecionado duas vezes!", "Metadados", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                cbo.SelectedIndex = -1;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
            // The ViewModel is left with an empty collection rather than null, then the grid's
            // source, columns and container children are cleared in that order.
            this.ViewModel.MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>();
            this.gdrMetas.ItemsSource = null;
            this.gdrMetas.Columns.Clear();
            this.gridMetas.Children.Clear();
        }
        #endregion

    }
}
