using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.POCO;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Modules.Empresas.Controls;
using WelvoZo.Corporativo.Module.Empresas.Events;

namespace WelvoZo.Corporativo.Modules.Empresas.Controls
{
    /// <summary>
    /// Interaction logic for SelecionarUnidade.xaml
    /// </summary>
    public partial class SelecionarUnidade : UserControl
    {
        #region "Propriedades de Dependência"

        /// <summary>
        /// Property to retrieves a TB_UNIDADE class instance
        /// </summary>
        public static DependencyProperty UnidadeSelecionadaProperty = DependencyProperty.Register("UnidadeSelecionada",
                                                                            typeof(TB_UNIDADE),
                                                                            typeof(SelecionarUnidade));

        /// <summary>
        /// Property to show or hide unidade information
        /// </summary>
        public static DependencyProperty MostraUnidadeProperty = DependencyProperty.Register("MostraUnidade",
                                                                        typeof(Visibility),
                                                                        typeof(SelecionarUnidade));

        /// <summary>
        /// Property to show control in vertical or horizontal mode
        /// </summary>
        public static DependencyProperty OrientacaoProperty = DependencyProperty.Register("Orientacao",
                                                                        typeof(Orientation),
                                                                        typeof(SelecionarUnidade));

        /// <summary>
        /// Property to set the MarginBtn1
        /// </summary>
        public static DependencyProperty MarginBtn1Property = DependencyProperty.Register("MarginBtn1",
                                                                                typeof(Thickness),
                                                                                typeof(SelecionarUnidade));

        /// <summary>
        /// Evento que retorna a unidade selecionada
        /// </summary>
        [Category("Action"),
        Description("Login_LoginSucesso")]
        public event SelecionarUnidadeHandler UnidadeSelecionadaEvent;

        #endregion "Propriedades de Dependência"

        #region Propriedades
        /// <summary>
        /// Property to retrieves a TB_UNIDADE class instance
        /// </summary>
        [Description("Objeto da unidade selecionada")]
        public TB_UNIDADE UnidadeSelecionada
        {
            // Bound by the XAML text block through DS_NOME_UNIDADE; while it holds a placeholder
            // unit, that placeholder's message is what the user sees.
            get { return (TB_UNIDADE)GetValue(UnidadeSelecionadaProperty); }
            set { SetValue(UnidadeSelecionadaProperty, value); }
        }

        /// <summary>
        /// Property to show or hide unidade information
        /// </summary>
        [Description("Define se o componente deve ou não mostrar os detalhes da unidade selecionada")]
        public Visibility MostraUnidade
        {
            get { return (Visibility)GetValue(MostraUnidadeProperty); }
            set { SetValue(MostraUnidadeProperty, value); }
        }

        /// <summary>
        /// Property to show control in vertical or horizontal mode
        /// </summary>
        [Description("Define se o componente deve ser exibido na horizontal ou na vertical")]
        public Orientation Orientacao
        {
            get { return (Orientation)GetValue(OrientacaoProperty); }
            set { SetValue(OrientacaoProperty, value); }
        }

        /// <summary>
        /// Property to set the MarginBtn1
        /// </summary>
        [Description("Margens do botão 1")]
        public Thickness MarginBtn1
        {
            get { return (Thickness)GetValue(MarginBtn1Property); }
            set { SetValue(MarginBtn1Property, value); }
        }

        #endregion Propriedades

        #region Construtores
        /// <summary>
        /// Método construtor da classe
        /// </summary>
        public SelecionarUnidade()
        {
            InitializeComponent();
            // CO_SEQ_UNIDADE -2 marks the placeholder shown before any choice is made, so callers
            // can tell it apart from a real unit and from the -1 "not found" marker.
            UnidadeSelecionada = new TB_UNIDADE() { CO_SEQ_UNIDADE = -2, DS_NOME_UNIDADE = "Informe um número de agência ou selecione uma unidade na pesquisa avançada." };
        }

        #endregion Construtores

        #region Métodos Auxiliares
        /// <summary>
        /// Método auxiliar invocado quando ocorre o evento UnidadeSelecionada
        /// </summary>
        /// <param name="e">Classe derivada de EventArgs, contém o objeto TB_UNIDADE</param>
        protected virtual void OnUnidadeSelecionada(SelecionarUnidadeEventArgs e)
        {
            // Copying to a local is not done here, so a handler removed between the check and the
            // call on another thread could still be invoked or fail.
            if (UnidadeSelecionadaEvent != null)
                UnidadeSelecionadaEvent(this, e);
        }

        #endregion

        #region Eventos dos controles
        /// <summary>
        /// Evento do btnPesquisaAvancada
        /// </summary>
        /// <param name="sender">btnPesquisaAvancada</param>
        /// <param name="e">RoutedEventArgs</param>
        public void btnPesquisaAvancada_Click(object sender, RoutedEventArgs e)
        {

            //carrega a janela da pesquisa avançada
            Window pesAgencias = new Window();

            //recupera a agencia selecionada na pesquisa avançada
            UnidadeSelecionada = pesAgencias.Tag as TB_UNIDADE;

            // Only a non-null unit raises the event; when the window's Tag holds no TB_UNIDADE,
            // UnidadeSelecionada becomes null and no listener is told.
            if (UnidadeSelecionada != null)
            {
                //carrega o evento personalizado com o objeto unidade selecionada na pesquisa
                SelecionarUnidadeEventArgs args = new SelecionarUnidadeEventArgs(UnidadeSelecionada);
                OnUnidadeSelecionada(args);                
            }
        }

        /// <summary>
        /// Evento do btnSelecionar
        /// </summary>
        /// <param name="sender">btnSelecionar</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnSelecionar_Click(object sender, RoutedEventArgs e)
        {
            //recupera o número da agencia informado
            var agencia = txtAgencia.Text;

            // The typed agency number is read but not used; the outcome depends only on whether a
            // unit is already set.
            if (UnidadeSelecionada == null || UnidadeSelecionada.CO_SEQ_UNIDADE == -1)
            {
                // CO_SEQ_UNIDADE -1 marks the "not found" placeholder; returning here keeps
                // listeners from receiving it.
                UnidadeSelecionada = new TB_UNIDADE() { CO_SEQ_UNIDADE = -1, DS_NOME_UNIDADE = "Agência não encontrada!" };
                return;
            }

            //carrega o evento personalizado com o objeto unidade selecionada
            SelecionarUnidadeEventArgs args = new SelecionarUnidadeEventArgs(UnidadeSelecionada);
            // This also fires when the current value is the -2 placeholder from the constructor,
            // so handlers should check CO_SEQ_UNIDADE.
            OnUnidadeSelecionada(args);
        }
        private void txtAgencia_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the agency box acts like pressing Selecionar; null sender and args are
            // passed because the handler uses neither.
            if (e.Key == Key.Return)
                btnSelecionar_Click(null, null);
        }
        private void txtAgencia_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Int32 val;

            // Blocks every typed character except digits, lowercase "x" and newline, so a sign
            // such as "-" or "+" also passes TryParse; pasted text does not go through this check.
            if (!Int32.TryParse(e.Text, out val) && e.Text != "x" && e.Text != "\n")
                e.Handled = true;
        }
        
        #endregion
    }
}
