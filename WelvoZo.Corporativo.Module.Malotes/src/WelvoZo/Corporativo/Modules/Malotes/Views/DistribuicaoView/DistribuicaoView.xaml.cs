/*
 * The view model reports each read by executing commands that the view builds, and the view turns
 * them into message text and focus moves. The destination unit is kept in step both ways: a
 * PropertyChanged for "UnidadeDestino" pushes the view model's unit into the selector, and leaving
 * the selector writes a changed unit back. Pressing Enter in a code box pushes its text into the
 * binding at once, so a scanner that ends with Return submits each code.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView
{
    /// <summary>
    /// Distribuição de lotes de envelopes a uma unidade: lê o envelope de envio e os lotes,
    /// mostra o resultado de cada leitura e mantém o seletor de unidade de destino igual ao
    /// da view model.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DistribuicaoView : CLViewBase<DistribuicaoViewModel>
    {
        public DistribuicaoView()
        {
            InitializeComponent();
            // These commands close over this view's controls; the view model can only show read
            // results through them once this constructor has assigned them.
            ViewModel.NotificarMalote = new DelegateCommand<int?>(NotificarMalote);
            ViewModel.NotificarLote = new DelegateCommand<int?>(NotificarLote);
            ViewModel.NotificarUnidade = new DelegateCommand<object>(p => MostrarUnidadeDestino());
            ViewModel.LimparUnidadeCmd = new DelegateCommand<object>(p => LimparUnidadeDestino());
            // The string must match the property name exactly, or the selector stops following the
            // view model.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "UnidadeDestino")
                {
                    MostrarUnidadeDestino();
                }
            };
            // Syncs once at creation, in case the view model already holds a unit.
            MostrarUnidadeDestino();
            Loaded += (sender, e) => txtMalote.Focus();
        }

        private void LimparUnidadeDestino()
        {
            // MostrarUnidadeDestino skips a null unit, so the selector has to be cleared directly;
            // setting the view model to null alone would leave the old unit on screen.
            unidadeDestino.Limpar();
            ViewModel.EmpresaDestino = null;
            ViewModel.UnidadeDestino = null;
        }

        private void MostrarUnidadeDestino()
        {
            // A null unit leaves the selector as it is, and an equal one is not assigned again.
            if (ViewModel.UnidadeDestino != null && unidadeDestino.Unidade != ViewModel.UnidadeDestino)
            {
                unidadeDestino.Unidade = ViewModel.UnidadeDestino;
            }
        }

        /// <summary>
        /// null: nada lido; 1: envelope aceito; 2: já usado ou repetido; 0: não encontrado.
        /// </summary>
        private void NotificarMalote(int? valor)
        {
            txtMensagem.Text = valor == 1 ? "Envelope lido. Informe os lotes."
                : valor == 2 ? "Envelope já utilizado ou repetido."
                : valor == 0 ? "Envelope não encontrado."
                : string.Empty;
            // After a rejection the text is selected, so the next scan replaces it instead of
            // being appended.
            if (valor == 1)
            {
                txtLote.Focus();
            }
            else if (valor != null)
            {
                txtMalote.SelectAll();
            }
        }

        /// <summary>
        /// null: lote incluído ou campo vazio; 1: lote aceito; 2: repetido; 0: não encontrado.
        /// </summary>
        private void NotificarLote(int? valor)
        {
            txtMensagem.Text = valor == 2 ? "Lote repetido."
                : valor == 0 ? "Lote não encontrado."
                : string.Empty;
            // Only an included lot or an empty field clears the box; a rejected lot stays visible
            // for correction.
            if (valor == null)
            {
                txtLote.Text = string.Empty;
            }
            txtLote.Focus();
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ((TextBox)sender).GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        private void unidadeDestino_LostFocus(object sender, RoutedEventArgs e)
        {
            // Writing only on a change means that the PropertyChanged raised by UnidadeDestino
            // reaches MostrarUnidadeDestino with equal values and does nothing.
            if (unidadeDestino.Unidade != ViewModel.UnidadeDestino)
            {
                ViewModel.EmpresaDestino = unidadeDestino.Empresa;
                ViewModel.UnidadeDestino = unidadeDestino.Unidade;
            }
        }

        private void btnRemoverLote_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold the TB_MALOTE_ITENS of its row; any other value makes the
            // cast throw.
            ViewModel.RemoverLote((TB_MALOTE_ITENS)((Button)sender).Tag);
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            LimparUnidadeDestino();
            txtMensagem.Text = string.Empty;
            txtMalote.Focus();
        }
    }
}
