/*
 * Turns a numeric loan-status code into its Portuguese label and turns the label back into the
 * code for two-way bindings.
 */
namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using WelvoZo.Corporativo.POCO.Enums;
    using WelvoZo.Util.Extensions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class SituacaoEmprestimoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value, e.g. before the data loads, gives null.
            string situacao = value?.ToString();

            if (situacao != null)
            {
                // The value's text must parse as a short; otherwise short.Parse throws a
                // FormatException or an OverflowException.
                short codigo = short.Parse(situacao);
                switch (codigo)
                {
                    case (short)SituacaoEmprestimo.EMPRESTADO:
                        situacao = "Emprestado";
                        break;
                    case (short)SituacaoEmprestimo.PENDENTE:
                        situacao = "Pendente";
                        break;
                    case (short)SituacaoEmprestimo.FINALIZADO:
                        situacao = "Finalizado";
                        break;
                    case (short)SituacaoEmprestimo.RENOVADO:
                        situacao = "Renovado";
                        break;
                    case (short)SituacaoEmprestimo.NEGADO:
                        situacao = "Negado";
                        break;
                    // VENCIDO and any code with no case above both show as "Vencido".
                    default:
                        situacao = "Vencido";
                        break;
                }
                return situacao;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives null, the same as in Convert.
            string situacao = value?.ToString();

            if (situacao != null)
            {
                // Labels map back to the codes used in Convert; any unknown text falls through to 5.
                switch (situacao)
                {
                    case "Negado":
                        return (short)SituacaoEmprestimo.NEGADO;
                    case "Emprestado":
                        return (short)SituacaoEmprestimo.EMPRESTADO;
                    case "Pendente":
                        return (short)SituacaoEmprestimo.PENDENTE;
                    case "Finalizado":
                        return (short)SituacaoEmprestimo.FINALIZADO;
                    case "Renovado":
                        return (short)SituacaoEmprestimo.RENOVADO;
                    default:
                        return (short)SituacaoEmprestimo.VENCIDO;
                }
            }
            
            return null;
        }
    }
}
