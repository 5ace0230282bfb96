/*
 * Feeds the alarm rules panel and the alarm device form the same parallel lists the configurator
 * uses: devices, input pins, output pins, event triggers and Maxibus buses, one entry per device.
 * An input rule goes in as a trigger string plus flags and is read back. A Maxibus trigger is
 * shown by device, port and node name, and a zone rule round-trips through its getter. A scan
 * sends the device's connection details and fills its event list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The alarm rules panel and the alarm device form, fed as the configurator feeds them.
    /// </summary>
    public class AlarmTests
    {
        /// <summary>
        /// One device named sName of the kind, with two input pins and, for Maxibus, port COM3
        /// holding node 5 "Door".
        /// </summary>
        private static void SetOneDevice(AlarmDlg oDlg, EAlarmDevice nKind, string sName)
        {
            stAlarmDevice oDevice = new stAlarmDevice { Name = sName, AlarmDevice = nKind };
            AlarmPins oInputs = new AlarmPins { nCount = 2 };
            oInputs.sMediumLabel[0] = "In A";
            oInputs.sMediumLabel[1] = "In B";
            Maxibus oBus = new Maxibus();
            MaxibusComAndNodes oCom = new MaxibusComAndNodes();
            oCom.oCom.sName = "COM3";
            oCom.nodeList.Add(new MaxibusNode { nId = 5, sName = "Door" });
            // An empty port is added before COM3, so COM3 sits at index 1 of the bus's port list.
            oBus.comList.Add(new MaxibusComAndNodes());
            oBus.comList.Add(oCom);
            // The five lists are parallel: entry 0 of each describes device 0.
            oDlg.SetDevices(new List<stAlarmDevice> { oDevice }, new List<AlarmPins> { oInputs }, new List<AlarmPins> { new AlarmPins() },
                            new List<EventTriggers> { new EventTriggers() }, new List<Maxibus> { oBus });
        }

        /// <summary>
        /// A rule reads back exactly as it was added. Once the panel is set as a fixed camera, a
        /// rule added with action 1 reads back with action 3.
        /// </summary>
        [Fact]
        public void InputRuleComesBackAndAFixedCameraRefusesCallPreset()
        {
            using (AlarmDlg oDlg = new AlarmDlg())
            {
                SetOneDevice(oDlg, EAlarmDevice.ProvideoGpio, "Box");
                oDlg.AddProfile("Day");
                oDlg.AddProfile("Night");
                // The trigger names device 0 and pin 1. The four flags follow the order
                // GetAlarmInput returns them: record, e-mail, CMS and push. They are followed by
                // action 4 and parameter 1.
                oDlg.AddAlarmInput("DEV0|PIN1", false, true, true, false, 4, 1);

                string sTrigger = null;
                // Each output starts opposite to its expected value, so the asserts show that
                // GetAlarmInput wrote it.
                bool bRecord = true, bEmail = false, bCms = false, bPush = true;
                int nAction = 0, nParameter = 0;
                oDlg.GetAlarmInput(0, ref sTrigger, ref bRecord, ref bEmail, ref bCms, ref bPush, ref nAction, ref nParameter);
                Assert.Equal("DEV0|PIN1", sTrigger);
                Assert.Equal(new[] { false, true, true, false }, new[] { bRecord, bEmail, bCms, bPush });
                Assert.Equal(4, nAction);
                Assert.Equal(1, nParameter);

                oDlg.SetAsFixedCamera(true);
                oDlg.AddAlarmInput("DEV0|PIN0", true, false, false, false, 1, 0);
                oDlg.GetAlarmInput(1, ref sTrigger, ref bRecord, ref bEmail, ref bCms, ref bPush, ref nAction, ref nParameter);
                Assert.Equal(3, nAction);
            }
        }

        [Fact]
        public void MaxibusTriggerIsDescribedByItsPortName()
        {
            using (AlarmDlg oDlg = new AlarmDlg())
            {
                SetOneDevice(oDlg, EAlarmDevice.Maxibus, "Bus");
                // This trigger names device 0, port COM3, node 5 and event Open. The first
                // description column must show the device and port names in brackets followed by
                // the node name; the second shows the event.
                oDlg.AddAlarmInput("DEV0|COM3|NODEID5|Open", true, false, false, false, 0, 0);

                // grid1 is nested inside gridIn2, and Find with true searches child controls at
                // any depth.
                VstGridV01 oGrid = DialogInput.Find<AlarmInputGridVariable>(oDlg, "gridIn2").Controls.Find("grid1", true)[0] as VstGridV01;
                Assert.Equal("[Bus COM3] Door", oGrid.GetText(0, aivc.COL_DESC1));
                Assert.Equal("Open", oGrid.GetText(0, aivc.COL_DESC2));
            }
        }

        /// <summary>
        /// A zone rule added with zone type 2 comes back with type 1. Its pattern, object,
        /// presence, occurrence and action bits come back as given.
        /// </summary>
        [Fact]
        public void ZoneRuleOfAnUnknownZoneTypeTakesTheLastType()
        {
            using (AlarmDlg oDlg = new AlarmDlg())
            {
                oDlg.AddZonePattern(1, "Night");
                oDlg.AddAlarmOutputVariable(2, 0, 0, 1, 0, 0, (uint)(eActionType.EmailNotification | eActionType.ScreenPopup), 10, 3);

                // The int outputs start at -1, so a value that is not written fails the assert.
                int nZoneType = -1, nPattern = -1, nZone = -1, nObject = -1, nInput = -1, nMinPresence = -1, nMaxOccurrence = -1;
                ulong nRelays = 1;
                uint nActions = 0;
                oDlg.GetAlarmOutputVariable(0, ref nZoneType, ref nPattern, ref nZone, ref nObject, ref nInput, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
                Assert.Equal(new[] { 1, 0, 1, 10, 3 }, new[] { nZoneType, nPattern, nObject, nMinPresence, nMaxOccurrence });
                Assert.Equal((uint)(eActionType.EmailNotification | eActionType.ScreenPopup), nActions);
            }
        }

        /// <summary>
        /// The scan button sends the device kind in nParam1 together with its address, port, user
        /// and password. In the scan result, the first entry is shown in lbScanResult and the rest
        /// become the device's event list.
        /// </summary>
        [Fact]
        public void ScanSendsTheDeviceConnectionAndShowsTheFoundEvents()
        {
            stAlarmDevice oDevice = new stAlarmDevice { Name = "Fence", AlarmDevice = EAlarmDevice.GFence600, NetworkAddress = "10.0.0.7", NetworkPort = 4001, NetworkUsername = "u", NetworkPassword = "p" };
            using (AlarmSettingsForm2 oForm = new AlarmSettingsForm2(true))
            {
                oForm.SetDevices(new List<stAlarmDevice> { oDevice }, new List<AlarmPins> { new AlarmPins() }, new List<AlarmPins> { new AlarmPins() },
                                 new List<EventTriggers> { new EventTriggers() }, new List<Maxibus> { new Maxibus() });
                oForm.Show();
                ConnectionEventArgs oScan = null;
                oForm.ButtonScan += (s, e) => oScan = e;

                DialogInput.Click(oForm, "BtnScan");
                Assert.Equal((long)EAlarmDevice.GFence600, oScan.nParam1);
                Assert.Equal(new object[] { "10.0.0.7", 4001, "u", "p" }, new object[] { oScan.oAddress, oScan.nPort, oScan.oUser, oScan.oPass });

                List<string> oFound = new List<string> { "OK", "Zone 1", "Zone 2" };
                oForm.SetScanResult(ref oFound);
                List<stAlarmDevice> oDevices = new List<stAlarmDevice>();
                List<AlarmPins> oIn = new List<AlarmPins>(), oOut = new List<AlarmPins>();
                List<EventTriggers> oEvents = new List<EventTriggers>();
                List<Maxibus> oBuses = new List<Maxibus>();
                oForm.GetDevices(ref oDevices, ref oIn, ref oOut, ref oEvents, ref oBuses);
                Assert.Equal(new[] { "Zone 1", "Zone 2" }, oEvents[0].eventList);
                Assert.Equal("Fence", oDevices[0].Name);
                Assert.Equal("OK", DialogInput.Find<Control>(oForm, "lbScanResult").Text);
            }
        }
    }
}
