/*
 * Tests UsuarioWPF, whose checks read the signed-in user from Thread.CurrentPrincipal and, for the
 * company check, its static Unidade. Entrar signs in a CLIdentity with the given unit and profile
 * codes. Dispose restores the earlier principal and clears Unidade. xUnit disposes the class after
 * each test, so neither leaks into the next test.
 */
using System;
using System.Security.Principal;
using System.Threading;
using WelvoZo.Core.Security;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    /// <summary>
    /// App.config maps the profiles: Administrador = 1, Supervisor = 2 or 3; GEALC protocol unit 50;
    /// Solrevia company 4.
    /// </summary>
    public class UsuarioWPFTests : IDisposable
    {
        /// <summary>
        /// Captured when xUnit creates the class for a test, before the test replaces it.
        /// </summary>
        private readonly IPrincipal anterior = Thread.CurrentPrincipal;

        public void Dispose()
        {
            Thread.CurrentPrincipal = anterior;
            UsuarioWPF.Unidade = null;
        }

        private static void Entrar(short unidade, params decimal[] perfis)
        {
            // Only the unit and the profile codes vary between tests; every other identity
            // argument is fixed.
            var identity = new CLIdentity(10m, "Ana", "ana@exemplo.example", "ana", 1, DateTime.Now.AddHours(1), perfis, unidade, "M1");
            Thread.CurrentPrincipal = new Principal(identity);
        }

        [Fact]
        public void ProfileChecks_ReadTheProfilesOfTheSignedInUser()
        {
            // Unit 50 with profile 3. Code 3 is one of the Supervisor codes and not the
            // Administrador one, and 50 is the GEALC protocol unit, so the checks below come out
            // as shown.
            Entrar(50, 3m);

            Assert.Equal("ana", UsuarioWPF.GetUser().Login);
            Assert.Equal((short)50, UsuarioWPF.UnidadeUsuario);
            Assert.True(UsuarioWPF.IsSupervisor());
            Assert.False(UsuarioWPF.IsAdministrador());
            Assert.False(UsuarioWPF.IsOperadorFila());
            Assert.True(UsuarioWPF.IsGealcProtocolo);
        }

        [Fact]
        public void WithNoSignedInUser_NothingIsGranted()
        {
            // A GenericPrincipal with an empty name instead of the app's Principal. GetUser gives
            // null, the unit reads as 0, and every grant is false.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(""), new string[0]);

            Assert.Null(UsuarioWPF.GetUser());
            Assert.Equal((short)0, UsuarioWPF.UnidadeUsuario);
            Assert.False(UsuarioWPF.IsAdministrador());
            Assert.False(UsuarioWPF.IsGealcProtocolo);
        }

        [Fact]
        public void IsEmpresaSolrevia_FollowsTheCompanyOfTheUsersUnit()
        {
            // Profile 1 in unit 7. Before Unidade is set the check is false; afterwards it follows
            // CO_EMPRESA, with 4 giving true and 5 giving false.
            Entrar(7, 1m);

            Assert.False(UsuarioWPF.IsEmpresaSolrevia);
            UsuarioWPF.Unidade = new TB_UNIDADE { CO_SEQ_UNIDADE = 7, CO_EMPRESA = 4 };
            Assert.True(UsuarioWPF.IsEmpresaSolrevia);
            UsuarioWPF.Unidade = new TB_UNIDADE { CO_SEQ_UNIDADE = 7, CO_EMPRESA = 5 };
            Assert.False(UsuarioWPF.IsEmpresaSolrevia);
        }
    }
}
