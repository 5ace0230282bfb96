/*
 * Covers the system panel's FTP button, the Geolocation lookup, the user rights of UserAccountDlg
 * and the email test of EmailSettingsDlg. The location test writes its own country and city files
 * to temporary paths and deletes them in finally, so they are removed even when an assertion
 * fails. The email test uses a shown host form and pumps messages until ButtonTest arrives,
 * because the event may come after the click returns.
 */
using System;
using System.IO;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The system panel and its network, location and user account dialogs.
    /// </summary>
    public class SystemDialogTests
    {
        [Fact]
        public void FtpButtonAsksTheHostForTheFtpSettings()
        {
            using (SystemDlg oDlg = new SystemDlg())
            {
                int nRaised = 0;
                oDlg.ButtonFtpSettings += (s, e) => nRaised++;

                DialogInput.Click(oDlg, "BtnFtpSettings");

                Assert.Equal(1, nRaised);
            }
        }

        [Fact]
        public void LocationPicksTheFirstCityOfACountryAndKeepsUnknownCoordinates()
        {
            string sCountries = Path.GetTempFileName();
            string sCities = Path.GetTempFileName();
            // Country lines are "code;name". City lines are "country
            // code;city;latitude;longitude", with coordinates written as in 48N52.
            File.WriteAllLines(sCountries, new[] { "CA;Canada", "FR;France" });
            File.WriteAllLines(sCities, new[] { "FR;Paris;48N52;2E20", "FR;Lyon;45N46;4E50", "CA;Montreal;45N33;73W35" });
            try
            {
                using (Geolocation oGeo = new Geolocation())
                {
                    oGeo.LoadFiles(sCountries, sCities);
                    string sLat = null, sLon = null;

                    // The lower-case code still matches "FR", and Paris is the first FR city in
                    // the file, so its coordinates come back rather than Lyon's.
                    oGeo.SelectDefaultCityByCountryCode("fr");
                    oGeo.GetCityCoordinates(ref sLat, ref sLon);
                    Assert.Equal(new[] { "48N52", "2E20" }, new[] { sLat, sLon });

                    // No city in the file has these coordinates, and GetCityCoordinates then
                    // returns the given values unchanged.
                    oGeo.SelectCityByCoordinates("10N00", "20E00");
                    oGeo.GetCityCoordinates(ref sLat, ref sLon);
                    Assert.Equal(new[] { "10N00", "20E00" }, new[] { sLat, sLon });
                }
            }
            finally
            {
                File.Delete(sCountries);
                File.Delete(sCities);
            }
        }

        [Fact]
        public void UserRightsComeBackAndOutOfRangeCamerasHaveNone()
        {
            using (UserAccountDlg oDlg = new UserAccountDlg())
            {
                // The first argument is the camera and the second the flag. Flags set here read
                // back true, and the unset pair (3,2) reads false.
                oDlg.SetCameraFlag(3, 8, true);
                oDlg.SetCameraFlag(5, 2, true);
                oDlg.SetGlobalFlag(5, false);
                oDlg.SetGlobalFlag(6, true);

                Assert.True(oDlg.GetCameraFlag(3, 8));
                Assert.True(oDlg.GetCameraFlag(5, 2));
                Assert.False(oDlg.GetCameraFlag(3, 2));
                Assert.True(oDlg.GetGlobalFlag(6));
                Assert.False(oDlg.GetGlobalFlag(5));

                // Camera 64 is out of range, so setting its flag has no effect and reading it
                // gives false.
                oDlg.SetCameraFlag(64, 0, true);
                Assert.False(oDlg.GetCameraFlag(64, 0));
            }
        }

        [Fact]
        public void EmailTestIsAskedOfTheHostAndItsResultShown()
        {
            using (System.Windows.Forms.Form oHost = new System.Windows.Forms.Form())
            {
                EmailSettingsDlg oDlg = new EmailSettingsDlg();
                oHost.Controls.Add(oDlg);
                oHost.Show();
                int nRaised = 0;
                oDlg.ButtonTest += (s, e) => nRaised++;

                DialogInput.Click(oDlg, "BtnTest");
                // Runs the message loop for up to two seconds, waiting for the click's ButtonTest
                // event to be raised.
                DialogInput.PumpUntil(() => nRaised > 0);
                Assert.Equal(1, nRaised);

                // DisplayTestResult puts the code 530 in parentheses at the end of the result
                // label.
                oDlg.DisplayTestResult(true, 530);
                Assert.EndsWith("(530)", DialogInput.Find<System.Windows.Forms.Control>(oDlg, "lbTestResult").Text);
            }
        }
    }
}
