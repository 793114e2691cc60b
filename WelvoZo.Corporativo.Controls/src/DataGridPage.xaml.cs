/*
 * Drives a paging bar that moves through the pages described by a PaginacaoControl and reports
 * each chosen page to listeners. Assigning PgControl builds the navigator. It uses a ComboBox with
 * one item per page when there are fewer than 1000 pages and IsSlider is false, and otherwise a
 * slider with a page label. The first, last, next and previous images, a combo selection or
 * releasing the slider all write the new page into the shared PaginacaoControl and call
 * ExecuteEvent. ExecuteEvent raises DataPageEventHandler with that page and keeps the combo
 * selection in step. Selecting a combo item re-enters the selection handler, so that handler
 * raises the event only when the page actually differs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Controls
{
    public partial class DataGridPage : UserControl
    {
        #region Objetos Globais

        /// <summary>
        /// Shared paging state: every navigation path writes the current page here before raising
        /// the event.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// Page count the navigator was last built for; PgControl rebuilds only when the assigned
        /// total differs from it.
        /// </summary>
        private int _qtdePgs;
        private bool _isSlider;

        #endregion

        #region Propriedades

        /// <summary>
        /// When true, a combo rebuild ends by selecting page 1, which reloads through the selection
        /// handler if the current page was another one; setting PaginaAtual clears it.
        /// </summary>
        public bool RecarregarSempre { get; set; }

        public PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                _pgControl = value;

                // Example: going from 250 to 1500 pages swaps the 250-item combo for a slider
                // running 1 to 1500, labelled "1/1500". Assigning again with 1500 pages skips this
                // block and only syncs the page and total.
                if (_qtdePgs != _pgControl.TotalPaginas)
                {
                    txtPage.Items.Clear();
                    stkSlider.Visibility = Visibility.Collapsed;

                    // Resets the slider to a single page; the slider branch below widens it again.
                    sldPage.Maximum = 1;
                    sldPage.Minimum = 1;
                    sldPage.Value = 1;

                    txtPage.Visibility = Visibility.Visible;
                    _qtdePgs = _pgControl.TotalPaginas;

                    //Quantidade de Páginas for menor que 1000, Combo com 1000 elementos podem
                    //causar um erro de Memory Violation na Classe ItemCollection.cs
                    if (_qtdePgs < 1000 && !_isSlider)
                    {
                        for (int i = 1; i <= _pgControl.TotalPaginas; i++)
                        {
                            ComboBoxItem cbi = new ComboBoxItem();
                            cbi.Content = i.ToString();
                            // Items are named n1, n2, and so on; the selection handler reads the
                            // page from Content, not from the name.
                            cbi.Name = "n" + i.ToString();
                            txtPage.Items.Add(cbi);
                        }

                        // The assigned page is selected, so the selection handler finds it unchanged
                        // and neither resets it to 1 nor reloads; a page outside the list still goes
                        // to page 1 with a reload.
                        if (txtPage.Items.Count > 0)
                        {
                            txtPage.SelectedItem = txtPage.Items[_pgControl.PaginaAtual > 0 && _pgControl.PaginaAtual <= txtPage.Items.Count ? _pgControl.PaginaAtual - 1 : 0];
                        }

                        if (RecarregarSempre && txtPage.Items.Count > 0)
                        {
                            txtPage.SelectedItem = txtPage.Items[0];
                        }
                    }
                    else
                    {
                        // Slider mode: the combo stays empty and hidden, and the page is committed
                        // when the slider is released.
                        stkSlider.Visibility = Visibility.Visible;
                        txtPage.Visibility = Visibility.Collapsed;

                        sldPage.Minimum = 1;
                        sldPage.Value = 1;
                        sldPage.Maximum = _qtdePgs;
                        
                        lblValorSlider.Content = string.Format("1/{0}", _qtdePgs);
                    }

                    Visibility = Visibility.Visible;
                }

                if (stkSlider.Visibility == Visibility.Visible)
                {
                    // Moving the slider here only refreshes its label through
                    // sldPage_ValueChanged; no page event is raised.
                    sldPage.Value = (double)PgControl.PaginaAtual;
                }

                txtPage.SelectedIndex = _pgControl.PaginaAtual - 1;
                // A zero or negative record total is shown as "Total: 0".
                txtEncontrados.Text = _pgControl.TotalRegistros > 0 ? string.Format("Total: {0}",_pgControl.TotalRegistros) : "Total: 0";
            }
        }

        /// <summary>
        /// Armazena a quantidade de páginas da listagem principal
        /// </summary>
        public int QtdePgs
        {
            get { return _qtdePgs; }
            // Writing this directly changes whether the next PgControl assignment counts as a new
            // page total and rebuilds.
            set { _qtdePgs = value; }
        }

        /// <summary>
        /// Define o tipo do componte de navegação (TRUE = Slider, FALSE = ComboBox)
        /// </summary>
        public bool IsSlider
        {
            get { return _isSlider; }
            // Read only when PgControl rebuilds, so set it before assigning PgControl for it to
            // take effect.
            set { _isSlider = value; }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Raised with the newly chosen page number; with no subscriber, navigation still updates
        /// the shared page but nobody is notified.
        /// </summary>
        public event CLDataPageEventHandler DataPageEventHandler;

        #endregion

        #region Construtor

        public DataGridPage()
        {
            InitializeComponent();
            
            #region Pega Primeira Posição
            txtPage.Text = _pgControl.PaginaAtual.ToString();
            RecarregarSempre = false;
            #endregion
        }
        #endregion

        public int PaginaAtual
        {
            get
            {
                return _pgControl.PaginaAtual;
            }
            set
            {
                // Sets the page without raising DataPageEventHandler; the slider moves only in
                // slider mode, using the same 999/IsSlider test that picks that mode.
                _pgControl.PaginaAtual = value;
                txtPage.Text = _pgControl.PaginaAtual.ToString();
                
                if(_qtdePgs > 999 || _isSlider)
                {
                    sldPage.Value = value;
                }

                // Clears the forced return to page 1, so the next combo rebuild does not jump to
                // the first page.
                RecarregarSempre = false;
            }
        }

        #region Métodos Envia para página
        private void img_Click(object sender, MouseButtonEventArgs e)
        {
            bool paginaMudou = false;

            // The clicked image's name, compared in upper case, picks the move; any other name
            // leaves the page as it is.
            switch (((Image)sender).Name.ToUpper())
            {
                case "IMGFIRST":
                    // First and Last always set the page but flag a change only when it differs.
                    // For example, Last on page 5 of 5 raises nothing.
                    paginaMudou = !(_pgControl.PaginaAtual == 1);
                    _pgControl.PaginaAtual = 1;
                    break;
                case "IMGLAST":
                    paginaMudou = !(_pgControl.PaginaAtual == _pgControl.TotalPaginas);
                    _pgControl.PaginaAtual = _pgControl.TotalPaginas;
                    break;
                case "IMGNEXT":
                    // Next stops at the last page and Previous at page 1, so neither moves past
                    // the range.
                    if (_pgControl.PaginaAtual >= _pgControl.TotalPaginas)
                        break;
                    paginaMudou = true;
                    _pgControl.PaginaAtual = _pgControl.PaginaAtual + 1;
                    break;
                case "IMGPREVIOUS":
                    if (_pgControl.PaginaAtual > 1)
                    {
                        paginaMudou = true;
                        _pgControl.PaginaAtual = _pgControl.PaginaAtual - 1;
                    }
                    break;
            }

            // Slider and label are synced on every click, even when nothing changed or the slider
            // is hidden.
            sldPage.Value = _pgControl.PaginaAtual;
            lblValorSlider.Content = string.Format("{0}/{1}", _pgControl.PaginaAtual, _qtdePgs);
            
            if (paginaMudou)
                ExecuteEvent();
        }
        #endregion

        #region ExecuteEvent
        /// <summary>
        /// Método que envia o evento para a datagrid
        /// </summary>
        private void ExecuteEvent()
        {
            if (DataPageEventHandler != null)
            {
                // Selecting the item re-enters txtPage_SelectionChanged, which finds the page
                // unchanged and does not raise the event again.
                if (_qtdePgs < 1000 && !_isSlider && txtPage.Items.Count > 0)
                {
                    txtPage.SelectedItem = txtPage.Items[_pgControl.PaginaAtual - 1];
                }

                DataPageEventHandler(this, new CLDataPageEventArgs(_pgControl.PaginaAtual));
            }

            // Runs even with no subscribers, keeping the combo on the current page.
            if (txtPage.SelectedIndex != _pgControl.PaginaAtual - 1)
            {
                txtPage.SelectedIndex = _pgControl.PaginaAtual - 1;
            }
        }
        #endregion

        #region Método Envia para Página(ComboBox)
        private void txtPage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem oComboBoxItem = (ComboBoxItem)txtPage.SelectedItem;

            if (oComboBoxItem == null)
                return;

            // The page comes from the item's text; comparing first stops programmatic selections
            // of the current page from raising the event twice.
            if (_pgControl.PaginaAtual != int.Parse(oComboBoxItem.Content.ToString()))
            {
                _pgControl.PaginaAtual = int.Parse(oComboBoxItem.Content.ToString());
                ExecuteEvent();
            }
        }
        #endregion

        private void sldPage_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {                
            // Only updates the label while dragging; the page is committed on mouse release or
            // drag leave.
            lblValorSlider.Content = string.Format("{0}/{1}", (int)e.NewValue, _qtdePgs);
        }

        private void StackPanel_DragLeave(object sender, DragEventArgs e)
        {
            // The slider value is truncated to an int page, for example 12.7 becomes 12, and the
            // event is raised even if the page is unchanged.
            _pgControl.PaginaAtual = (int)sldPage.Value;
            ExecuteEvent();
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void sldPage_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the mouse commits the slider's truncated page and raises the event without
            // checking for a change.
            _pgControl.PaginaAtual = (int)sldPage.Value;
            ExecuteEvent();
        }
    }
}
