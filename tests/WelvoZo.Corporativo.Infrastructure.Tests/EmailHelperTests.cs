/*
 * Checks the HTML that EmailHelper builds for two emails: a pickup request sent to a carrier, and
 * a notice of items that did not match when an envelope was accepted. The assertions look for
 * fragments of markup, so they pin the exact text, entities and tags around each value rather than
 * the whole page.
 */
using WelvoZo.Corporativo.Infrastructure.Util;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    public class EmailHelperTests
    {
        [Fact]
        public void PickupRequest_FillsEachLineWithItsValue()
        {
            // The six arguments are, in order: addressee, company, pickup address, envelope
            // numbers, requester and phone. Each reappears on its own labelled line.
            string html = EmailHelper.MontarMensagemEmailCorretoraJad("Transportadora", "Filial Sul", "Rua A, 1", "MA123, MA124", "Ana", "(11) 1234-5678");

            Assert.Contains("À Transportadora,", html);
            Assert.Contains("Empresa: Filial Sul</td>", html);
            Assert.Contains("Endereço de coleta: Rua A, 1</td>", html);
            Assert.Contains("Número do(s) malote(s): MA123, MA124", html);
            Assert.Contains("Solicitante: Ana</td>", html);
            Assert.Contains("Telefone: (11) 1234-5678</td>", html);
        }

        [Fact]
        public void Divergence_ListsDocumentsThenGroupsAndLeavesOutMissingLists()
        {
            // Only documents and packages are given, so the Itens heading must be left out while
            // the other two sections appear.
            var divergencia = new MaloteItensDivergencia
            {
                UnidadeOrigem = "Agência Centro",
                NumeroMalote = "EN000000321-5",
                ListaDeDocumentos = new[] { "NF 1", "NF 2" },
                ListaDePacotes = new[] { new Pacotes { Tipo = "Pacote", NumeroPacote = "PC000000123-6", Documentos = new[] { "DC000000045-1" } } }
            };

            string html = EmailHelper.MontarCorpoEmailDivergiaAceite(divergencia);

            // The greeting writes À and the space as HTML entities, while the unit's own name
            // keeps its accent as given.
            Assert.Contains("&Agrave;&nbsp;Agência Centro", html);
            Assert.Contains("Envelope N.° EN000000321-5", html);
            Assert.Contains("<li style=\"color:#023e56;\">NF 2</li>", html);
            Assert.DoesNotContain("Itens</strong>", html);
            Assert.True(html.IndexOf("Documentos</strong>") < html.IndexOf("Grupos</strong>"));
            Assert.Contains("PC000000123-6</span>", html);
            Assert.Contains("<li style=\"color:#023e56;\">DC000000045-1</li>", html);
            // A different builder from the one above; for null input it returns an empty string
            // rather than throwing.
            Assert.Equal(string.Empty, EmailHelper.MontarMensagemDivergenciaAceite(null));
        }
    }
}
