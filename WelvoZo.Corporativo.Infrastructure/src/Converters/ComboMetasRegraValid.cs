/*
 * Builds the option list for a metadata combo box from a metadata-type object. A domain type gets
 * its choices from its validation-rule expression, split on '|'. A logical type gets fixed
 * "0"/"Não" and "1"/"Sim" pairs. TA_TIPO_METADATA is matched by runtime type name, and every other
 * value is tried as VW_TIPO_METADATA. Both branches apply the same rules. Anything that fits
 * neither yields null, and ConvertBack gives nothing back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Controls;
using WelvoZo.Corporativo.POCO;
using System.Windows;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Util.Extensions;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    [ValueConversion(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA), typeof(Dictionary<string,string>))]
    public class ComboMetasRegraValid : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new dictionary is built on each call, so the result is never shared between
            // bindings.
            Dictionary<string, string> orderList = new Dictionary<string, string>();

            // The match is on the simple type name only. A same-named class from another namespace
            // enters this branch, fails the as-cast, and ends at the final return null.
            if (value != null && value.GetType().Name.Equals("TA_TIPO_METADATA"))
            {
                TA_TIPO_METADATA _tipo = value as TA_TIPO_METADATA;
                if (_tipo != null)
                {
                    // The domain case is tested first and always returns on its own, so the
                    // logical test below only runs when this one fails.
                    var tp_campos = _tipo.TP_CAMPO.ToEnum<TipoMetadata>();

                    // Only the last validation rule's expression is kept, because each pass of the
                    // loop overwrites opcoes. The "^$" alternative, which matches an empty value, is
                    // dropped from the list.
                    if (tp_campos.Equals(TipoMetadata.DOMINIO) && _tipo.TA_REGRA_VALID.Count() > 0)
                    {
                        string[] opcoes = null;
                        foreach (var item in _tipo.TA_REGRA_VALID)
                        {
                            // Example: "A|B|^$" splits into "A", "B" and "^$".
                            opcoes = item.TX_REGULAR_EXP.Split('|');
                        }

                        // If every alternative is "^$", the result is an empty dictionary rather
                        // than null.
                        if (opcoes != null && opcoes.Length > 0)
                        {
                            foreach (string item in opcoes.Where(p => p != "^$"))
                            {
                                // Options are used as both key and text. A repeated option is
                                // kept once, so "A|B|A" yields A and B.
                                orderList[item] = item;
                            }

                            return orderList;
                        }
                        return null;
                    }

                    // This is reached for any non-domain type, and also for a domain type with no
                    // validation rules. The second case is not LOGICO, so it ends in null.
                    tp_campos = _tipo.TP_CAMPO.ToEnum<TipoMetadata>();
                    if (tp_campos.Equals(TipoMetadata.LOGICO))
                    {
                        // Add cannot hit a duplicate here because the dictionary is still empty.
                        // The key is the stored value and the text is the label.
                        orderList.Add("0", "Não");
                        orderList.Add("1", "Sim");

                        return orderList;
                    }
                }
            }
            else
            {
                // A null value also lands here. The cast then gives null and the method returns
                // null.
                VW_TIPO_METADATA _tipo = value as VW_TIPO_METADATA;
                if (_tipo != null)
                {
                    var tp_campos = _tipo.TP_CAMPO.ToEnum<TipoMetadata>();

                    if (tp_campos.Equals(TipoMetadata.DOMINIO) && _tipo.TA_REGRA_VALID.Count() > 0)
                    {
                        string[] opcoes = null;
                        foreach (var item in _tipo.TA_REGRA_VALID)
                        {
                            opcoes = item.TX_REGULAR_EXP.Split('|');
                        }

                        if (opcoes != null && opcoes.Length > 0)
                        {
                            foreach (string item in opcoes.Where(p => p != "^$"))
                            {
                                orderList[item] = item;
                            }

                            return orderList;
                        }
                        return null;
                    }

                    tp_campos = _tipo.TP_CAMPO.ToEnum<TipoMetadata>();
                    if (tp_campos.Equals(TipoMetadata.LOGICO))
                    {
                        orderList.Add("0", "Não");
                        orderList.Add("1", "Sim");

                        return orderList;
                    }
                }
            }

            // This is reached for unknown objects and for metadata types that are neither domain
            // nor logical.
            return null;
        }

        /// <summary>
        /// This is display-only: no dictionary is mapped back to a metadata type.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
