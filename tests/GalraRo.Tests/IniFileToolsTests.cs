/*
 * Writes caption files into a fresh temp folder and checks CIniFileTools against them. It must
 * read values or fall back to defaults, replace the captions of tagged controls inside nested
 * containers, and load calendar names. Each test calls SetNewPathAndFileName with the root, a
 * relative folder and a file name before any read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using Xunit;

namespace GalraRo.Tests
{
    public class IniFileToolsTests
    {
        /// <summary>
        /// Writes sText to <temp>/Captions/English/sFile and returns the temp root.
        /// </summary>
        private static string WriteCaptionFile(string sFile, string sText)
        {
            // The GUID in "N" form names a new folder on each call, so tests never read each
            // other's files.
            string sRoot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sRoot, "Captions", "English"));
            File.WriteAllText(Path.Combine(sRoot, "Captions", "English", sFile), sText);
            return sRoot;
        }

        [Fact]
        public void ReadGivesTheValueOrTheDefault()
        {
            // This file uses CRLF line ends, while the other tests use bare LF, so both line-end
            // forms are exercised.
            string sRoot = WriteCaptionFile("Main.ini", "[LABELS]\r\nLB_CPU=Processeur\r\n");
            CIniFileTools oIni = new CIniFileTools();

            // Setting a file that does not exist returns false. Main.ini, written above, returns
            // true.
            Assert.False(oIni.SetNewPathAndFileName(sRoot, "\\Captions\\English\\", "Missing.ini"));
            Assert.True(oIni.SetNewPathAndFileName(sRoot, "\\Captions\\English\\", "Main.ini"));
            Assert.Equal("Processeur", oIni.Read("LABELS", "LB_CPU", "Cpu"));
            // LB_MEMORY is not in the section, so the default "Memory" comes back.
            Assert.Equal("Memory", oIni.Read("LABELS", "LB_MEMORY", "Memory"));
        }

        [Fact]
        public void LoadOemStringsFromTagSetsNestedCaptionsByTag()
        {
            string sRoot = WriteCaptionFile("Main.ini",
                "[LABELS]\nLB_TITLE=Titre\n[BUTTONS]\nBTN_ACCEPT=Accepter\n[HINTS]\nHINT_USERNAME=Nom\n");
            using (Form oForm = new Form())
            {
                Panel oPanel = new Panel();
                Label oTitle = new Label() { Text = "Title", Tag = "LB_TITLE" };
                Button oAccept = new Button() { Text = "Accept", Tag = "BTN_ACCEPT" };
                // LB_OTHER has no entry in the file, so this label must keep "Other".
                Label oOther = new Label() { Text = "Other", Tag = "LB_OTHER" };
                VstTextBoxV01 oUser = new VstTextBoxV01() { Hint = "Enter Username", Tag = "HINT_USERNAME" };
                // Three of the tagged controls sit inside the panel, not on the form itself. The
                // HINT_USERNAME tag sets the text box's Hint rather than its Text.
                oPanel.Controls.AddRange(new Control[] { oAccept, oOther, oUser });
                oForm.Controls.AddRange(new Control[] { oTitle, oPanel });

                CIniFileTools oIni = new CIniFileTools();
                oIni.SetNewPathAndFileName(sRoot, "\\Captions\\English\\", "Main.ini");
                oIni.LoadOemStringsFromTag(oForm.Controls);

                Assert.Equal("Titre", oTitle.Text);
                Assert.Equal("Accepter", oAccept.Text);
                Assert.Equal("Other", oOther.Text);
                Assert.Equal("Nom", oUser.Hint);
            }
        }

        [Fact]
        public void ReadCalendarStringsTakesNamesFromGlobalIni()
        {
            string sRoot = WriteCaptionFile("Global.ini", "[CALENDAR]\nLONG_MARCH=Mars\nSHORT_SUNDAY=Dim\n");
            CIniFileTools oIni = new CIniFileTools();
            oIni.SetNewPathAndFileName(sRoot, "\\Captions\\English\\", "Global.ini");
            oIni.ReadCalendarStrings();

            // Index 2 reads LONG_MARCH, so month indices start at 0. Weekday 0 reads SHORT_SUNDAY.
            Assert.Equal("Mars", oIni.GetLongMonthName(2));
            Assert.Equal("Dim", oIni.GetShortWeekday(0));
            // No Monday key is in the file, so weekday 1 comes back as "Monday".
            Assert.Equal("Monday", oIni.GetLongWeekday(1));
        }
    }
}
