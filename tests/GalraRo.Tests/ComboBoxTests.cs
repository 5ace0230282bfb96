/*
 * Drives VstComboBoxV03 from the keyboard on a shown form and checks the drop-down that opens as a
 * separate DorrezoComboBoxDropV03 form. Tests that open the drop start a 300 ms Windows Forms
 * timer before pressing Space. Its Tick runs while the drop is showing, finds the visible drop
 * among Application.OpenForms, and then clicks it, reads it or closes it. Private and protected
 * members are reached through reflection.
 */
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
            /// <summary>
            /// OnKeyDown is protected, so this subclass exposes it to feed keys straight in.
            /// </summary>
            public void Key(Keys nKey) { OnKeyDown(new KeyEventArgs(nKey)); }
        }

        private static KeyCombo ShowCombo(Form oForm, params string[] sItems)
        {
            KeyCombo oCombo = new KeyCombo();
            oForm.Controls.Add(oCombo);
            foreach (string s in sItems)
                oCombo.AddString(s);
            oForm.Show();
            // DoEvents processes the messages from Show before the test goes on.
            Application.DoEvents();
            return oCombo;
        }

        [Fact]
        public void ArrowKeysSelectAndRaiseTheNewIndex()
        {
            using (Form oForm = new Form())
            {
                KeyCombo oCombo = ShowCombo(oForm, "a", "b", "c");
                // A sentinel that no item index takes, so a missing event fails the assertion.
                long nRaised = -2;
                oCombo.SelectedIndexChanged += (s, e) => nRaised = e.nParam1;
                oCombo.SelectedIndex = 0;
                oCombo.Key(Keys.End);
                Assert.Equal(2, oCombo.SelectedIndex);
                Assert.Equal(2, nRaised);
                Assert.Equal("c", oCombo.GetString(oCombo.SelectedIndex));
            }
        }

        /// <summary>
        /// Whether the window system lets the form take input (Mono's own record of the window).
        /// </summary>
        private static bool TakesInput(Form oForm)
        {
            // The type is looked up by name in the Windows Forms assembly; where it is absent, t
            // is null and the next line throws.
            Type t = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            return (bool)t.GetMethod("IsEnabled", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(null, new object[] { oForm.Handle });
        }

        [Fact]
        public void APickOrADismissLeavesTheOwnerUsable()
        {
            using (Form oForm = new Form())
            {
                KeyCombo oCombo = ShowCombo(oForm, "a", "b", "c");
                oCombo.SelectedIndex = 0;
                // A click on the second row picks it; a click outside the list dismisses it.
                foreach (int nRowY in new[] { 1, -50 })
                {
                    Timer oTimer = new Timer { Interval = 300 };
                    oTimer.Tick += (s, e) =>
                    {
                        oTimer.Stop();
                        Form f = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<DorrezoComboBoxDropV03>(Application.OpenForms), d => d.Visible);
                        int nY = nRowY < 0 ? nRowY : f.ClientSize.Height / 2;
                        // The cursor is moved to the same point the event reports.
                        Cursor.Position = f.PointToScreen(new System.Drawing.Point(10, nY));
                        MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 10, nY, 0);
                        typeof(Control).GetMethod(nRowY < 0 ? "OnMouseDown" : "OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { m });
                    };
                    oTimer.Start();
                    oCombo.Key(Keys.Space);
                    Application.DoEvents();
                    // After either ending, the owner form must accept input again and keep index
                    // 1.
                    Assert.True(TakesInput(oForm));
                    Assert.Equal(1, oCombo.SelectedIndex);
                }
            }
        }

        [Fact]
        public void TheOpenDropShowsEveryRow()
        {
            using (Form oForm = new Form())
            {
                KeyCombo oCombo = ShowCombo(oForm, "Socket", "HTTP");
                int nRowsHeight = 0;
                int nClientHeight = 0;
                Timer oTimer = new Timer { Interval = 300 };
                oTimer.Tick += (s, e) =>
                {
                    oTimer.Stop();
                    Form f = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<DorrezoComboBoxDropV03>(Application.OpenForms), d => d.Visible);
                    // Two rows of m_nItemHeight each, read from the drop's private field.
                    nRowsHeight = 2 * (int)typeof(DorrezoComboBoxDropV03).GetField("m_nItemHeight", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                    nClientHeight = f.ClientSize.Height;
                    // Escape closes the drop from inside the Tick.
                    oCombo.Key(Keys.Escape);
                };
                oTimer.Start();
                oCombo.Key(Keys.Space);

                // The drop's client area must hold both rows plus two pixels; on failure the
                // message shows both numbers.
                Assert.True(nClientHeight >= nRowsHeight + 2, nClientHeight + " < " + nRowsHeight);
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
                // The 50 items map to bits 0 to 49 of the ulong that GetChecks returns.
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
                    // With the drop still open, Home and Space are expected to check every item
                    // through the first row, and Escape then closes the drop.
                    oCombo.Key(Keys.Home);
                    oCombo.Key(Keys.Space);
                    oCombo.Key(Keys.Escape);
                };
                oTimer.Start();
                oCombo.Key(Keys.Space);

                Assert.True(bStayedOpen);
                // (1UL << 50) - 1 has exactly the 50 low bits set, one per item.
                Assert.Equal((1UL << 50) - 1, oCombo.GetChecks());
            }
        }
    }
}
