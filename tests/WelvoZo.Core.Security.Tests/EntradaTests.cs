using System.Linq;
using WelvoZo.Core.Security.POCO;
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    [Collection("Seguranca")]
    public class EntradaTests
    {
        private readonly Ambiente _ambiente;

        public EntradaTests(Ambiente ambiente)
        {
            _ambiente = ambiente;
        }

        [Fact]
        public void SenhaCertaEntraERegistraOLogin()
        {
            bool existe;
            CLIdentity identity = (CLIdentity)new Principal("maria", "maria123", out existe).Identity;

            Assert.True(existe);
            Assert.Equal(2m, identity.CodUsuario);
            // Regras carries the user's profile codes as decimals, and Unidade carries the user's
            // unit as a short.
            Assert.Equal(new[] { 20m }, identity.Regras);
            Assert.Equal((short)20, identity.Unidade);
            // The entry must leave a "LOGIN" action for user 2, the kind of record that
            // ValidaSessaoUsuario later looks up.
            Assert.True(_ambiente.Registrou(2, "LOGIN"));
        }

        [Fact]
        public void SenhaErradaNaoEntra()
        {
            bool existe;
            Assert.Null(new Principal("maria", "errada", out existe).Identity);
            Assert.True(existe);
        }

        [Fact]
        public void UsuarioDesabilitadoNaoEntra()
        {
            bool existe;
            // A disabled user is refused, and reported as not existing, both with a password and
            // with login and unit.
            Assert.Null(new Principal("desabilitado", "desab123", out existe).Identity);
            Assert.False(existe);

            bool mesmaUnidade;
            Assert.Null(new Principal("desabilitado", (short)20, out existe, out mesmaUnidade).Identity);
            Assert.False(existe);
        }

        [Fact]
        public void UsuarioDesconhecidoNaoEntra()
        {
            bool existe;
            Assert.Null(new Principal("ninguem", "senha123", out existe).Identity);
            Assert.False(existe);
        }

        [Fact]
        public void EntradaSoPeloLoginContaParaARegraDos45Dias()
        {
            bool existe, passou;
            // The two calls are made in this order: after this login-only entry, the password
            // entry is expected to report passou as false.
            Assert.NotNull(new Principal("ausente", out existe).Identity);

            Assert.NotNull(new Principal("ausente", "maria123", out existe, out passou).Identity);
            Assert.False(passou);
        }

        [Fact]
        public void UsuarioDoDominioSemLoginHa45DiasTemASenhaReiniciada()
        {
            bool existe, passou;
            CLIdentity identity = (CLIdentity)new Principal("antigo", "antigo123", out existe, out passou).Identity;

            Assert.True(passou);
            Assert.Equal((int)TOB.Enums.SituacaoUsuario.TrocarSenha, identity.SituacaoUsuario);
            Assert.True(_ambiente.Registrou(4, "LEMBRAR_SENHA"));
        }

        [Fact]
        public void UsuarioForaDoDominioSemLoginHa45DiasNaoEntra()
        {
            bool existe, passou;
            Assert.Null(new Principal("externo", "externo123", out existe, out passou).Identity);
            Assert.True(existe);
            Assert.True(passou);
        }

        [Fact]
        public void EntradaPeloLoginEUnidade()
        {
            bool existe, mesmaUnidade;
            Assert.Equal(1m, ((CLIdentity)new Principal("usuario.teste", (short)10, out existe, out mesmaUnidade).Identity).CodUsuario);
            Assert.True(mesmaUnidade);

            // A unit other than the user's refuses entry but still reports the user as existing,
            // with mesmaUnidade false.
            Assert.Null(new Principal("usuario.teste", (short)30, out existe, out mesmaUnidade).Identity);
            Assert.True(existe);
            Assert.False(mesmaUnidade);
        }

        [Fact]
        public void EntradaPelaContaDoWindows()
        {
            Assert.Equal(1m, ((CLIdentity)new Principal("DOMINIO", "usuario.teste").Identity).CodUsuario);
            Assert.Null(new Principal("OUTRO", "usuario.teste").Identity);
        }

        [Fact]
        public void RecarregarLeDeNovoOsPerfis()
        {
            bool existe;
            Principal principal = new Principal("semperfil", out existe);
            Assert.Empty(((CLIdentity)principal.Identity).Regras);
            TB_USUARIO usuario = _ambiente.Servidor.Dados.Usuarios.Single(u => u.DS_LOGIN == "semperfil");
            // The profile is added straight to the server's data under the lock on Dados, because
            // Servicos reads that data inside lock(_dados).
            RL_TBPERFIL_TBUSUARIO perfil = new RL_TBPERFIL_TBUSUARIO { CO_PERFIL = 30 };
            lock (_ambiente.Servidor.Dados)
            {
                usuario.RL_TBPERFIL_TBUSUARIO.Add(perfil);
            }
            try
            {
                // Recarregar must fetch the profiles from the server again rather than keep the
                // empty list read when the Principal was built.
                principal.Recarregar();
                Assert.Equal(new[] { 30m }, ((CLIdentity)principal.Identity).Regras);
            }
            finally
            {
                // Removing the profile in finally keeps semperfil without profiles for the other
                // tests sharing the fixture. WebTests relies on this when it expects an empty menu
                // for that user.
                lock (_ambiente.Servidor.Dados)
                {
                    usuario.RL_TBPERFIL_TBUSUARIO.Remove(perfil);
                }
            }
        }
    }
}
