/*
 * Stands in for the talkback client library that sends a recording device's sound to a server
 * over a connected socket. There is no sound card here: its one recording device is a stand-in
 * microphone that gives silence. Once started, a thread of its own sends the device's samples
 * (16-bit mono at 8 kHz, 20 ms a block) over the socket until Stop or until the server closes the
 * connection; the level is measured on the samples sent.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace VstTalkbackClient
{
    public class TalkbackClient
    {
        private const string STANDIN_MICROPHONE = "Stand-in Microphone";
        private const int BLOCK_SAMPLES = 160;
        private const int BLOCK_MILLISECONDS = 20;

        private string m_sDeviceName = "";
        private Socket m_oSocket;
        private Thread m_oThread;
        private volatile bool m_bStop;
        private volatile bool m_bConnected;
        private volatile float m_fLevel;

        public static List<string> GetRecordingNames()
        {
            return new List<string> { STANDIN_MICROPHONE };
        }

        public void SetRecordingDevice(string sDeviceName)
        {
            m_sDeviceName = sDeviceName ?? "";
        }

        public bool StartFromSocket(ref Socket oSocket)
        {
            Stop();
            // An empty name is the default device; there is only the one.
            if (oSocket == null || !oSocket.Connected || (m_sDeviceName.Length > 0 && m_sDeviceName != STANDIN_MICROPHONE))
            {
                return false;
            }
            m_oSocket = oSocket;
            m_bStop = false;
            m_bConnected = true;
            m_oThread = new Thread(SendLoop);
            m_oThread.IsBackground = true;
            m_oThread.Start();
            return true;
        }

        private void SendLoop()
        {
            // The stand-in microphone gives silence.
            short[] nSamples = new short[BLOCK_SAMPLES];
            byte[] oBlock = new byte[BLOCK_SAMPLES * 2];
            try
            {
                while (!m_bStop)
                {
                    // A readable socket with nothing to read is one the server has closed.
                    if (m_oSocket.Poll(0, SelectMode.SelectRead) && m_oSocket.Available == 0)
                    {
                        break;
                    }
                    long nSum = 0;
                    for (int i = 0; i < BLOCK_SAMPLES; i++)
                    {
                        nSum += Math.Abs((int)nSamples[i]);
                        oBlock[2 * i] = (byte)nSamples[i];
                        oBlock[(2 * i) + 1] = (byte)(nSamples[i] >> 8);
                    }
                    m_oSocket.Send(oBlock);
                    m_fLevel = nSum / (float)BLOCK_SAMPLES / 65536f;
                    Thread.Sleep(BLOCK_MILLISECONDS);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            m_bConnected = false;
            m_fLevel = 0f;
        }

        public void Stop()
        {
            m_bStop = true;
            if (m_oThread != null)
            {
                m_oThread.Join();
                m_oThread = null;
            }
            if (m_oSocket != null)
            {
                try
                {
                    m_oSocket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                m_oSocket.Close();
                m_oSocket = null;
            }
            m_bConnected = false;
        }

        public bool IsConnected()
        {
            return m_bConnected;
        }

        /// <summary>
        /// Average input level, 0 to 0.5.
        /// </summary>
        public float GetAvgSampledLevel()
        {
            return m_fLevel;
        }
    }
}
