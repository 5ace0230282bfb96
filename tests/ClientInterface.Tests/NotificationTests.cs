/*
 * Exercises the notification centre's event list and the options dialog's password check. Each
 * list test shows a NotificationDlg with a skin from a TestFolder and a single server. It then
 * adds motion events under ids taken from the current UTC file time and checks the added, existed,
 * acked and modified flags the list returns. xUnit builds a new instance for each test and calls
 * Dispose after it, so history folders the test made are removed every time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GalraRo;
using VstDefines;
using Xunit;

namespace ClientInterface.Tests
{
    public class NotificationTests : IDisposable
    {
        /// <summary>
        /// Event type flag bit 6, value 64, which FormatDescString names "Motion Detection".
        /// </summary>
        private const long MOTION = 1L << 6;

        /// <summary>
        /// The notification lists log every event to the application's history folder; a folder
        /// that the test created is removed again.
        /// </summary>
        private readonly string[] m_sLogFolders = new[] { Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolder.LocalApplicationData }
            .Select(f => Path.Combine(Environment.GetFolderPath(f), "GardeNexNetworks")).Where(d => !Directory.Exists(d)).ToArray();

        public void Dispose()
        {
            // Each folder is deleted recursively, with the logs inside it. A folder that is still
            // absent is skipped.
            foreach (string sFolder in m_sLogFolders.Where(Directory.Exists))
                Directory.Delete(sFolder, true);
        }

        /// <summary>
        /// A shown notification centre with the skin in oSkin and one server, "Depot".
        /// </summary>
        private static NotificationDlg ShowWithServer(TestFolder oSkin, out Form oForm)
        {
            NotificationDlg oDlg = new NotificationDlg();
            // Input.Show's form goes back through oForm so that the caller's using block disposes
            // it.
            oForm = Input.Show(oDlg);
            oDlg.LoadOemSkin(oSkin.Skin("Playback.ini", "CMS.ini"), "English");
            oDlg.ServerListClear();
            stNotifServerElement oServer = new stNotifServerElement { sName = "Depot", sAddressV4 = "10.0.0.5", nPort = 9393 };
            oDlg.ServerListAdd(ref oServer);
            return oDlg;
        }

        [Fact]
        public void NewEventsWaitForAnAckAndLateOnesArriveAcked()
        {
            using (TestFolder oSkin = new TestFolder())
            {
                Form oForm;
                NotificationDlg oDlg = ShowWithServer(oSkin, out oForm);
                using (oForm)
                {
                    Assert.Equal("Depot: Motion Detection", oDlg.FormatDescString(0, MOTION, 0, ""));

                    // File time counts 100-nanosecond ticks, so nId - 1 below is one tick older
                    // than this event.
                    long nId = DateTime.UtcNow.ToFileTimeUtc();
                    stNotificationResult oNew = oDlg.ListAddNew(nId, 0, MOTION, 0, "", 2, -1, 15, 5);
                    Assert.True(oNew.bAddedNew && !oNew.bAcked && !oNew.bExisted);
                    // Adding the same id under the same second argument again reports the row as
                    // existing rather than adding another.
                    Assert.True(oDlg.ListAddOrUpdate(nId, 0, MOTION, 0, "", 2, -1, 15, 5).bExisted);
                    // An event one tick older than a listed one is expected to arrive already
                    // acked, while the list as a whole still waits on the first.
                    Assert.True(oDlg.ListAddNew(nId - 1, 0, MOTION, 0, "", 3, -1, 15, 5).bAcked);
                    Assert.False(oDlg.ListIsAllAcked());

                    // Selecting the row and then clicking the ack button acks it, and with it
                    // every row in the list.
                    oDlg.ListSelect(nId, 0, true);
                    oDlg.DebugClickAckButton();
                    Assert.True(oDlg.ListIsAcked(nId, 0));
                    Assert.True(oDlg.ListIsAllAcked());
                }
            }
        }

        [Fact]
        public void AnAckedRowWhoseEventChangesWaitsForAnAckAgain()
        {
            using (TestFolder oSkin = new TestFolder())
            {
                Form oForm;
                NotificationDlg oDlg = ShowWithServer(oSkin, out oForm);
                using (oForm)
                {
                    long nId = DateTime.UtcNow.ToFileTimeUtc();
                    oDlg.ListAddNew(nId, 0, MOTION, 0, "", 2, -1, 15, 5);
                    oDlg.ListSelect(nId, 0, true);
                    oDlg.DebugClickAckButton();
                    Assert.True(oDlg.ListIsAllAcked());

                    // Changing only the fourth argument from 0 to 1 counts as a modified event and
                    // clears the earlier ack.
                    Assert.True(oDlg.ListUpdateExisting(nId, 0, MOTION, 1, "", 2, -1, 15, 5).bExistingEventModified);
                    Assert.False(oDlg.ListIsAllAcked());
                }
            }
        }

        [Fact]
        public void OptionsAreAcceptedOnlyWithMatchingPasswords()
        {
            NotificationSetupDlg oDlg = new NotificationSetupDlg();
            using (Input.Show(oDlg))
            {
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;
                oDlg.SetPassword("1234");
                VstButtonV04 oAccept = Input.Find<VstButtonV04>(oDlg, "BtnAccept2");

                Input.Click(oAccept);
                Input.Find<Control>(oDlg, "tbConfirmPassword").Text = "4321";
                // The confirmation no longer matches, so this click is expected to open a MsgBox.
                // The callback closes it with its first visible button, and fnShow's return value
                // only fits WhileModal's signature.
                Input.WhileModal<MsgBox, bool>(() => { Input.Click(oAccept); return true; },
                    f => Input.Click(f.Controls.OfType<VstButtonV04>().First(b => b.Visible)));

                // Only the first click, made before the confirmation field was changed, raised
                // ButtonAccept.
                Assert.Equal(1, nAccepted);
            }
        }
    }
}
