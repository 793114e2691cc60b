using System;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Empresas.Converters
{
    /// <summary>
    /// Converter que concatena detalhes da unidade selecionada
    /// </summary>
    public class InfoUnidadeConverter : IMultiValueConverter
    {
        /// <summary>
        /// Método que concatena os detalhes da unidade selecionada
        /// </summary>
        /// <param name="values">valores no datacontext</param>
        /// <param name="targetType">tipo do elemento sobre o qual o binding aplica-se</param>
        /// <param name="parameter">passado para a classe, não é utilizado no método</param>
        /// <param name="culture">não é utilizado no método</param>
        /// <returns>retorna string com os dados do objeto UnidadeSelecionada na UI</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            StringBuilder stb = new StringBuilder();

            // A null name yields an empty string even when a type is present, so the type line
            // never shows alone.
            if (values[0] == null)
                return "";

            var nome = values[0].ToString();
            var tipo = values[1] == null ? string.Empty : values[1].ToString();

            // Bindings with no resolved source pass DependencyProperty.UnsetValue, whose ToString
            // text is matched here so that it does not show as a name.
            if (nome != string.Empty && nome != "{DependencyProperty.UnsetValue}")
                stb.Append(string.Format("Nome: {0}\n", values[0]));

            // Example: name "Centro" and type "PA" give "Nome: Centro\nTipo: PA \n"; an empty or
            // unset type leaves only the name line.
            if (tipo != string.Empty && tipo != "{DependencyProperty.UnsetValue}")
                stb.Append(string.Format("Tipo: {0} \n", values[1]));

            return stb.ToString();
        }

        /// <summary>
        /// Método que converte o valor do targetType para o valor do sourceType (é o ConvertBack)
        /// </summary>
        /// <param name="value">valor no targetElement</param>
        /// <param name="targetTypes">tipo para o qual o source deve ser convertido</param>
        /// <param name="parameter">passado para a classe, não é utilizado no método</param>
        /// <param name="culture">não é utilizado no método</param>
        /// <returns>retorna null</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way only; returning null means no source values are written back.
            return null;
        }
    }
}
