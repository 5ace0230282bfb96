/*
 * Stands in for the talkback client library that sends a recording device's sound to a server
 * over a connected socket. There is no microphone here: the recording device list is empty, the
 * client never starts and so never reports a connection or a level.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace VstTalkbackClient
{
    public class TalkbackClient
    {
        public static List<string> GetRecordingNames()
        {
            return new List<string>();
        }

        public void SetRecordingDevice(string sDeviceName)
        {
        }

        public bool StartFromSocket(ref Socket oSocket)
        {
            return false;
        }

        public void Stop()
        {
        }

        public bool IsConnected()
        {
            return false;
        }

        /// <summary>
        /// Average input level, 0 to 0.5.
        /// </summary>
        public float GetAvgSampledLevel()
        {
            return 0f;
        }
    }
}
