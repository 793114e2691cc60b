/*
 * Code-behind for a grid of packages (ViewModel.ListaAgrupadorPacote) with a modal listing each
 * package's document links and accept checkboxes per document and per package. rl_documento_grupo
 * is a view-level cache of links from every package opened so far. btnExpandir_Click fills it on
 * demand and binds the modal's grid to that package's slice by CO_GRUPO. The checkbox handlers
 * edit entries in the cache and write the package's slice back to TB_AGRUPADOR.RL_DOC_GRUPO.
 * Because cached entries are reused on later expansions, edits made in the modal survive closing
 * and reopening it.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using C1.WPF.DataGrid;

    using WelvoZo.Corporativo.Controls.EventsArgs;
    using WelvoZo.Corporativo.Infrastructure;
    using WelvoZo.Corporativo.Infrastructure.Base;
    using WelvoZo.Corporativo.Module.Protocolo;
    using WelvoZo.Corporativo.POCO;
    using Microsoft.Windows.Controls;


    [ViewExport(RegionName = "GridGrupos")]
    public partial class GridGrupos : CLViewBase<GridGruposViewModel>
    {
        /// <summary>
        /// Shared by all packages and null until the first expansion; entries are told apart by
        /// CO_GRUPO.
        /// </summary>
        public List<RL_DOC_GRUPO> rl_documento_grupo { get; set; }

        public GridGrupos()
        {
            InitializeComponent();
        }


        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The edit command receives the Tag as text.
            ViewModel.EditarCmd.Execute(((Button)sender).Tag.ToString());
        }

        private void btnExpandir_Click(object sender, RoutedEventArgs e)
        {
            var botaoExpandir = ((Button)sender);
            // The cast unboxes Tag, so it must hold a boxed int; a string or long Tag throws
            // InvalidCastException.
            var pacote = ViewModel.ListaAgrupadorPacote.Where(p => p.CO_GRUPO == (int)(botaoExpandir.Tag)).FirstOrDefault();
            ModalDocumentos.Caption = "Documentos do Pacote " + pacote.TB_AGRUPADOR.NUMERO_FORMATADO;
            // An accepted package loads or merges its links, then marks every cached row of the
            // package accepted.
            if (pacote.ST_ACEITE)
            {
                if (rl_documento_grupo == null || rl_documento_grupo.Count == 0)
                {
                    rl_documento_grupo =
                       pacote.TB_AGRUPADOR.RL_DOC_GRUPO.Where(d => d.DT_REMOCAO == null).Select(d => d).ToList();
                }
                else
                {
                    // Merges by CO_DOCUMENTO so entries already in the cache keep their edited
                    // state; like the first load, this branch keeps only links not removed.
                    foreach (var item in pacote.TB_AGRUPADOR.RL_DOC_GRUPO.Where(d => d.DT_REMOCAO == null).Select(d => d).ToList())
                    {
                        // Example: cache holds documents 5 and 7 and the package lists 7 and 9, so
                        // only 9 is added and 7 keeps its cached state.
                        if (!rl_documento_grupo.Any(r => r.CO_DOCUMENTO == item.CO_DOCUMENTO))
                        {
                            rl_documento_grupo.Add(item);
                        }
                    }
                }

                // ItemsSource is a deferred query over the cache, so it is enumerated when the
                // grid reads it.
                DocsDoPacote.ItemsSource = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO);
                if (pacote.ST_ACEITE == true)
                {
                    // This overrides any document unchecked earlier, because the package itself is
                    // still accepted.
                    foreach (var item in rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO))
                    {
                        item.ST_ACEITE = pacote.ST_ACEITE;
                    }
                }

            }
            else
            {
                // For a package not accepted, rows already cached for this group are reused
                // untouched, so documents unchecked earlier stay unchecked.
                if (rl_documento_grupo != null && rl_documento_grupo.Any(r => r.CO_GRUPO == pacote.CO_GRUPO))
                {

                    DocsDoPacote.ItemsSource = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO);
                }
                else
                {
                    // Only links with no DT_REMOCAO are loaded; they are appended because the
                    // cache has no rows for this group yet.
                    var listaDocumentoGrupo = pacote.TB_AGRUPADOR.RL_DOC_GRUPO.Where(d => d.DT_REMOCAO == null).Select(d => d).ToList();
                    if (rl_documento_grupo == null)
                    {
                        rl_documento_grupo = listaDocumentoGrupo;
                    }
                    else
                    {
                        rl_documento_grupo.AddRange(listaDocumentoGrupo);
                    }

                    DocsDoPacote.ItemsSource = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO);
                }

            }

            // Shown only after ItemsSource is set, so the modal opens with this package's rows.
            ModalDocumentos.Show();
        }

        private void BtnDetalhesDocumento_OnClick(object sender, RoutedEventArgs e)
        {
            var coDocumento = long.Parse(((Button)sender).Tag.ToString());

            DetalhesDoDocumento._eventAggregator = ViewModel._eventAggregator;

            DetalhesDoDocumento.VerDetalhesDocumento(coDocumento);
        }

        private void AceiteDoc_Unchecked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;

            if (cb.Tag != null)
            {
                // The lookup takes the first cached row with this CO_DOCUMENTO, whichever group it
                // belongs to.
                var codDoc = long.Parse(cb.Tag.ToString());
                var doc = rl_documento_grupo.FirstOrDefault(d => d.CO_DOCUMENTO == codDoc);
                var codGrupo = doc.CO_GRUPO;
                var pacote = ViewModel.ListaAgrupadorPacote.First(p => p.CO_GRUPO == codGrupo);
                // Unchecking any single document clears the whole package's acceptance.
                pacote.ST_ACEITE = false;

                // Points the package's link list at this package's rows from the shared cache.
                pacote.TB_AGRUPADOR.RL_DOC_GRUPO = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO).ToList();



                // Both grids are rebound and the outer one refreshed so the package's cleared
                // ST_ACEITE is shown at once.
                DocsDoPacote.ItemsSource = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO);

                dgrDocs.ItemsSource = ViewModel.ListaAgrupadorPacote;
                dgrDocs.Refresh();
            }
        }

        private void AceiteDoc_Checked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;

            if (cb.Tag != null)
            {
                var codDoc = long.Parse(cb.Tag.ToString());
                var doc = rl_documento_grupo.FirstOrDefault(d => d.CO_DOCUMENTO == codDoc);
                var codGrupo = doc.CO_GRUPO;
                var pacote =
                    ViewModel.ListaAgrupadorPacote.First(
                        p =>
                            p.CO_GRUPO == codGrupo);
                // Only links the package's cached rows to the package; checking every document does
                // not set the package as accepted.
                pacote.TB_AGRUPADOR.RL_DOC_GRUPO = rl_documento_grupo.Where(r => r.CO_GRUPO == pacote.CO_GRUPO).ToList();
            }
        }
        private void DocsDoPacote_CreatingRow(object sender, DataGridCreatingRowEventArgs e)
        {

        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the document grid, this builds a TB_DOCUMENTOS carrying only CO_SEQ_DOCUMENTO
            // instead of looking up a loaded item.
            var coDocumento = long.Parse(((Button)sender).Tag.ToString());
            
            var documento = new TB_DOCUMENTOS
            {
                CO_SEQ_DOCUMENTO = coDocumento
            };

            if (documento == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Erro ao carregar documento!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The document is set before the modal opens so the label control uses this code.
            ucImprimirEtiquetaDoc.ViewModel.Documento = documento;
            ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(null, null);
        }


        /// <summary>
        /// Called directly from the print button and also wired to the label control's open event.
        /// </summary>
        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Show();
        }
        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Close();
        }

        /// <summary>
        /// Unchecking a package clears ST_ACEITE on each cached row of that group; Tag is parsed as
        /// long and compared with CO_GRUPO.
        /// </summary>
        private void AceitePC_Unchecked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;

            if (cb.Tag != null)
            {
                // With nothing expanded yet there are no cached rows, so the handler does nothing.
                if (rl_documento_grupo != null)
                {
                    var codPC = long.Parse(cb.Tag.ToString());
                    foreach (var doc in rl_documento_grupo.Where(r => r.CO_GRUPO == codPC))
                    {
                        doc.ST_ACEITE = false;
                    }
                }

            }
        }

    }
}
