using System;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ComboBoxTests
    {
        /// <summary>
        /// The combo as a user drives it from the keyboard.
        /// </summary>
        private class KeyCombo : VstComboBoxV03
        {
            public void Key(Keys nKey) { OnKeyDown(new KeyEventArgs(nKey)); }
        }

        private static KeyCombo ShowCombo(Form oForm, params string[] sItems)
        {
            KeyCombo oCombo = new KeyCombo();
            oForm.Controls.Add(oCombo);
            foreach (string s in sItems)
                oCombo.AddString(s);
            oForm.Show();
            Application.DoEvents();
            return oCombo;
        }

        [Fact]
        public void ArrowKeysSelectAndRaiseTheNewIndex()
        {
            using (Form oForm = new Form())
            {
                KeyCombo oCombo = ShowCombo(oForm, "a", "b", "c");
                long nRaised = -2;
                oCombo.SelectedIndexChanged += (s, e) => nRaised = e.nParam1;
                oCombo.SelectedIndex = 0;
                oCombo.Key(Keys.End);
                Assert.Equal(2, oCombo.SelectedIndex);
                Assert.Equal(2, nRaised);
                Assert.Equal("c", oCombo.GetString(oCombo.SelectedIndex));
            }
        }

        [Fact]
        public void AllRowInTheOpenDropChecksEveryItem()
        {
            using (Form oForm = new Form())
            {
                KeyCombo oCombo = ShowCombo(oForm);
                oCombo.CheckBoxMode = true;
                oCombo.CheckBoxShowAll = true;
                for (int i = 0; i < 50; i++)
                    oCombo.AddString("cam " + i);

                bool bStayedOpen = false;
                Timer oTimer = new Timer { Interval = 300 };
                oTimer.Tick += (s, e) =>
                {
                    oTimer.Stop();
                    foreach (Form f in Application.OpenForms)
                        if (f is DorrezoComboBoxDropV03 && f.Visible)
                            bStayedOpen = true;
                    oCombo.Key(Keys.Home);
                    oCombo.Key(Keys.Space);
                    oCombo.Key(Keys.Escape);
                };
                oTimer.Start();
                oCombo.Key(Keys.Space);

                Assert.True(bStayedOpen);
                Assert.Equal((1UL << 50) - 1, oCombo.GetChecks());
            }
        }
    }
}
