using System.Net;
using System.Net.Sockets;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Validators;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    public class ValidacaoTests
    {
        [Fact]
        public void DigitoVerificador_ChecksTheDigitItPrintsOnLabels()
        {
            int digito = DigitoVerificador.CapturarDigito(123);

            Assert.Equal(6, digito);
            Assert.True(DigitoVerificador.VerificarDigito("123" + digito));
            Assert.False(DigitoVerificador.VerificarDigito("123" + (digito + 1) % 10));
            Assert.False(DigitoVerificador.VerificarDigito("PC123"));
        }

        [Fact]
        public void DigitoVerificador_ValidatesCnpjAndCpf()
        {
            Assert.True(DigitoVerificador.ValidaCnpj("11222333000181"));
            Assert.False(DigitoVerificador.ValidaCnpj("11222333000182"));
            Assert.True(DigitoVerificador.ValidarCpf("52998224725"));
            Assert.False(DigitoVerificador.ValidarCpf("52998224726"));
            Assert.False(DigitoVerificador.ValidarCpf("11111111111"));
        }

        [Fact]
        public void Limpar_StripsTheMaskAsFunctionAndAsExtension()
        {
            Assert.Equal("12345678909", LimparCampos.Limpar("123.456.789-09"));
            Assert.Equal("01310100", "01310-100".Limpar());
            Assert.Equal(string.Empty, LimparCampos.Limpar(null));
        }

        [Fact]
        public void ValidationUtils_TakesTheTextOfMaskedBoxes()
        {
            Assert.True(ValidationUtils.ValidaCNPJ("11.222.333/0001-81"));
            Assert.False(ValidationUtils.ValidaCNPJ("11.222.333/0001-8_"));
            Assert.True(ValidationUtils.ValidaEmail("malote@atendimento.example"));
            Assert.False(ValidationUtils.ValidaEmail("malote.atendimento.example"));
        }

        [Fact]
        public void HasTcpConnection_IsFalseWhileAConnectionUsesPort808()
        {
            Assert.True(Validacao.HasTcpConnection());

            var listener = new TcpListener(IPAddress.Loopback, 808);
            listener.Start();
            var client = new TcpClient();
            TcpClient aceito = null;
            try
            {
                client.Connect(IPAddress.Loopback, 808);
                aceito = listener.AcceptTcpClient();
                Assert.False(Validacao.HasTcpConnection());
            }
            finally
            {
                // The client closes first, so the wait after closing (TIME_WAIT) falls on its own
                // port rather than on 808.
                client.Close();
                if (aceito != null)
                    aceito.Close();
                listener.Stop();
            }
        }
    }
}
