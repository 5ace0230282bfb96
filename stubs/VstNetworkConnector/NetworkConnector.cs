/*
 * Stands in for the network connector library that opens an authenticated session to a server for
 * one service and hands over its socket. No server is reachable here, so Start always refuses and
 * there is never a socket.
 */
using System.Net.Sockets;

namespace VstNetworkConnector
{
    public enum ENetworkService
    {
        VST_AUDIO_TALKBACK_SERVER_TO_CLIENT
    }

    public class NetworkConnector
    {
        public bool Start(ENetworkService eService, string sAddress, int nPort, string sUsername, string sPassword)
        {
            return false;
        }

        public Socket GetSocket()
        {
            return null;
        }

        public void Stop()
        {
        }
    }
}
