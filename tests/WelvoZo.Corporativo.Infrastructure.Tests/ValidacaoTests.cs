/*
 * Tests the CNPJ and email checks on the text a masked box leaves, and Validacao.HasTcpConnection,
 * which is expected to turn false while a loopback connection on port 808 is open.
 */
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
        public void ValidationUtils_TakesTheTextOfMaskedBoxes()
        {
            Assert.True(ValidationUtils.ValidaCNPJ("11.222.333/0001-81"));
            // The mask's underscore in the last digit's place must make an incomplete number fail
            // rather than be read as a shorter one.
            Assert.False(ValidationUtils.ValidaCNPJ("11.222.333/0001-8_"));
            Assert.True(ValidationUtils.ValidaEmail("malote@atendimento.example"));
            // Without an @ the address fails.
            Assert.False(ValidationUtils.ValidaEmail("malote.atendimento.example"));
        }

        [Fact]
        public void HasTcpConnection_IsFalseWhileAConnectionUsesPort808()
        {
            // Checked first, so a connection already open on 808 fails the test here rather than
            // at the later assert.
            Assert.True(Validacao.HasTcpConnection());

            // Listening on 808 needs that port to be free on the machine running the tests.
            var listener = new TcpListener(IPAddress.Loopback, 808);
            listener.Start();
            var client = new TcpClient();
            TcpClient aceito = null;
            try
            {
                client.Connect(IPAddress.Loopback, 808);
                // Accepting makes the connection established on both ends before the check runs.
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
