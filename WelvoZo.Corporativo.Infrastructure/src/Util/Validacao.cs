/*
 * Checks whether any active TCP connection on this machine uses local port 808.
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    using System.Net.NetworkInformation;

    public class Validacao
    {
        /// <summary>
        /// Returns true only when no active connection has local port 808; the first match stops
        /// the scan and returns false. GetActiveTcpConnections leaves out listening-only sockets,
        /// so a port that only listens counts as free.
        /// </summary>
        public static bool HasTcpConnection()
        {
            int port = 808;
            bool isPortAvailable = true;

            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] ipConnections = ipGlobalProperties.GetActiveTcpConnections();

            foreach (TcpConnectionInformation ipConnection in ipConnections)
            {
                if (ipConnection.LocalEndPoint.Port == port)
                {
                    isPortAvailable = false;
                    break;
                }
            }
            return isPortAvailable;    
        }

    }
}
