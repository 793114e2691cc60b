using System;
using System.IO;
using System.Linq;
using WelvoZo.Core.Security.TOB;
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    [Collection("Seguranca")]
    public class AutorizacaoTests
    {
        public AutorizacaoTests(Ambiente ambiente)
        {
        }

        [Fact]
        public void PapeisSaoAchadosEmQualquerOrdem()
        {
            bool existe;
            // The server hands the profiles in the order 20, 11, 5.
            CLIdentity identity = (CLIdentity)new Principal("usuario.teste", "senha123", out existe).Identity;

            // Profile 99 is not held, so IsInAnyRole(99, 5) must succeed through 5 alone, while
            // (99, 98) fails because neither code is held.
            Assert.True(Autorizacao.IsInRole(identity, 5m));
            Assert.True(Autorizacao.IsInRole(identity, 20m));
            Assert.False(Autorizacao.IsInRole(identity, 99m));
            Assert.True(Autorizacao.IsInAnyRole(identity, 99m, 5m));
            Assert.False(Autorizacao.IsInAnyRole(identity, 99m, 98m));
        }

        [Fact]
        public void SistemaRecursosEMenusFicamEmCache()
        {
            var sistema = Autorizacao.SistemaAtual;

            Assert.Equal(62m, sistema.CodigoSistema);
            Assert.Equal("WelvoZo Corporativo", sistema.NomeSistema);
            Assert.Equal(Enums.TipoAplicacao.WINFORM, sistema.TipoAplicao);
            // Single also asserts that the system has exactly one parent resource, the form, and
            // that profile 11 is its only role.
            Recurso form = sistema.RecursoSistemaBLL.ListRecursoPai.Single();
            Assert.Equal("WelvoZo.Core.Security.Form.SecurityForm", form.UrlRecurso);
            Assert.Equal(new[] { 11m }, form.RolesList);
            // Only the two top-level menus are listed, in this order; their child menus hang off
            // TB_MENU1.
            Assert.Equal(new[] { "Cadastros", "Administração" }, sistema.Menus.Select(m => m.DS_NOME));
            Assert.Equal("/Default.aspx", sistema.Menus[0].TB_MENU1.Single(m => m.CO_SEQ_MENU == 2).TB_RECURSO.DS_URL);
        }

        [Fact]
        public void AplicacaoWcfCarregaOSistemaSemRecursos()
        {
            // The test's settings with CLAuthentication.TipoAplicacao = WCF, in a domain of their own.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wcf.config");
            // The copy is the running test's own config file with one key inserted at the start of
            // appSettings. Static fields belong to each AppDomain, so Autorizacao starts with no
            // cache in the new domain and loads the system under the WCF setting.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("<appSettings>",
                "<appSettings>\n    <add key=\"CLAuthentication.TipoAplicacao\" value=\"WCF\" />"));
            AppDomain dominio = AppDomain.CreateDomain("wcf", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack needs a static method with no captured state, so the result comes
                // back as a string stored with SetData.
                dominio.DoCallBack(CarregarSistema);
                // The expected text is the application type, system 62 and a count of 0 parent
                // resources, which means no resources are loaded for WCF.
                Assert.Equal("WCF 62 0", dominio.GetData("sistema"));
            }
            finally
            {
                // This runs in finally, so a failed assertion still unloads the domain.
                AppDomain.Unload(dominio);
            }
        }

        private static void CarregarSistema()
        {
            var sistema = Autorizacao.SistemaAtual;
            AppDomain.CurrentDomain.SetData("sistema", sistema.TipoAplicao + " " + sistema.CodigoSistema + " " + sistema.RecursoSistemaBLL.ListRecursoPai.Count);
        }
    }
}
