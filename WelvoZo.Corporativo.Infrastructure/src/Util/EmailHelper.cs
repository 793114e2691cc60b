/*
 * Builds HTML e-mail bodies by filling fixed string.Format templates. One template asks for
 * pouches to be collected at a partner's address. The other tells a unit which registered contents
 * were missing from an envelope it sent. That second template takes its list section from
 * MontarMensagemDivergenciaAceite, which turns a MaloteItensDivergencia into nested HTML lists of
 * documents, items and groups. Values are placed into the markup exactly as passed, and null
 * values become empty text.
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    using System.Collections.Generic;
    using System.Text;

    public static class EmailHelper
    {
        /// <summary>
        /// Numeric character reference U+0336 (combining long stroke overlay) followed by a
        /// non-breaking space; MontarMensagemDivergenciaAceite writes the same text inline before
        /// each section heading.
        /// </summary>
        public const string TRAVESSAO = "&#x0336;&nbsp; ";


        /// <summary>
        /// Composite format with six slots: {0} addressee, {1} partner company, {2} pickup address,
        /// {3} pouch number(s), {4} requester and {5} phone. string.Format parses this text, so any
        /// literal brace added to the markup must be doubled as "{{" or "}}". A placeholder above
        /// {5} would also throw FormatException, because only six arguments are passed.
        /// </summary>
        private static string _modeloEmailCorretoraJad =
            "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" +
            "<html xmlns=\"http://www.w3.org/1999/xhtml\">" +
            "<head>" +
            "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />" +
            "<title>Coleta de malotes</title>" +
            "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\"/>" +
            "</head>" +
            "<body style=\"margin: 0; padding: 0;\">" +
            "<table align=\"center\" cellpadding=\"0\" cellspacing=\"0\" width=\"600\" style=\"border-collapse: collapse;\">" +
                "<tr>" +
                    "<td>" +
            "<span>À {0},<br/>" +
                    "<br/>" +
                    "<br/>" +
            "Solicitamos que seja providenciada a coleta de malotes destinados a Central de Documentos (Rua Exemplo, 100 - Cidade Exemplo) no endereço abaixo informado:" +
            "<br/>" +
            "<table>" +
            "<tr>" +
            "<td style=\"padding-left:35px;\">&bull; Empresa: {1}</td>" +
            "</tr>" +
            "</table>" +
            "<table>" +
            "<tr>" +
            "<td style=\"padding-left:35px;\">&bull; Endereço de coleta: {2}</td>" +
            "</tr>" +
            "</table>" +
            "<table>" +
            "<tr>" +
            "<td style=\"padding-left:35px;\">&bull; Número do(s) malote(s): {3}" +
            "</td>" +
            "</tr>" +
            "</table>" +
            "<table>" +
            "<tr>" +
            "<td style=\"padding-left:35px;\">&bull; Solicitante: {4}</td>" +
            "</tr>" +
            "</table>" +
            "<table>" +
            "<tr>" +
            "<td style=\"padding-left:35px;\">&bull; Telefone: {5}</td>" +
            "</tr>" +
            "</table>" +
            "<br/>" +
            "<br/>" +
            "Em caso de dúvidas, favor, entrar em contato com os canais abaixo:<br/>" +
            "<br/>" +
            "E-mail: malote@atendimento.example<br/>" +
            "Telefones: (00) 0000-0001 ou (00) 0000-0002</span></td>" +
                "</tr>" +
            "</table>" +
            "</body>" +
            "</html>";

        /// <summary>
        /// Fills the pickup template in parameter order and returns a complete HTML document. A
        /// null argument appears as empty text. For example, nomeParceira "Filial Sul" lands in the
        /// "Empresa" line.
        /// </summary>
        public static string MontarMensagemEmailCorretoraJad(string nomeJad, string nomeParceira, string endereçoParceira,
                                                            string numeroMalote, string nomeUsuarioSolicitante, string nuTelefoneParceira)
                                                       
        {
            return string.Format(_modeloEmailCorretoraJad, nomeJad, nomeParceira, endereçoParceira,
                                                           numeroMalote, nomeUsuarioSolicitante, nuTelefoneParceira);
        }

        /// <summary>
        /// Fills the missing-contents template with the origin unit in {0}, the envelope number in
        /// {1} and the list HTML from MontarMensagemDivergenciaAceite in {2}.
        /// </summary>
        public static string MontarCorpoEmailDivergiaAceite(MaloteItensDivergencia itensDivergencia)
        {
            // The same brace rule applies here: the inline CSS uses no braces, and adding a style
            // block with { } would need them doubled to avoid FormatException.
            string modeloCorpoEmail = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n"
+ "<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n" +
            "<head>\r\n" +
            "    <meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />\r\n" +
            "    <title>Divergência no conteúdo de envelope</title>\r\n" +
            "    <div class=\"wrapper\" style=\"background-color: #fff; padding: 40px 0;\">\r\n" +
            "        <table align=\"center\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"700\">\r\n" +
            "            <tbody>\r\n" +
            "                <tr>\r\n" +
            "                    <td>\r\n" +
            "                        <img src=\"https://imagens.example/ap/imagemdb/head.gif\" alt=\"Comunicado\" width=\"710\" height=\"156\" />\r\n" +
            "                    </td>\r\n" +
            "                </tr>\r\n" +
            "                <tr>\r\n" +
            "                    <td>\r\n" +
            "                        <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"comunicate\" style=\"background-color: #F8F8FF; -webkit-column-rule: #033956; -moz-column-rule: #033956; -o-column-rule: #033956; column-rule: #033956;\">\r\n" +
            "                            <tbody>\r\n" +
            "                                <tr><td width=\"5\">&nbsp;</td><td colspan=\"3\" width=\"550\"></td><td width=\"5\">&nbsp;</td></tr>\r\n" +
            "                                <tr>\r\n" +
            "                                    <td width=\"80\">&nbsp;</td>\r\n" +
            "                                    <td width=\"580\">\r\n" +
            "                                        <h2 class=\"title-comunicate\" style=\"color:#023e56; font-size: 18px;font-family: Arial;margin: 40px 0;\">\r\n" +
            "                                            <span style=\"color:#023e56\">\r\n" +
            "                                                &Agrave;&nbsp;{0}<p style=\"color:#023e56; text-align:justify; font-size: 14px;font-family: Arial;margin: 40px 0;\">Comunicamos o recebimento do <strong>Envelope N.° {1} </strong> dessa Unidade. Na conferência, identificamos a ausência do conteúdo listado abaixo que, de acordo com o cadastro no sistema, deveria(m) estar nesse Envelope.</p>\r\n" +
            "                                            </span>\r\n" +
            "                                        </h2>\r\n" +
            "                                    </td>\r\n" +
            "                                    <td width=\"80\"> &nbsp;</td>\r\n" +
            "                                </tr>\r\n" +
            "                            </tbody>\r\n" +
            "                        </table>  <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"comunicate\" width=\"100%\" ;=; style=\"background-color: #F8F8FF; -webkit-column-rule: #033956;\">\r\n" +
            "                            <tbody>\r\n" +
            "                                <tr><td width=\"45\">&nbsp;</td><td width=\"600\" colspan=\"3\"><ul style=\"list-style-type:none\"> {2} </ul></td><td width=\"5\">&nbsp;</td></tr>\r\n" +
            "                                <tr>\r\n" +
            "                                    <td width=\"5\">&nbsp;</td>\r\n" +
            "                                    <td colspan=\"3\" width=\"800\"></td>\r\n" +
            "                                    <td width=\"5\">&nbsp;</td>\r\n" +
            "                                </tr>\r\n" +
            "                                <tr><td width=\"10\">&nbsp;</td><td colspan=\"3\" width=\"800\">&nbsp;</td><td width=\"5\">&nbsp;</td></tr>\r\n" +
            "                                <tr><td width=\"10\">&nbsp;</td><td colspan=\"3\" width=\"800\">&nbsp;</td></tr>\r\n" +
            "                                <tr>\r\n" +
            "                                    <td width=\"5\">&nbsp;</td>\r\n" +
            "                                    <td colspan=\"3\" width=\"800\" align=\"center\" style=\"padding: 40px 0;\">\r\n" +
            "                                        <b style=\"color:#0066FF;\">\r\n" +
            "                                            *Dúvidas poderão ser esclarecidas através dos canais:\r\n" +
            "                                        </b></br><b style=\"color:#696969;\">e-mail:</b> <u style=\"color:#0066FF;\">malote@atendimento.example</u></br> <b style=\"color:#696969;\">Telefones: (00) 0000-0001 ou (00) 0000-0002</b>\r\n" +
            "                                    </td>\r\n" +
            "                                    <td width=\"5\">&nbsp;</td>\r\n" +
            "                                </tr>\r\n" +
            "                                <tr><td width=\"10\">&nbsp;</td><td colspan=\"3\" width=\"600\">&nbsp;</td><td width=\"5\">&nbsp;</td></tr>\r\n" +
            "                            </tbody>\r\n" +
            "                        </table>\r\n" +
            "                    </td>\r\n" +
            "                </tr>\r\n" +
            "                <tr>\r\n" +
            "                    <td>\r\n" +
            "                        <table border=\"0\" cellpadding=\"10\" cellspacing=\"10\" class=\"footer\" width=\"100%\" style=\"background-color: #F8F8FF\">\r\n" +
            "                            <tbody>\r\n" +
            "                                <tr>\r\n" +
            "                                    <td>\r\n" +
            "                                        <table class=\"column\" style=\"font-family: Arial;font-size: 22px; color:#0066FF;\" width=\"100%\">\r\n" +
            "                                            <tr>\r\n" +
            "                                                <td style=\"text-align:center;\" width=\"100%\"><p style=\"font-family: Arial;font-size: 18px; line-height: 12px;\"><b>Grato pela aten&ccedil&atildeo</b></p></td>\r\n" +
            "                                                <td style=\"text-align:center;\" width=\"100%\"> <img src=\"https://imagens.example/ap/imagemdb/foot.gif\" width=\"187\" height=\"105\" /></td>\r\n" +
            "                                            </tr>\r\n" +
            "                                        </table>\r\n" +
            "                                    </td>\r\n" +
            "                                </tr>\r\n" +
            "                            </tbody>\r\n" +
            "                        </table>\r\n" +
            "                    </td>\r\n" +
            "                </tr>\r\n" +
            "            </tbody>\r\n" +
            "        </table>\r\n" +
            "    </div>\r\n" +
            "</head>\r\n" +
            "</html>";


            // A null argument or a null property becomes an empty string, so Format always gets
            // three values; the list builder handles a null argument by itself.
            string unidadeOrigem = itensDivergencia == null || itensDivergencia.UnidadeOrigem == null ? string.Empty : itensDivergencia.UnidadeOrigem;
            string numeroDoMalote = itensDivergencia == null || itensDivergencia.NumeroMalote == null ? string.Empty : itensDivergencia.NumeroMalote;

            return string.Format(modeloCorpoEmail, unidadeOrigem, numeroDoMalote, MontarMensagemDivergenciaAceite(itensDivergencia));
        }

        /// <summary>
        /// Returns HTML for up to three sections in a fixed order: documents, items, then groups. A
        /// section appears only when its list is non-null; an empty but non-null list still gets
        /// its heading and an empty list. A null argument returns an empty string. Example: two
        /// documents, "NF 1" and "NF 2", with the other lists null, give the Documentos heading, a
        /// &lt;ul&gt; with two &lt;li&gt; entries and a &lt;br/&gt;.
        /// </summary>
        public static string MontarMensagemDivergenciaAceite(MaloteItensDivergencia itensDivergencia)
        {
        
            var stringBuilder = new StringBuilder();


            if (itensDivergencia != null && itensDivergencia.ListaDeDocumentos != null)
            {
                stringBuilder.AppendLine("<span style=\"color:#e37d1d;\"><strong>&#x0336;&nbsp; Documentos</strong>:</span>");
                stringBuilder.AppendLine("<ul>");

                foreach (var documento in itensDivergencia.ListaDeDocumentos)
                {
                    // Entries are concatenated as given, so a null entry yields an empty <li>.
                    stringBuilder.AppendLine("<li style=\"color:#023e56;\">" + documento + "</li>");
                }

                stringBuilder.AppendLine("</ul>");
                stringBuilder.AppendLine("<br/>");
            }


            if (itensDivergencia != null && itensDivergencia.ListaDeItens != null)
            {
                stringBuilder.AppendLine("<span style=\"color:#e37d1d;\"><strong>&#x0336;&nbsp; Itens</strong>:</span>");
                stringBuilder.AppendLine("<ul>");

                foreach (var itens in itensDivergencia.ListaDeItens)
                {
                    stringBuilder.AppendLine("<li style=\"color:#023e56;\">" + itens + "</li>");
                }

                stringBuilder.AppendLine("</ul>");
                stringBuilder.AppendLine("<br/>");
            }


            // For each package the section writes its type in grey, then its number, then a list
            // of its own documents.
            if (itensDivergencia != null && itensDivergencia.ListaDePacotes != null)
            {
                stringBuilder.AppendLine("<span style=\"color:#e37d1d;\"><strong>&#x0336;&nbsp; Grupos</strong>:</span>");
                stringBuilder.AppendLine("<br/>");

                foreach (var pacote in itensDivergencia.ListaDePacotes)
                {
                    stringBuilder.AppendLine("<span style=\"color:#808080;\">&nbsp;" + pacote.Tipo + "</span>");
                    stringBuilder.AppendLine("<br/>");
                    stringBuilder.AppendLine("<span style=\"color:#023e56;\">&nbsp;" + pacote.NumeroPacote + "</span>");
                    stringBuilder.AppendLine("<ul>");

                    // Documentos must be non-null for every package; a foreach over null throws
                    // NullReferenceException and no text is returned.
                    foreach (var documento in pacote.Documentos)
                    {
                        stringBuilder.AppendLine("<li style=\"color:#023e56;\">" + documento + "</li>");
                    }

                    stringBuilder.AppendLine("</ul>");
                }

                // A single break follows the whole groups section, not each package.
                stringBuilder.AppendLine("<br/>");
            }
            return stringBuilder.ToString();
        }
    }
    /// <summary>
    /// Input for the missing-contents e-mail. UnidadeOrigem and NumeroMalote fill the greeting and
    /// the envelope number, and each null list leaves its section out.
    /// </summary>
    public class MaloteItensDivergencia
    {
        public string UnidadeOrigem { get; set; }
        public string NumeroMalote { get; set; }
        public IEnumerable<Pacotes> ListaDePacotes { get; set; }
        public IEnumerable<string> ListaDeDocumentos { get; set; }
        public IEnumerable<string> ListaDeItens { get; set; }


    }

    /// <summary>
    /// One entry in the groups section: Tipo and NumeroPacote head the list of Documentos, which
    /// must not be null.
    /// </summary>
    public class Pacotes
    {
        public string NumeroPacote { get; set; }
        public string Tipo { get; set; }
        public IEnumerable<string> Documentos { get; set; }
    }
}
