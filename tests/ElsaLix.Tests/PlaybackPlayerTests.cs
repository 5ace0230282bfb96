/*
 * Builds, for each test, a folder holding two REC files, Gate and Yard, with five frames each one
 * second apart; Dispose deletes the folder again. Each test makes the player window with
 * Program.CreatePlayerOpenForm and reaches the playback window through the player's private
 * m_pPlaybackForm field. It opens recordings in one of three ways: with a -folder argument, with a
 * file typed into the window, or from a recorder run by a Client. PlaybackTests.Until waits for
 * that window to be visible before the test asserts names, video and the time shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The player: its start window as Main creates it for -player, opening recording files.
    /// </summary>
    public class PlaybackPlayerTests : IDisposable
    {
        /// <summary>
        /// Yesterday at 10:00, so the frames run from 10:00:00 to 10:00:04, the range the Shown
        /// checks allow.
        /// </summary>
        private static readonly DateTime m_oStart = DateTime.Today.AddDays(-1).AddHours(10);
        /// <summary>
        /// Each test instance gets its own folder, named with a GUID.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "elsalix-player-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Two REC files of five seconds each, as an export writes them.
        /// </summary>
        public PlaybackPlayerTests()
        {
            Directory.CreateDirectory(m_sDir);
            foreach (string sCamera in new[] { "Gate", "Yard" })
            {
                // Both the writer and the frame bitmap are disposed after each camera, so the file
                // is complete before the next one is written.
                using (CStandInRecWriter oFile = new CStandInRecWriter(Path.Combine(m_sDir, sCamera + ".rec"), sCamera))
                using (Bitmap oFrame = new Bitmap(320, 240))
                {
                    for (int i = 0; i < 5; i++)
                        oFile.Add(m_oStart.AddSeconds(i), CStandInRecordings.Jpeg(oFrame, 80));
                }
            }
        }

        public void Dispose()
        {
            // Recursive delete; it throws if a player still holds a file open.
            Directory.Delete(m_sDir, true);
        }

        private static PlaybackForm Playback(PlayerOpenForm p)
        {
            return PlaybackTests.Field<PlaybackForm>(p, "m_pPlaybackForm");
        }

        [Fact]
        public void PlayerOpensTheRecordingFolderOfItsCommandLine()
        {
            using (PlayerOpenForm p = Program.CreatePlayerOpenForm(new[] { "-player", "-folder", m_sDir }))
            {
                p.Show();
                PlaybackTests.Until(() => Playback(p) != null && Playback(p).Visible);
                PlaybackForm f = Playback(p);
                Client.Pump(300);

                // The start window hides while playback is open and shows again after the playback
                // window closes.
                Assert.False(p.Visible);
                Assert.Equal(new[] { "Gate", "Yard" }, new[] { 0, 1 }.Select(i => PlaybackTests.Tile(f, i).CameraName));
                Assert.NotNull(PlaybackTests.Video(f, 0));
                Assert.InRange(PlaybackTests.Shown(f, 0), m_oStart, m_oStart.AddSeconds(4));
                // The log tab stays disabled when playing from files.
                Assert.False(Input.Find<VstButtonV04>(f, "BtnLogTab").Enabled);

                f.Close();
                Client.Pump(200);
                Assert.True(p.Visible);
            }
        }

        [Fact]
        public void PlayerOnARecorderListsTheCamerasItsUserMayPlayBack()
        {
            // The guard may play back the first two of the recorder's four cameras.
            using (Client c = new Client())
            using (PlayerOpenForm p = Program.CreatePlayerOpenForm(new[] { "-player", "-recorder", c.Get("recorder.ini", "Recorder", "Address") + ":" + c.Get("recorder.ini", "Recorder", "Port"), "-user", "guard", "-password", "guard" }))
            {
                // The recorder address comes from the Client's recorder.ini as Address:Port, so
                // the Client must exist before the player starts.
                p.Show();
                PlaybackTests.Until(() => Playback(p) != null && Playback(p).Visible);
                PlaybackForm f = Playback(p);
                Client.Pump(300);

                // The guard sees a button for BtnCamera1 and none for BtnCamera2.
                Assert.NotEmpty(f.Controls.Find("BtnCamera1", true));
                Assert.Empty(f.Controls.Find("BtnCamera2", true));
                f.Close();
            }
        }

        [Fact]
        public void PlayerOpensTheFileChosenInItsWindow()
        {
            using (PlayerOpenForm p = Program.CreatePlayerOpenForm(new[] { "-player" }))
            {
                p.Show();
                Client.Pump(200);
                // The path is typed into tbFile before BtnOpen, which opens only that camera's
                // file.
                Input.Find<Control>(p, "tbFile").Text = Path.Combine(m_sDir, "Yard.rec");
                PlaybackTests.Click(p, "BtnOpen");
                PlaybackTests.Until(() => Playback(p) != null && Playback(p).Visible);
                PlaybackForm f = Playback(p);
                Client.Pump(300);

                Assert.Equal("Yard", PlaybackTests.Tile(f, 0).CameraName);
                Assert.NotNull(PlaybackTests.Video(f, 0));
                Assert.InRange(PlaybackTests.Shown(f, 0), m_oStart, m_oStart.AddSeconds(4));
                f.Close();
            }
        }
    }
}
