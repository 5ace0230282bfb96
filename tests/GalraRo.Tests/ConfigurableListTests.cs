/*
 * Tests the button events and line edits of ConfigurableList, pressing its child buttons through
 * UiTools. UiTools finds a control by name and calls its protected OnClick by reflection. Each
 * test builds a fresh list of lines A, B and C, selects a row, and checks the event arguments, the
 * line order or the selection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace GalraRo.Tests
{
    /// <summary>
    /// Clicks a control the way a user's click ends up: through its protected OnClick.
    /// </summary>
    internal static class UiTools
    {
        public static void Click(Control oControl)
        {
            MethodInfo oMethod = oControl.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            oMethod.Invoke(oControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Controls.Find searches all descendants, and indexing [0] throws if no control has that
        /// name.
        /// </summary>
        public static void Click(Control oParent, string sName)
        {
            Click(oParent.Controls.Find(sName, true)[0]);
        }
    }

    public class ConfigurableListTests
    {
        static ConfigurableList CreateList()
        {
            ConfigurableList oList = new ConfigurableList();
            oList.AddLine("A");
            oList.AddLine("B");
            oList.AddLine("C");
            return oList;
        }

        [Fact]
        public void ButtonsRaiseWithSelectedRow()
        {
            using (ConfigurableList oList = CreateList())
            {
                SimpleEventArgs oDelete = null, oModify = null, oCustom1 = null;
                oList.ButtonDelete += (s, e) => oDelete = e;
                oList.ButtonModify += (s, e) => oModify = e;
                oList.ButtonCustom1 += (s, e) => oCustom1 = e;
                oList.SelectLine(1);

                UiTools.Click(oList, "BtnDelete");
                UiTools.Click(oList, "BtnModify");
                UiTools.Click(oList, "BtnCustom1");

                // Each button reports the selected row in nParam1. Delete only raises the event,
                // so all three lines remain.
                Assert.Equal(1, oDelete.nParam1);
                Assert.Equal(1, oModify.nParam1);
                Assert.Equal(1, oCustom1.nParam1);
                Assert.Equal(3, oList.GetLineCount());
            }
        }

        [Fact]
        public void UpAndDownGiveTheRowsToSwap()
        {
            using (ConfigurableList oList = CreateList())
            {
                SimpleEventArgs oUp = null, oDown = null;
                oList.ButtonUp += (s, e) => oUp = e;
                oList.ButtonDown += (s, e) => oDown = e;
                oList.SelectLine(1);

                UiTools.Click(oList, "BtnUp");
                UiTools.Click(oList, "BtnDown");

                // nParam1 is the selected row and nParam2 the row it would swap with: one above
                // for Up, one below for Down.
                Assert.Equal(new long[] { 1, 0 }, new[] { oUp.nParam1, oUp.nParam2 });
                Assert.Equal(new long[] { 1, 2 }, new[] { oDown.nParam1, oDown.nParam2 });

                oDown = null;
                oList.SelectLine(2);
                // Down on the last row raises no event, since there is no row below it.
                UiTools.Click(oList, "BtnDown");
                Assert.Null(oDown);
            }
        }

        [Fact]
        public void SwapLinesMovesTextAndSelection()
        {
            using (ConfigurableList oList = CreateList())
            {
                oList.SelectLine(1);

                // The selection follows the moved text from row 1 to row 0.
                oList.SwapLines(1, 0);

                Assert.Equal("B", oList.GetLine(0));
                Assert.Equal("A", oList.GetLine(1));
                Assert.Equal(0, oList.GetSelectedIndex());
            }
        }

        [Fact]
        public void DeletingTheSelectedLastLineSelectsTheNewLast()
        {
            using (ConfigurableList oList = CreateList())
            {
                oList.SelectLine(2);

                // Deleting the selected last row moves the selection to the row that is now last,
                // index 1, which holds B.
                oList.DeleteLine(2);

                Assert.Equal(1, oList.GetSelectedIndex());
                Assert.Equal("B", oList.GetLine(1));
            }
        }
    }
}
