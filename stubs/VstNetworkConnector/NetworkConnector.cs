/*
 * Stands in for the network connector library that opens an authenticated session to a server for
 * one service and hands over its socket. Start opens a TCP connection to the address and port
 * given and asks for the service with the user name and password (the service's name, the user
 * and the password as length-prefixed UTF-8 strings); the server answers one byte, 1 when it
 * accepts. A refusal, a closed port or no answer within the timeout make Start return false.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace VstNetworkConnector
{
    public enum ENetworkService
    {
        VST_AUDIO_TALKBACK_SERVER_TO_CLIENT
    }

    public class NetworkConnector
    {
        private const int TIMEOUT_MILLISECONDS = 3000;

        private Socket m_oSocket;

        public bool Start(ENetworkService eService, string sAddress, int nPort, string sUsername, string sPassword)
        {
            Stop();
            TcpClient oClient = new TcpClient();
            try
            {
                if (!oClient.ConnectAsync(sAddress, nPort).Wait(TIMEOUT_MILLISECONDS))
                {
                    oClient.Close();
                    return false;
                }
                Socket oSocket = oClient.Client;
                oSocket.ReceiveTimeout = TIMEOUT_MILLISECONDS;
                oSocket.SendTimeout = TIMEOUT_MILLISECONDS;
                NetworkStream oStream = new NetworkStream(oSocket, false);
                BinaryWriter oWriter = new BinaryWriter(oStream, Encoding.UTF8);
                oWriter.Write(eService.ToString());
                oWriter.Write(sUsername ?? "");
                oWriter.Write(sPassword ?? "");
                oWriter.Flush();
                if (oStream.ReadByte() != 1)
                {
                    oClient.Close();
                    return false;
                }
                oSocket.ReceiveTimeout = 0;
                oSocket.SendTimeout = 0;
                m_oSocket = oSocket;
                return true;
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is AggregateException || e is ArgumentException)
            {
                oClient.Close();
                return false;
            }
        }

        public Socket GetSocket()
        {
            return m_oSocket;
        }

        public void Stop()
        {
            if (m_oSocket != null)
            {
                m_oSocket.Close();
                m_oSocket = null;
            }
        }
    }
}
