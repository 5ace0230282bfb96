/*
 * Stand-in for the recorder server's talkback service. While a program that hosts the stand-in
 * recorder runs, it listens on the recorder's port on this machine's loopback; the first program
 * to start serves, a later one finds the port taken and does not listen. A client asks for the
 * service with its user name and password (see stubs/VstNetworkConnector); a user of the
 * recorder with the right password is accepted, anyone else refused. The sound it is sent is read
 * (there is no speaker here) until the client closes the connection or the program ends.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal static class CStandInTalkbackService
{
    private const string SERVICE_NAME = "VST_AUDIO_TALKBACK_SERVER_TO_CLIENT";

    private static TcpListener m_oListener;
    private static bool m_bTried;
    private static int m_nSessions;
    private static int m_nRefused;
    private static long m_nBytesHeard;

    /// <summary>
    /// Talkback sessions open now.
    /// </summary>
    public static int Sessions
    {
        get { return m_nSessions; }
    }

    /// <summary>
    /// Requests refused so far.
    /// </summary>
    public static int Refused
    {
        get { return m_nRefused; }
    }

    /// <summary>
    /// Bytes of sound read from all sessions so far.
    /// </summary>
    public static long BytesHeard
    {
        get { return Interlocked.Read(ref m_nBytesHeard); }
    }

    /// <summary>
    /// Starts listening on the recorder's port, once per program.
    /// </summary>
    public static void Listen(CStandInRecorder oRecorder)
    {
        if (m_bTried || !oRecorder.Answers(IPAddress.Loopback.ToString(), oRecorder.m_nPort))
        {
            return;
        }
        m_bTried = true;
        try
        {
            m_oListener = new TcpListener(IPAddress.Loopback, oRecorder.m_nPort);
            m_oListener.Start();
        }
        catch (SocketException)
        {
            // Another program serves the port.
            m_oListener = null;
            return;
        }
        Thread oThread = new Thread(AcceptLoop);
        oThread.IsBackground = true;
        oThread.Start();
    }

    private static void AcceptLoop()
    {
        while (true)
        {
            TcpClient oClient = m_oListener.AcceptTcpClient();
            Thread oThread = new Thread(() => Serve(oClient));
            oThread.IsBackground = true;
            oThread.Start();
        }
    }

    private static void Serve(TcpClient oClient)
    {
        bool bAccepted = false;
        try
        {
            NetworkStream oStream = oClient.GetStream();
            oClient.ReceiveTimeout = 3000;
            BinaryReader oReader = new BinaryReader(oStream, Encoding.UTF8);
            string sService = oReader.ReadString();
            string sUser = oReader.ReadString();
            string sPassword = oReader.ReadString();
            bAccepted = sService == SERVICE_NAME && CStandInRecorder.Instance().Authenticate(sUser, sPassword) != null;
            if (bAccepted)
            {
                Interlocked.Increment(ref m_nSessions);
            }
            else
            {
                Interlocked.Increment(ref m_nRefused);
            }
            oStream.WriteByte((byte)(bAccepted ? 1 : 0));
            if (bAccepted)
            {
                oClient.ReceiveTimeout = 0;
                byte[] oBuffer = new byte[4096];
                int nRead;
                while ((nRead = oStream.Read(oBuffer, 0, oBuffer.Length)) > 0)
                {
                    Interlocked.Add(ref m_nBytesHeard, nRead);
                }
            }
        }
        catch (IOException)
        {
        }
        catch (SocketException)
        {
        }
        finally
        {
            if (bAccepted)
            {
                Interlocked.Decrement(ref m_nSessions);
            }
            oClient.Close();
        }
    }
}
