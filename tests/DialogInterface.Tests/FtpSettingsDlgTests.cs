/*
 * Checks FtpSettingsDlg through its properties and its Accept button. Values written to the
 * properties are read back, and a Compression above its range comes back clamped. An out-of-range
 * Port1 makes Accept show a message box instead of raising ButtonAccept.
 */
using System;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The FTP notification settings panel.
    /// </summary>
    public class FtpSettingsDlgTests
    {
        [Fact]
        public void SettingsComeBackAndQualityStaysInItsRange()
        {
            using (FtpSettingsDlg oDlg = new FtpSettingsDlg())
            {
                oDlg.UseAlternateServer = true;
                oDlg.Address2 = "ftp.example.net";
                oDlg.Port2 = 2121;
                oDlg.PreAlarm = 3;
                oDlg.Resolution = 4;
                oDlg.Compression = 150;

                Assert.True(oDlg.UseAlternateServer);
                Assert.Equal("ftp.example.net", oDlg.Address2);
                Assert.Equal(2121, oDlg.Port2);
                Assert.Equal(3, oDlg.PreAlarm);
                Assert.Equal(4, oDlg.Resolution);
                // Compression was set to 150 and reads back 100, so the panel keeps it at its
                // upper bound.
                Assert.Equal(100, oDlg.Compression);
            }
        }

        [Fact]
        public void AcceptIsRefusedForAPortOutOfRange()
        {
            using (FtpSettingsDlg oDlg = new FtpSettingsDlg())
            {
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;
                oDlg.EnableFtpNotifications = true;
                // Port 0 with FTP notifications enabled must fail the check on Accept, and
                // AnswerMessageBox closes the box with OK and reports that it appeared.
                oDlg.Port1 = 0;

                Assert.True(DialogInput.AnswerMessageBox(() => DialogInput.Click(oDlg, "BtnAccept")));
                Assert.Equal(0, nAccepted);

                // With a valid port, the same click passes the check and ButtonAccept is raised
                // exactly once.
                oDlg.Port1 = 21;
                DialogInput.Click(oDlg, "BtnAccept");
                Assert.Equal(1, nAccepted);
            }
        }
    }
}
