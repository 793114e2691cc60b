/*
 * Code-behind for a gestor registration form. It validates the name, e-mail and company fields,
 * adds phone numbers, and saves, clears and deletes through view-model commands. Units move
 * between two C1 grids, dgUnidades and dgUnidadesVinculadas, either with buttons or by drag and
 * drop; dropping into dgUnidadesVinculadas runs AddUnidadeCmd and dropping into dgUnidades runs
 * RemoverUnidadeCmd. Each direction has its own C1DragDropManager. The constructor registers each
 * grid as a drop target, and Loaded hooks row-loading events that register the other grid's row
 * presenters as drag sources. After each move the receiving collection is replaced by a copy
 * sorted by unit name.
 */
namespace WelvoZo.Corporativo.Module.Empresas.Views.GestorView
{
    using WelvoZo.Corporativo.Infrastructure.Base;
    using WelvoZo.Corporativo.POCO;
    using C1.WPF;
    using C1.WPF.DataGrid;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DataGridRow = C1.WPF.DataGrid.DataGridRow;
    using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;

    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GestorView : CLViewBase<GestorViewModel> 
    {
        /// <summary>
        /// Handles drops into dgUnidadesVinculadas; its drag sources are dgUnidades row presenters,
        /// registered in GridSecundario_LoadedRowPresenter.
        /// </summary>
        private C1DragDropManager _ddmUnidadesVinculadas = new C1DragDropManager();
        /// <summary>
        /// Handles drops into dgUnidades; its drag sources are dgUnidadesVinculadas row presenters,
        /// registered in GridPrincipal_LoadedRowPresenter.
        /// </summary>
        private C1DragDropManager _ddmUnidadesEmpresa = new C1DragDropManager();

        public GestorView()
        {
            this.InitializeComponent();

            this.Loaded += GestorView_Loaded;

            // The grids are registered once here, but row presenters only exist as rows load, so
            // registering them has to wait for LoadedRowPresenter.
            _ddmUnidadesVinculadas.RegisterDropTarget(this.dgUnidadesVinculadas, true);
            _ddmUnidadesVinculadas.DragDrop += new DragDropEventHandler(_ddmUnidadesVinculadas_DragDrop);

            _ddmUnidadesEmpresa.RegisterDropTarget(this.dgUnidades, true);
            _ddmUnidadesEmpresa.DragDrop += new DragDropEventHandler(_ddmUnidadesEmpresa_DragDrop);
        }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the view is re-added to the visual
        /// tree. Removing each handler before adding it keeps exactly one subscription, so no row
        /// gets registered repeatedly.
        /// </summary>
        private void GestorView_Loaded(object sender, RoutedEventArgs e)
        {
            // The names cross over: the "Principal" handler goes on dgUnidadesVinculadas and feeds
            // _ddmUnidadesEmpresa, while the "Secundario" handler goes on dgUnidades and feeds
            // _ddmUnidadesVinculadas.
            dgUnidadesVinculadas.LoadedRowPresenter -= new EventHandler<DataGridRowEventArgs>(GridPrincipal_LoadedRowPresenter);
            dgUnidadesVinculadas.LoadedRowPresenter += new EventHandler<DataGridRowEventArgs>(GridPrincipal_LoadedRowPresenter);
            dgUnidades.LoadedRowPresenter -= new EventHandler<DataGridRowEventArgs>(GridSecundario_LoadedRowPresenter);
            dgUnidades.LoadedRowPresenter += new EventHandler<DataGridRowEventArgs>(GridSecundario_LoadedRowPresenter);
        }

        #region EVENTOS

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // Tag is bound to the row's phone number, which DeletarCmd matches.
            ViewModel.DeletarCmd.Execute(((Button)sender).Tag.ToString());
        }

        /// <summary>
        /// Text-input filter: any composed text that int.TryParse rejects, such as "a" or "-", is
        /// marked handled so it never reaches the box, while "7" passes through.
        /// </summary>
        private void somenteNumeros(object sender, TextCompositionEventArgs e)
        {
            int numero;

            if (!int.TryParse(e.Text, out numero))
                e.Handled = true;
        }

        /// <summary>
        /// A phone type must be chosen first, because ST_TIPO is filled only from the combo's
        /// selection.
        /// </summary>
        private void btnAddTelefone_Click(object sender, RoutedEventArgs e)
        {
            if (cbTelGestor.SelectedIndex < 0)
            {
                MessageBox.Show(
                           "O tipo de telefone deve ser informado!",
                           "Cadastra gestor",
                           MessageBoxButton.OK,
                           MessageBoxImage.Warning);
                return;
            }

            this.ViewModel.AdicionarTelefoneCmd.Execute(null);

            // Resetting SelectedIndex to -1 goes through cbTelGestor_SelectedItemChanged, which
            // blanks ST_TIPO. Setting Text to "TIPO" then restores the placeholder label.
            this.txtTelefoneG.Text = string.Empty;
            cbTelGestor.SelectedIndex =  -1;
            cbTelGestor.Text = "TIPO";

        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure with a single warning. The empty
        /// checks come first, so ValidaEmail never receives null or an empty string.
        /// </summary>
        private bool ValidaCampos()
        {
            if (string.IsNullOrEmpty(this.ViewModel.Current.DS_NOME))
            {
                MessageBox.Show(
                           "O campo nome é obrigatório!",
                           "Cadastra gestor",
                           MessageBoxButton.OK,
                           MessageBoxImage.Warning);
                return false;
            }
            if (string.IsNullOrEmpty(this.ViewModel.Current.DS_EMAIL))
            {
                MessageBox.Show(
                           "O campo e-mail é obrigatório!",
                           "Cadastra gestor",
                           MessageBoxButton.OK,
                           MessageBoxImage.Warning);
                return false;
            }

            // ValidaEmail returns true for a rejected address, so the true branch here is the
            // error path.
            if (ValidaEmail(ViewModel.Current.DS_EMAIL))
            {
                MessageBox.Show(
                           "O campo e-mail está com formato inválido.",
                           "Cadastra gestor",
                           MessageBoxButton.OK,
                           MessageBoxImage.Warning);
                return false;
            }

            if (cbEmpresa.SelectedIndex < 0)
            {
                MessageBox.Show(
                          "É necessário preencher o campo empresa!",
                          "Cadastra gestor",
                          MessageBoxButton.OK,
                          MessageBoxImage.Warning);
                return false;
            }


            return true;
        }

        /// <summary>
        /// The only test is whether an '@' is present: "a@b" returns false and is accepted, while
        /// "ab" returns true and is rejected.
        /// </summary>
        private bool ValidaEmail(string email)
        {
            if (!email.Contains('@'))
                return true;

            return false;
        }

        private void btnSalvarGestor_Click(object sender, RoutedEventArgs e)
        {
            //verifica se os campos estão preenchidos
            if (this.ValidaCampos())
            {
                try
                {

                    // At most one linked unit may be principal. For example, three links with two
                    // marked ST_PRINCIPAL block the save, while zero or one let it proceed.
                    if (this.ViewModel.Current.RL_UNIDADE_CONTATO.Count > 0)
                    {
                        //caso exista mais de uma unidade sendo principal retorna uma mensagem de erro e não salva.
                        if (this.ViewModel.Current.RL_UNIDADE_CONTATO.Count(p => p.ST_PRINCIPAL) > 1)
                        {
                            MessageBox.Show(
                                       "Só é permitida uma unidade principal!",
                                       "Cadastra gestor",
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Warning);
                            return;
                        }
                    }

                    // If SalvarCmd.Execute throws, btnLimpar_Click is skipped, so the form keeps
                    // its data and the generic warning below is shown.
                    this.ViewModel.SalvarCmd.Execute(null);
                    // Passing null for sender and args is acceptable here because the handler
                    // reads neither.
                    btnLimpar_Click(null, null);
                }
                catch (Exception)
                {
                    MessageBox.Show(
                               "Não foi possível inserir um contato!",
                               "Cadastra gestor",
                               MessageBoxButton.OK,
                               MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Unlinks the selected row. A unit with CO_EMPRESA of 0 is also put back into
        /// ListaUnidade; any other unit is only dropped from the linked list. With no selection,
        /// Remove(null) finds nothing to remove.
        /// </summary>
        private void MenuItemLisVinculadas_Click(object sender, RoutedEventArgs e)
        {
            RL_UNIDADE_CONTATO objUnidadeContato = (RL_UNIDADE_CONTATO)dgUnidadesVinculadas.SelectedItem;

            // se for OF repassa para o de baixo
            if (objUnidadeContato != null && objUnidadeContato.TB_UNIDADE.CO_EMPRESA == 0)
            {
                this.ViewModel.ListaUnidade.Add(objUnidadeContato.TB_UNIDADE);
            }
            this.ViewModel.Rl_Unidade_ContatoVinculados.Remove((RL_UNIDADE_CONTATO)dgUnidadesVinculadas.SelectedItem);
        }

        /// <summary>
        /// After LimparCmd resets the view-model, the company and phone-type combo boxes held by
        /// this view are reset by hand.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.LimparCmd.Execute(null);
            cbEmpresa.SelectedIndex = -1;
            cbTelGestor.Text = "TIPO";

        }

        /// <summary>
        /// Passes each selected TB_UNIDADE to AddUnidadeCmd, then rebuilds the linked collection
        /// sorted by DS_NOME_UNIDADE; for example, "Sul", "Centro" becomes "Centro", "Sul".
        /// ObservableCollection has no in-place sort, so the property is given a new instance.
        /// </summary>
        private void btnNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (dgUnidades.SelectedItems != null && dgUnidades.SelectedItems.Count() > 0)
            {
                foreach (TB_UNIDADE itemUnidade in dgUnidades.SelectedItems)
                {
                    ViewModel.AddUnidadeCmd.Execute(itemUnidade);
                }
                // ordena a grid
                ViewModel.Rl_Unidade_ContatoVinculados = new ObservableCollection<RL_UNIDADE_CONTATO>(ViewModel.Rl_Unidade_ContatoVinculados.OrderBy(l => l.TB_UNIDADE.DS_NOME_UNIDADE).ToList());
            }
        }

        /// <summary>
        /// Mirror of btnNext_MouseLeftButtonDown: each selected RL_UNIDADE_CONTATO goes to
        /// RemoverUnidadeCmd, then ListaUnidade is replaced by a copy sorted by unit name.
        /// </summary>
        private void btnPrevious_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (dgUnidadesVinculadas.SelectedItems != null && dgUnidadesVinculadas.SelectedItems.Count() > 0)
            {
                foreach (RL_UNIDADE_CONTATO itemUnidadeContato in dgUnidadesVinculadas.SelectedItems)
                {
                    ViewModel.RemoverUnidadeCmd.Execute(itemUnidadeContato);
                }
                // ordena a grid
                ViewModel.ListaUnidade = new ObservableCollection<TB_UNIDADE>(ViewModel.ListaUnidade.OrderBy(l => l.DS_NOME_UNIDADE).ToList());
            }
        }

        #region DragDropManager

        /// <summary>
        /// The dragged row comes from dgUnidadesVinculadas, so its DataItem is passed to
        /// RemoverUnidadeCmd. When the reported drop target is not a C1DataGrid, such as a row
        /// presenter registered as a target, the as-cast yields null and nothing happens.
        /// </summary>
        private void _ddmUnidadesEmpresa_DragDrop(object source, DragDropEventArgs e)
        {
            DataGridRow dataGridRow = ((DataGridRowPresenter)e.DragSource).Row;

            C1DataGrid destination = e.DropTarget as C1DataGrid;

            object[] param = new object[2];

            if (destination != null)
            {
                DataGridRow sourceDataGridRow = ((DataGridRowPresenter)e.DragSource).Row;

                param[0] = null;
                param[1] = dataGridRow.DataItem;

                this.ViewModel.RemoverUnidadeCmd.Execute(param[1]);

                // ordena a grid de baixo
                this.ViewModel.ListaUnidade = new ObservableCollection<TB_UNIDADE>(this.ViewModel.ListaUnidade.OrderBy(l => l.DS_NOME_UNIDADE).ToList());
            }
        }

        /// <summary>
        /// Mirror of the handler above: rows dragged from dgUnidades carry their DataItem to
        /// AddUnidadeCmd, and then the linked collection is re-sorted by unit name.
        /// </summary>
        private void _ddmUnidadesVinculadas_DragDrop(object source, DragDropEventArgs e)
        {
            DataGridRow dataGridRow = ((DataGridRowPresenter)e.DragSource).Row;

            C1DataGrid destination = e.DropTarget as C1DataGrid;

            object[] param = new object[2];

            if (destination != null)
            {
                DataGridRow sourceDataGridRow = ((DataGridRowPresenter)e.DragSource).Row;

                param[0] = null;
                param[1] = dataGridRow.DataItem;

                this.ViewModel.AddUnidadeCmd.Execute(param[1]);

                // ordena a grid
                this.ViewModel.Rl_Unidade_ContatoVinculados = new ObservableCollection<RL_UNIDADE_CONTATO>(this.ViewModel.Rl_Unidade_ContatoVinculados.OrderBy(l => l.TB_UNIDADE.DS_NOME_UNIDADE).ToList());
            }
        }

        #endregion

        /// <summary>
        /// Runs as each dgUnidadesVinculadas row presenter loads, making it draggable toward
        /// dgUnidades and also registering it as a drop target on the same manager.
        /// </summary>
        private void GridPrincipal_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmUnidadesEmpresa.RegisterDragSource(e.Row.Presenter, DragDropEffect.Copy, ModifierKeys.None);
            _ddmUnidadesEmpresa.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Runs as each dgUnidades row presenter loads, making it draggable toward
        /// dgUnidadesVinculadas.
        /// </summary>
        private void GridSecundario_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmUnidadesVinculadas.RegisterDragSource(e.Row.Presenter, DragDropEffect.Copy, ModifierKeys.None);
            _ddmUnidadesVinculadas.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Performs the same registration on _ddmUnidadesEmpresa as
        /// GridPrincipal_LoadedRowPresenter.
        /// </summary>
        private void dgUnidadesVinculadas_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmUnidadesEmpresa.RegisterDragSource(e.Row.Presenter, DragDropEffect.Copy, ModifierKeys.None);
            _ddmUnidadesEmpresa.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Performs the same registration on _ddmUnidadesVinculadas as
        /// GridSecundario_LoadedRowPresenter.
        /// </summary>
        private void dgUnidades_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmUnidadesVinculadas.RegisterDragSource(e.Row.Presenter, DragDropEffect.Copy, ModifierKeys.None);
            _ddmUnidadesVinculadas.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// The combo's items are KeyValuePair&lt;string, string&gt;, and only the Key is stored in
        /// ST_TIPO. A cleared selection, as set in btnAddTelefone_Click, stores an empty string
        /// instead.
        /// </summary>
        private void cbTelGestor_SelectedItemChanged(object sender, PropertyChangedEventArgs<object> e)
        {
            if (this.cbTelGestor.SelectedIndex != -1)
                this.ViewModel.Telefone.ST_TIPO = ((KeyValuePair<string, string>)this.cbTelGestor.SelectedItem).Key;
            else
                this.ViewModel.Telefone.ST_TIPO = string.Empty;
        }

        #endregion
    }
}
