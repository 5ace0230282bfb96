/*
 * Checks that the server list buttons of the local setup dialog raise host events carrying the
 * selected row numbers, and that the list reorders only when the host calls SwapServers.
 */
using System;
using System.Collections.Generic;
using GalraRo;
using Xunit;

namespace ClientInterface.Tests
{
    public class SetupTests
    {
        [Fact]
        public void ServerListButtonsAskTheHostWithTheSelectedRows()
        {
            LocalSetupDlg oDlg = new LocalSetupDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.SwitchOrderServer += (s, e) => oEvents.Add("switch " + e.nParam1 + "," + e.nParam2);
                oDlg.ButtonDeleteServer += (s, e) => oEvents.Add("delete " + e.nParam1);
                oDlg.ButtonAddServer += (s, e) => oEvents.Add("add");
                oDlg.AddServer("Depot");
                oDlg.AddServer("Office");
                oDlg.AddServer("Gate");

                ConfigurableList oList = Input.Find<ConfigurableList>(oDlg, "ListServers");
                // With row 2 (Gate) selected, Up asks the host to switch rows 2 and 1. The list
                // does not move by itself, so the test swaps the rows as a host would, which
                // leaves Gate at row 1.
                oList.SelectLine(2);
                Input.Click(Input.Find<VstButtonV04>(oList, "BtnUp"));
                oDlg.SwapServers(2, 1);
                oList.SelectLine(0);
                // Delete reports the selected row 0; Add carries no row.
                Input.Click(Input.Find<VstButtonV04>(oList, "BtnDelete"));
                Input.Click(Input.Find<VstButtonV04>(oList, "BtnAdd"));

                Assert.Equal(new[] { "switch 2,1", "delete 0", "add" }, oEvents);
                Assert.Equal("Gate", oList.GetLine(1));
            }
        }
    }
}
