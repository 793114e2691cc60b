using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Views
{
    /// <summary>
    /// Company combo plus unit autocomplete over UnidadeControlViewModel. Empresa and Unidade are
    /// null while nothing is chosen; the unit typed or picked is resolved by name through
    /// UnidadeNameCache for the chosen company.
    /// </summary>
    public partial class UnidadeControlView : UserControl
    {
        /// <summary>
        /// When true, Limpar keeps the company and clears only the unit.
        /// </summary>
        public bool _travarEmpresa;

        /// <summary>
        /// Raised each time a unit is resolved into the view model (typed, picked or set).
        /// </summary>
        public event WelvoZo.Corporativo.Controls.Events.SelecionarUnidadeHandler UnidadeSelecionadaEvent;

        public UnidadeControlViewModel ViewModel
        {
            get { return DataContext as UnidadeControlViewModel; }
            set { DataContext = value; }
        }

        public UnidadeControlView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = (UnidadeControlViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(UnidadeControlViewModel));
                ViewModel.Unidade = null;
                ViewModel.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "Unidade" && ViewModel.Unidade != null && UnidadeSelecionadaEvent != null)
                        UnidadeSelecionadaEvent(this, new WelvoZo.Corporativo.Controls.Events.UnidadeEventArgs(ViewModel.Unidade));
                };
            }
        }

        public TB_EMPRESA Empresa
        {
            get { return cboEmpresa.SelectedItem as TB_EMPRESA; }
            set
            {
                // The listed company with the same key is selected, so an instance from elsewhere
                // still shows in the combo; null clears the company and with it the unit.
                cboEmpresa.SelectedItem = value == null ? null
                    : ViewModel.EmpresasFiltro.FirstOrDefault(p => p.CO_SEQ_EMPRESA == value.CO_SEQ_EMPRESA);
            }
        }

        public TB_UNIDADE Unidade
        {
            get { return ViewModel.Unidade; }
            set
            {
                if (value == null)
                {
                    LimparUnidade();
                    return;
                }

                Empresa = UnidadeNameCache.GetEmpresa(value.CO_EMPRESA);
                ViewModel.Unidade = value;
                string nome = UnidadeNameCache.GetUnidadeName(value.CO_EMPRESA, value.CO_SEQ_UNIDADE);
                autoUnidade.Text = string.IsNullOrEmpty(nome) ? value.DS_NOME_UNIDADE : nome;
            }
        }

        public bool EmpresaReadOnly
        {
            set { cboEmpresa.IsEnabled = !value; }
        }

        public bool UnidadeReadOnly
        {
            set { autoUnidade.IsEnabled = !value; }
        }

        public bool EmpresaObrigatorio
        {
            set { lblObrigatorioEmpresa.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool UnidadeObrigatorio
        {
            set { lblObrigatorioUnidade.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public void Limpar()
        {
            if (!_travarEmpresa)
            {
                Empresa = null;
            }
            LimparUnidade();
        }

        private void LimparUnidade()
        {
            autoUnidade.Text = string.Empty;
            ViewModel.Unidade = null;
        }

        private void cboEmpresa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TB_EMPRESA empresa = cboEmpresa.SelectedItem as TB_EMPRESA;
            // The view model refills the unit names for a company; without one the list is
            // emptied here.
            ViewModel.Empresa = empresa;
            if (empresa == null)
            {
                ViewModel.NomesUnidades = new ObservableCollection<string>();
            }
            LimparUnidade();
        }

        private void autoUnidade_DropDownClosed(object sender, RoutedPropertyChangedEventArgs<bool> e)
        {
            SelecionarUnidade();
        }

        private void autoUnidade_LostFocus(object sender, RoutedEventArgs e)
        {
            SelecionarUnidade();
        }

        /// <summary>
        /// The unit is set again from the text each time: a name that does not resolve for the
        /// chosen company leaves Unidade null.
        /// </summary>
        private void SelecionarUnidade()
        {
            ViewModel.Unidade = null;
            if (Empresa != null && !string.IsNullOrEmpty(autoUnidade.Text))
            {
                ViewModel.UnidadeSelecionada = autoUnidade.Text;
            }
        }
    }
}
