/*
 * Autocomplete text box with a pop-up list: each text change filters the string list Lista by
 * case-insensitive substring and opens or closes listItems through two storyboards. A private
 * _isFilter flag suspends filtering while text is copied from the list. Arrow, Enter, Tab, Escape
 * and double-click handlers move focus, close the list and raise SelecionarTextoEvent. The
 * required flag, IsValidation and IsValid together drive the lblTextError label, whose tooltip is
 * MensagemError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.EventsArgs;
using System.ComponentModel;


namespace WelvoZo.Corporativo.Controls.Controls
{
    public partial class CLAutoComplete : UserControl
    {
        #region [ Fields ]
        /// <summary>
        /// Both storyboards are fetched by resource key in the constructor, so they are set before
        /// any handler can start them.
        /// </summary>
        private Storyboard storeBoardIni;
        private Storyboard storeBoardFim;
        /// <summary>
        /// When set, empty text, or text not found in Lista, leaves lblTextError visible.
        /// </summary>
        private bool _campoObrigatorio = false;
        bool _isValidation = false;
        private string _mensagemError;

        /// <summary>
        /// Recomputed on every read: it keeps the items of Lista that contain the trimmed text,
        /// ignoring case, and returns a new list. Example: Lista ["Rio", "Rio Branco"] with text "
        /// rio " yields both items.
        /// </summary>
        private IEnumerable<string> _listaFiltrada
        {
            get
            {
                if (Lista != null)
                {
                    IEnumerable<string> result =
                        from v in Lista
                        where v.ToUpper().Contains(txtNome.Text.Trim().ToUpper())
                        select v;
                    
                    // Each read also marks the control invalid when IsValidation is on, so
                    // filtering resets validity until a selection in OnSelecionarTexto sets
                    // IsValid back to true.
                    if (IsValidation) IsValid = false;

                    return result.ToList();

                }

                if (IsValidation) IsValid = false;

                return new List<string>();
            }
        }

        #endregion

        #region [ DependencyProperty ]
        /// <summary>
        /// Registered under the name Lista with a null default, which the constructor replaces with
        /// an empty list; Inherits lets a value set on an ancestor flow down the element tree.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Lista", typeof(List<string>), typeof(CLAutoComplete),
               new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ValidationProperty =
           DependencyProperty.Register("IsValid", typeof(Boolean), typeof(CLAutoComplete),
              new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        #endregion
        #region [ EventHandler ]
        public event EventHandlerT<string> SelecionarTextoEvent;
        #endregion
        #region [ Properties ]

        public string SelectedItem
        {
            get { return txtNome.Text; }
            set
            {
                txtNome.Text = value;

                // Writing Text also fires txtNome_TextChanged, so the list may filter and open.
                // This check looks only at emptiness; membership in Lista is checked in
                // VerificarValidacao.
                if (txtNome.Text == string.Empty && _campoObrigatorio)
                    lblTextError.Visibility = Visibility.Visible;
                else
                    lblTextError.Visibility = Visibility.Hidden;                
            }
        }

        public List<string> Lista
        {
            get
            {
                return (List<string>)GetValue(SourceProperty);
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        public bool CampoObrigatorio
        {
            get
            {
                return _campoObrigatorio;
            }
            set
            {
                _campoObrigatorio = value;
                // Skipped in the designer. Turning the flag on marks the control invalid and shows
                // the error before anything is typed, and turning it off marks it valid.
                if (!DesignerProperties.GetIsInDesignMode(this))
                    if (_campoObrigatorio)
                    {
                        lblTextError.Visibility = Visibility.Visible;
                        IsValid = false;
                    }
                    else
                    {
                        lblTextError.Visibility = Visibility.Hidden;
                        IsValid = true;
                    }
            }
        }

        public Boolean IsValid
        {
            get
            {
                return (Boolean)GetValue(ValidationProperty);
            }
            set
            {
                if (value == false)
                    lblTextError.Visibility = Visibility.Visible;
                else
                    lblTextError.Visibility = Visibility.Hidden;

                SetValue(ValidationProperty, value);
            }
        }

        #endregion
        #region [ Properties IsValidation]

        [Bindable(true)
        , Category("WelvoZo.Corporativo.Control.Controls.CLAutoComplete")
        , DefaultValue(false)
        , Localizable(true)]
        public bool IsValidation
        {
            get
            {
                return _isValidation;
            }
            set
            {
                _isValidation = value;

                // IsValid false shows the label, and the next line hides it again, so switching
                // validation on starts the control invalid without showing the error yet.
                if (_isValidation)
                {
                    IsValid = false;
                    lblTextError.Visibility = Visibility.Hidden;
                }
                else
                {
                    IsValid = true;
                    lblTextError.Visibility = Visibility.Visible;
                }
            }
        }


        [Bindable(true)
        , Category("WelvoZo.Corporativo.Control.Controls.CLAutoComplete")
        , DefaultValue(false)
        , Localizable(true)]
        public string MensagemError
        {
            get
            {
                return _mensagemError;
            }
            set
            {
                _mensagemError = value;
                lblTextError.ToolTip = _mensagemError;
            }
        }
        #endregion
        #region [ Main ]

        /// <summary>
        /// When false, text changes do not filter. It is cleared before text is copied from the
        /// list so the copy does not filter again, and set again on focus, on Backspace or on Down
        /// with empty text.
        /// </summary>
        private bool _isFilter = true;

        public CLAutoComplete()
        {
            InitializeComponent();
            storeBoardIni = (Storyboard)Resources["storyboardListItems"];
            storeBoardFim = (Storyboard)Resources["storyboardListClose"];
            // SetCurrentValue gives Lista an empty starting list instead of the null default while
            // keeping the property's value source, so a binding or style can still supply the
            // list.
            SetCurrentValue(SourceProperty, new List<string>());

        }

        #endregion

        #region [ Private Functions ]

        /// <summary>
        /// Decides whether to open the list, close it, or treat the text as a finished choice, and
        /// does nothing in the designer.
        /// </summary>
        private void FiltrarDados()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (!string.IsNullOrEmpty(this.txtNome.Text))
                {
                    if (_listaFiltrada.Count() > 0)
                    {
                        listItems.ItemsSource = _listaFiltrada;
                        
                        // A single match that equals the text exactly counts as a choice: the
                        // event fires and the list closes. Example: with Lista ["Rio Branco"],
                        // typing "Rio Branco" selects it, while typing "rio branco" only opens the
                        // list if it is collapsed.
                        if (_listaFiltrada.Count() == 1 && _listaFiltrada.First().ToString() == SelectedItem)
                        {
                            SelecionarTexto(new EventArgsT<string>(this.SelectedItem));
                            storeBoardFim.Begin();
                        }
                        else if (listItems.Visibility == Visibility.Collapsed)
                            storeBoardIni.Begin();
                    }
                    else
                    {
                        // With no matches, the list closes if it is showing, and ItemsSource keeps
                        // the previous results.
                        if (listItems.Visibility == Visibility.Visible)
                            storeBoardFim.Begin();
                    }
                }
                else
                {
                    if (this.listItems.Visibility == Visibility.Visible)
                        storeBoardFim.Begin();
                }
            }
        }

        #endregion

        #region [ Events ]

        private void txtNome_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isFilter)
                FiltrarDados();
        }

        private void txtNome_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Down with text turns filtering off before moving focus, because selecting index
                // 0 copies that item into the text box and that copy must not filter the list
                // again.
                case Key.Down:
                    //Movendo para o controle da lista
                    if (string.IsNullOrEmpty(this.txtNome.Text))
                        _isFilter = true;
                    else
                    {
                        _isFilter = false;
                        listItems.SelectedIndex = 0;
                        listItems.Focus();
                    }
                    break;
                case Key.Back:
                    // Backspace turns filtering back on, so deleting characters widens the list
                    // again.
                    _isFilter = true; break;
            }
        }

        private void listItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listItems.SelectedValue != null)
            {
                // Filtering is turned off first so the text write below does not rebuild
                // ItemsSource under the current selection.
                _isFilter = false;
                this.txtNome.Text = this.listItems.SelectedValue.ToString();
            }

            VerificarValidacao();

        }

        private void txtNome_GotFocus(object sender, RoutedEventArgs e)
        {
            _isFilter = true;
        }

        private void listItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.listItems.Visibility == Visibility.Visible)
                storeBoardFim.Begin();
            string str = this.listItems.SelectedItem != null ? this.listItems.SelectedItem.ToString() : null;
            EventArgsT<string> args = new EventArgsT<string>(str);

            SelecionarTexto(args);
            txtNome.Text = str;
        }

        private void listItems_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Tab or Enter in the list closes it and raises the selection event. The text box
            // already holds the item, copied there by listItems_SelectionChanged.
            if (e.Key == Key.Tab || e.Key == Key.Enter)
            {
                if (this.listItems.Visibility == Visibility.Visible)
                    storeBoardFim.Begin();
                string str = listItems.SelectedItem != null ? listItems.SelectedItem.ToString() : null;
                EventArgsT<string> args = new EventArgsT<string>(str);
                SelecionarTexto(args);
            }
        }

        private void SelecionarTexto(object obj)
        {
            // Callers must pass an EventArgsT<string>; any other object makes this cast throw.
            OnSelecionarTexto((EventArgsT<string>)obj);
        }

        /// <summary>
        /// Subscribers run first and validation is updated after they return, so a handler that
        /// reads IsValid sees the earlier value.
        /// </summary>
        protected virtual void OnSelecionarTexto(EventArgsT<string> args)
        {
            if (this.SelecionarTextoEvent != null)
                this.SelecionarTextoEvent(this, args);
            
            if(IsValidation)
            {
                IsValid = true;
                // IsValid true hides the label, then VerificarValidacao may show it again when the
                // field is required and the text is not in Lista.
                VerificarValidacao();
            }
        }

        private void VerificarValidacao()
        {
            // Only the label changes here, never IsValid. The membership test is exact and
            // case-sensitive: with Lista ["Ativo"], the text "ativo" keeps the error visible.
            if (CampoObrigatorio)
            {
                if (Lista.Contains(SelectedItem))
                    lblTextError.Visibility = Visibility.Hidden;
                else
                    lblTextError.Visibility = Visibility.Visible;
            }
            else
                lblTextError.Visibility = Visibility.Hidden;

        }

        private void txtNome_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Blank or whitespace text raises nothing. Otherwise the untrimmed text is raised,
                // even when it is not in Lista.
                if (!string.IsNullOrEmpty(txtNome.Text.Trim()))
                {
                    EventArgsT<string> args = new EventArgsT<string>(txtNome.Text);
                    SelecionarTexto(args);
                }
            }

            if (e.Key == Key.Escape)
            {
                if (this.listItems.Visibility == Visibility.Visible)
                    storeBoardFim.Begin();
            }
        }
        #endregion

    }
}
