using System.Collections.Concurrent;

namespace WelvoZo.Corporativo.Module.Malotes
{
    /// <summary>
    /// Registro das telas abertas pelo Guid que cada uma envia nos seus eventos, com o tipo da
    /// tela, para que as respostas sejam atribuídas à instância certa.
    /// </summary>
    public static class GuidControl
    {
        public enum enumTelas : byte
        {
            Par = 1
        }

        private static readonly ConcurrentDictionary<string, byte> Telas = new ConcurrentDictionary<string, byte>();

        public static void AddGuid(string guid, byte tela)
        {
            Telas[guid] = tela;
        }
    }
}
