/*
 * Parses and formats the document, queue, package and grouping numbers typed into the controls,
 * and strips input masks from them. Most parsers remove a type prefix and the check digit after a
 * hyphen and then parse the rest. They differ in what they return when parsing fails: null, 0 or
 * the original text. CapturarEnumCorEnvelope maps a colour code to a group type.
 * FormatarNumeroAgrupador builds a display label from the letters in TipoGrupoCache and a check
 * digit from PocoUtil. None of the methods keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WelvoZo.Corporativo.Infrastructure.Util;

namespace WelvoZo.Corporativo.Controls.ExtensionMethods
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Método para que seja possível retirar a máscara do numero do documento
        /// </summary>
        /// <param name="numDoc"></param>
        /// <returns></returns>
        public static long? DesformatarNumeroDoc(this string numDoc)
        {
            long documento = 0;

            int result;

            int posicao = -1;

            if (!string.IsNullOrEmpty(numDoc))
            {
                // Everything from the first hyphen onward is dropped: Length - (Length - posicao)
                // is just posicao, so "12345-6" becomes "12345" before it is cleaned.
                if (numDoc.Contains("-"))
                {
                    posicao = numDoc.IndexOf('-');
                    numDoc = numDoc.Remove(numDoc.Length - (numDoc.Length - posicao));
                    numDoc = LimparCampos.Limpar(numDoc);
                }
                else
                {
                    numDoc = LimparCampos.Limpar(numDoc);
                }

                // Empty cleaned text, for example input "-5", yields null.
                if (numDoc.Length == 0 || !int.TryParse(numDoc[0].ToString(), out result))
                {
                    // A result that does not start with a digit is assumed to carry a
                    // two-character type prefix, which is cut off before parsing. One remaining
                    // character leaves an empty string, which then fails to parse.
                    numDoc = numDoc.Length >= 2 ? numDoc.Substring(2) : string.Empty;
                }

                if (!long.TryParse(numDoc, out documento))
                {
                    return null;
                }

                return documento;
            }
            return null;
        }

        /// <summary>
        /// Unlike DesformatarNumeroDoc, this returns null only for null or empty text. Any other
        /// text whose parse fails gives 0, because long.TryParse sets val to 0 and the code still
        /// assigns it.
        /// </summary>
        public static long? FormataNumeroDocumento(this string numeroDocumento)
        {
            long? valor = null;
            if (!string.IsNullOrEmpty(numeroDocumento))
            {
                if (numeroDocumento.Length > 1)
                {
                    // Assumes the hyphen sits just before a single check digit: the last two
                    // characters are cut, wherever the hyphen is. For example, "dc000123-4"
                    // becomes "dc000123", then "000123" once the prefix is removed, and 123 after
                    // parsing.
                    if (numeroDocumento.Contains('-'))
                        numeroDocumento = numeroDocumento.Substring(0, numeroDocumento.Length - 2);

                    long val;

                    // The prefix test is case-insensitive through ToUpper, and only a leading "DC"
                    // is removed.
                    if (numeroDocumento.ToUpper().StartsWith("DC"))
                    {
                        long.TryParse(numeroDocumento.Remove(0, 2), out val);
                        valor = val;
                    }
                    else
                    {
                        long.TryParse(numeroDocumento, out val);
                        valor = val;
                    }
                }
                else
                {
                    // A single character goes through long.TryParse and yields 0 when
                    // it is not a digit.
                    long val;
                    long.TryParse(numeroDocumento, out val);
                    valor = val;
                }

            }
            return valor;
        }

        /// <summary>
        /// Any non-empty input loses its first two characters; an empty string is returned as
        /// empty.
        /// </summary>
        public static string RetiraNumTipoMalote(this string numTipoMalote)
        {
            if (numTipoMalote.Length > 0)
            {
                return numTipoMalote.Remove(0, 2);
            }

            return string.Empty;
        }


        /// <summary>
        /// Método para que seja possível retirar a máscara do numero da fila
        /// </summary>
        /// <param name="numeroFila"></param>
        /// <returns></returns>
        public static int? DesformatarNumeroFila(this string numeroFila)
        {
            int? valor = null;
            if (!string.IsNullOrEmpty(numeroFila))
            {
                if (numeroFila.Length > 1)
                {
                    if (numeroFila.Contains('-'))
                        numeroFila = numeroFila.Substring(0, numeroFila.Length - 2);

                    int val;

                    if (numeroFila.ToUpper().StartsWith("FL"))
                    {
                        int.TryParse(numeroFila.Remove(0, 2), out val);
                        valor = val;
                    }
                    else
                    {
                        int.TryParse(numeroFila, out val);
                        valor = val;
                    }
                }
                else
                {
                    int val;
                    if (int.TryParse(numeroFila, out val))
                        valor = val;
                }

            }

            return valor;
        }

        /// <summary>
        /// Método responsável por Desformatar o número do pacote
        /// </summary>
        /// <param name="numeroPacote"></param>
        /// <returns></returns>
        public static int? DesformatarNumeroPacote(this string numeroPacote)
        {
            int? pacote = null;
            if (!string.IsNullOrEmpty(numeroPacote))
            {
                if (numeroPacote.Length > 1)
                {
                    if (numeroPacote.Contains('-'))
                        numeroPacote = numeroPacote.Substring(0, numeroPacote.Length - 2);

                    int val;

                    if (numeroPacote.ToUpper().StartsWith("PC"))
                    {
                        int.TryParse(numeroPacote.Remove(0, 2), out val);
                        pacote = val;
                    }
                    else
                    {
                        int.TryParse(numeroPacote, out val);
                        pacote = val;
                    }
                }
                else
                {
                    int val;
                    if (int.TryParse(numeroPacote, out val))
                        pacote = val;
                }

            }

            return pacote;
        }

        /// <summary>
        /// Método que remove máscara dos controles de selecionar técnico e classe.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static string RemoverMascara(this string valor)
        {
            // Removes the dot, hyphen, comma, slash, underscore and backslash, then trims the
            // ends. For example, "123.456/78-9" becomes "123456789". Null or empty input is
            // returned unchanged.
            if (!string.IsNullOrEmpty(valor))
                return valor.Replace(".", "").Replace("-", "").Replace(",", "").Replace("/", "").Replace("_", "").Replace("\\", "").Trim();
            return valor;
        }

        /// <summary>
        /// Método que formata o campo numero do documento. Para que possa ser pesquisado apenas pelo número, 
        /// sem o tipo, o dígito verificador e o id do agrupador.
        /// </summary>
        /// <param name="strMalote"></param>
        /// <returns></returns>
        public static string DesformataNumeroMalote(this string strMalote)
        {
            string ret = strMalote;

            // A leading "01" or "02" is treated as the type and dropped, then every hyphen is
            // removed. For example, "0212345-6" becomes "123456".
            if (strMalote.StartsWith("01") || strMalote.StartsWith("02"))
            {
                ret = strMalote.Remove(0, 2);
            }

            if (ret.Contains("-"))
            {
                ret = ret.Replace("-", "");
            }

            // If stripping leaves nothing, as with input "01", the original text is returned
            // instead of an empty string.
            if (string.IsNullOrEmpty(ret))
            {
                return strMalote;
            }
            else
                return ret;
        }
        /// <summary>
        /// Método para capturar o numero do agrupador limpando os erros de digitação.
        /// </summary>
        /// <param name="nuAgrupador"></param>
        /// <returns></returns>
        public static string CapturarNumAgrupador(this string nuAgrupador)
        {
            // The letter O is turned into zero before the codes are removed, so a mistyped
            // "PCOO12" becomes "PC0012" and then "0012".
            string numAgrupador = nuAgrupador.ToUpper().Replace("O", "0");

            //Envelope caixa
            numAgrupador = numAgrupador.Replace("PC", "")
                                        .Replace("DC", "")
                                        .Replace("CA", "")
                                        .Replace("MF", "")
                                        .Replace("CX", "")
            //Envelope adesivado
                                        .Replace("CD", "")
            //Malote caixa
                                        .Replace("LC", "")
                                        .Replace("PL", "")
                                        .Replace("MD", "")
            //Malote grande
                                        .Replace("ST", "")
                                        .Replace("PT", "")
                                        .Replace("PA", "")
                                        .Replace("AR", "")
                                        .Replace("GV", "")
                                        .Replace("FL", "");

            // After the codes are removed, everything from the first hyphen onward is cut. For
            // example, "pc0001234-5" becomes "0001234".
            int posicao = numAgrupador.IndexOf('-');
            if (numAgrupador.Contains("-"))
            {
                numAgrupador = numAgrupador.Remove(posicao, numAgrupador.Length - posicao);
            }

            return numAgrupador;
        }

        /// <summary>
        /// Método para capturar o tipo de envelope preenchido no campo numero do agrupador, pela cor do envelope.
        /// </summary>
        /// <param name="corEnvelopeTxt"></param>
        /// <returns></returns>
        public static byte CapturarEnumCorEnvelope(this string corEnvelopeTxt)
        {
            // The comparison is exact and case-sensitive; any text that is not listed returns 0.
            switch (corEnvelopeTxt)
            {
                case "80095": return (byte)GrupoTipeEnum.BrancaPadraoPequeno;
                case "80096": return (byte)GrupoTipeEnum.BrancaPadraoMedio;
                case "80097": return (byte)GrupoTipeEnum.BrancaPadraoGrande;
                case "80098": return (byte)GrupoTipeEnum.BrancaPadraoA3;
                case "80099": return (byte)GrupoTipeEnum.AmareloPadraoRetorno;
                case "80100": return (byte)GrupoTipeEnum.AzulPadraoExpedicao;
                case "80101": return (byte)GrupoTipeEnum.BrancoFitaAdesivaAprovado;
                case "80102": return (byte)GrupoTipeEnum.BrancoFitaAdesivaPrioritario;
                case "80103": return (byte)GrupoTipeEnum.BrancoFitaAdesivaDocumentosPagos;
                case "80104": return (byte)GrupoTipeEnum.AmareloFitaAdesivaRetorno;
                case "80105": return (byte)GrupoTipeEnum.BrancoFitaAdesivaDocumentoAnalise;
                case "80106": return (byte)GrupoTipeEnum.MarromInterno;
                case "80107": return (byte)GrupoTipeEnum.MarromExclusivo;
                case "80108": return (byte)GrupoTipeEnum.MarromFitaAdesivaExpedicao;
                case "80109": return (byte)GrupoTipeEnum.MarromFitaAdesivaInterno;
                case "80110": return (byte)GrupoTipeEnum.MarromFitaAdesivaExclesivo;
                case "80111": return (byte)GrupoTipeEnum.MarromFitaAdesivaSistematico;
                case "80115": return (byte)GrupoTipeEnum.MarromFitaAdesivaCnab;
                case "80120": return (byte)GrupoTipeEnum.AmareloFitaAdesivaExpedicao;
                case "80112": return (byte)GrupoTipeEnum.EnvelopeFitaAdesivaPadrao;
                case "80158": return (byte)GrupoTipeEnum.BrancoFitaAdesivaPadraoAgffe;
                case "80159": return (byte)GrupoTipeEnum.AmareloFitaAdesivaPadraoAgffe;
                default: return 0;
            }
        }
        /// <summary>
        /// Formatação da exibição da numeração do agrupador
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="tipoGrupo"></param>
        /// <returns></returns>
        public static String FormatarNumeroAgrupador(this long numero, byte tipoGrupo)
        {
            string numeroAgrupador = string.Empty;

            // Zero and negative numbers give an empty string. Otherwise the label is the group's
            // DS_LETRA_ETIQ, the number padded with zeros to nine digits, a hyphen and the check
            // digit. For example, 1234 with letters "PC" gives "PC000001234-d", where d is the
            // digit from CapturarDigito.
            if (numero > 0)
            {
                int digitoVerificador = POCO.PocoUtil.CapturarDigito((Int32)numero);
                numeroAgrupador = string.Format("{0}{1}-{2}", TipoGrupoCache.BuscarGrupoPeloID(tipoGrupo).DS_LETRA_ETIQ, numero.ToString().PadLeft(9, '0'), digitoVerificador);
            }
            return numeroAgrupador;
        }



        /// <summary>
        /// Método para converter de Hexadeximal para string
        /// </summary>
        /// <param name="HexValue"></param>
        /// <returns></returns>
        public static string ConvertHexToString(this string HexValue)
        {
            string StrValue = "";

            // Reads two hexadecimal digits at a time as one character code. For example, "4142"
            // gives 'A' then 'B', so the result is "AB".
            while (HexValue.Length > 0)
            {
                StrValue += System.Convert.ToChar(System.Convert.ToUInt32(HexValue.Substring(0, 2), 16)).ToString();

                HexValue = HexValue.Substring(2, HexValue.Length - 2);
            }

            return StrValue;
        }
    }
}
