/*
 * Checks a check-box list that shows an extra first row in its inner ListBox once CheckBoxShowAll
 * is on. The list's own indices and counts skip that row. CheckMark samples one pixel of an inner
 * row. The tests compare these samples between rows rather than against fixed colors, to tell
 * whether the first row draws like a checked row.
 */
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ListBoxTests
    {
        /// <summary>
        /// The pixel lies at half the row height in from the row's left edge and at the row's
        /// vertical middle.
        /// </summary>
        private static Color CheckMark(ListBox oInner, int nRow)
        {
            using (Bitmap oBitmap = new Bitmap(oInner.Width, oInner.Height))
            {
                oInner.DrawToBitmap(oBitmap, new Rectangle(Point.Empty, oInner.Size));
                Rectangle r = oInner.GetItemRectangle(nRow);
                return oBitmap.GetPixel(r.Left + r.Height / 2, r.Top + r.Height / 2);
            }
        }

        [Fact]
        public void AddRemoveAndCheckCountPastTheAllRow()
        {
            using (Form oForm = new Form())
            {
                VstListBoxV01 oList = new VstListBoxV01();
                oForm.Controls.Add(oList);
                oForm.Show();
                oList.CheckBoxMode = true;
                oList.CheckBoxShowAll = true;
                oList.Clear();
                oList.Add("cam 1");
                // -1 and true add the row already checked, as GetCheck(1) confirms.
                oList.Add("cam 2", -1, true);
                oList.Add("cam 3");
                Assert.Equal(3, oList.GetCount());
                Assert.True(oList.GetCheck(1));

                // Removing row 0 shifts the rest up: "cam 2" becomes row 0 and keeps its check,
                // and "cam 3" stays unchecked.
                oList.RemoveAt(0, true);
                Assert.Equal(2, oList.GetCount());
                Assert.Equal("cam 2", oList.Get(0).ToString());
                Assert.True(oList.GetCheck(0));
                Assert.False(oList.GetCheck(1));

                long nRaised = -2;
                oList.SelectedIndexChanged += (s, e) => nRaised = e.nParam1;
                // Inner index 2 is list row 1 because of the extra first inner row, so both the
                // event and SelectedIndex give 1.
                oList.m_oListBox.SelectedIndex = 2;
                Assert.Equal(1, nRaised);
                Assert.Equal(1, oList.SelectedIndex);
            }
        }

        [Fact]
        public void AllRowTurnsMixedOrFullAsRowsAreInsertedReplacedOrRemoved()
        {
            using (Form oForm = new Form())
            {
                VstListBoxV01 oList = new VstListBoxV01();
                oForm.Controls.Add(oList);
                oForm.Show();
                oList.CheckBoxMode = true;
                oList.CheckBoxShowAll = true;
                oList.Clear();
                oList.Add("cam 1", -1, true);
                oList.Add("cam 2", -1, true);

                oList.Insert(0, "cam 0");
                // Inner row 0 is the extra row. With the unchecked "cam 0" in the list, it must
                // draw differently from inner row 2, the checked "cam 1".
                Assert.NotEqual(CheckMark(oList.m_oListBox, 2), CheckMark(oList.m_oListBox, 0));

                oList.RemoveAt(0, true);
                // After the unchecked row is removed only checked rows remain, and the extra row
                // draws like inner row 1.
                Assert.Equal(CheckMark(oList.m_oListBox, 1), CheckMark(oList.m_oListBox, 0));

                oList.ReplaceAt(1, "cam 2b");
                // After ReplaceAt the extra row again differs from inner row 1, the checked "cam
                // 1".
                Assert.NotEqual(CheckMark(oList.m_oListBox, 1), CheckMark(oList.m_oListBox, 0));
            }
        }
    }
}
