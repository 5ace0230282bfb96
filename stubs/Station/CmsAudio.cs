/*
 * Stand-in for the station's audio players: the alert player (ClientCms's CAudioPlayerInstance)
 * and the player of the options' sound test (CWrapAudioFilePlayer). There is no sound device here:
 * playing a .wav file only marks it as playing for as long as the file lasts (from its header), or
 * until it is stopped when it loops. A missing file doesn't play.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

internal class CStandInAudioPlayer
{
    public string m_sFile = "";
    public bool m_bLoop;
    public bool m_bPlaying;
    private DateTime m_oEnd;

    public bool Play(string sFile, bool bLoop)
    {
        Stop();
        if (!File.Exists(sFile))
        {
            return false;
        }
        m_sFile = sFile;
        m_bLoop = bLoop;
        m_bPlaying = true;
        m_oEnd = DateTime.UtcNow + Duration(sFile);
        return true;
    }

    public void Stop()
    {
        m_bPlaying = false;
        m_sFile = "";
    }

    /// <summary>
    /// Ends a play that has run its length.
    /// </summary>
    public void Update()
    {
        if (m_bPlaying && !m_bLoop && DateTime.UtcNow >= m_oEnd)
        {
            Stop();
        }
    }

    /// <summary>
    /// Length of a PCM .wav file: its data bytes over the byte rate of its header.
    /// </summary>
    private static TimeSpan Duration(string sFile)
    {
        byte[] oHeader = new byte[44];
        long nLength;
        using (FileStream o = File.OpenRead(sFile))
        {
            nLength = o.Length;
            o.Read(oHeader, 0, oHeader.Length);
        }
        int nByteRate = BitConverter.ToInt32(oHeader, 28);
        return TimeSpan.FromSeconds((nByteRate > 0) ? (nLength - 44) / (double)nByteRate : 0);
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CWrapAudioFilePlayer
{
    internal int m_nHandle;

    public static CWrapAudioFilePlayer* Create()
    {
        CWrapAudioFilePlayer* p = (CWrapAudioFilePlayer*)Module1.AllocateMemory(sizeof(CWrapAudioFilePlayer));
        p->m_nHandle = CStandInHandles.Add(new CStandInAudioPlayer());
        return p;
    }

    public static void Delete(CWrapAudioFilePlayer* p)
    {
        CStandInHandles.Remove(p->m_nHandle);
        Module1.FreeMemory(p);
    }

    internal static CStandInAudioPlayer Player(CWrapAudioFilePlayer* p)
    {
        return (CStandInAudioPlayer)CStandInHandles.Get(p->m_nHandle);
    }

    /// <summary>
    /// Plays a file once; false when it can't be played.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Play(CWrapAudioFilePlayer* p, string sFile)
    {
        return Player(p).Play(sFile, false);
    }
}

namespace ClientCms
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAudioPlayerInstance
    {
        internal int m_nHandle;

        public static CAudioPlayerInstance* Create()
        {
            CAudioPlayerInstance* p = (CAudioPlayerInstance*)Module1.AllocateMemory(sizeof(CAudioPlayerInstance));
            p->m_nHandle = CStandInHandles.Add(new CStandInAudioPlayer());
            return p;
        }

        public static void Delete(CAudioPlayerInstance* p)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Module1.FreeMemory(p);
        }

        internal static CStandInAudioPlayer Player(CAudioPlayerInstance* p)
        {
            return (CStandInAudioPlayer)CStandInHandles.Get(p->m_nHandle);
        }

        /// <summary>
        /// Plays a file, over and over with bLoop, in place of what was playing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Play(CAudioPlayerInstance* p, string sFile, [MarshalAs(UnmanagedType.U1)] bool bLoop)
        {
            return Player(p).Play(sFile, bLoop);
        }

        public static void Stop(CAudioPlayerInstance* p)
        {
            Player(p).Stop();
        }

        public static void Update(CAudioPlayerInstance* p)
        {
            Player(p).Update();
        }
    }
}
