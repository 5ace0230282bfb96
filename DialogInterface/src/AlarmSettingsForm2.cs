/*
 * Keeps the alarm devices as a tree whose top-level nodes are devices and whose child nodes hold
 * that device's input pins, output pins, event triggers and bus ports, and shows one of four
 * overlapping editors for the selected node. Edits stay in the grids or in the device details
 * control until UpdateSelectedNodeFromGui copies them back into the selected node, which happens
 * before every selection change, move, scan and accept. The host fills the tree with SetDevices,
 * can feed scan output back through SetScanResult, and reads the tree back with GetDevices.
 * EnableControls rebuilds every view from the selected node, but only once the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using VstTools;
using GarneNix;
using System.Text.RegularExpressions;
using System.Linq;

namespace DialogInterface
{
    public partial class AlarmSettingsForm2 : Form
    {
        /// <summary>
        /// Raised again whenever the device details control raises its own scan event, so the host
        /// can run the scan and later pass the output to SetScanResult.
        /// </summary>
        public event ConnectionEventHandler ButtonScan;
        protected virtual void OnButtonScan(ConnectionEventArgs e) {
            // With no subscriber attached, a scan request does nothing.
            if (ButtonScan != null) ButtonScan(this, e);
        }

        /// <summary>
        /// Holds the add-device dialog only while it is open modally, so that CloseSubForms can
        /// close it from outside; it is null at every other time.
        /// </summary>
        private Form m_oSubForm = null;
        public String m_sInstalledPath = "";
        /// <summary>
        /// Set to true only by Accept, and only after validation passes; Cancel and any other way
        /// of closing leave it false.
        /// </summary>
        public Boolean m_bAccepted = false;
        /// <summary>
        /// Guards EnableControls, which does nothing until Load has run, so the constructor and an
        /// early SetDevices call cannot touch the views before the form is laid out.
        /// </summary>
        private Boolean m_bLoaded = false;
        private CIniFileTools m_oIniFile = new CIniFileTools();
        private String m_sOemPath = "";
        private String m_sOemLang = "English";
        private Color m_oEnabledColor = Color.White;
        private Color m_oDisabledColor = Color.FromArgb(0xac, 0xa8, 0x99);

        /// <summary>
        /// One flag for each zero-based serial port number from 0 to 255, set by the host through
        /// SetInUseCamPorts to mark ports that cameras use.
        /// </summary>
        private Boolean[] m_bInUseCamPorts = new Boolean[256];

        /// <summary>
        /// These captions have English defaults and are replaced by LoadOemSkin when the language
        /// file can be opened.
        /// </summary>
        private String m_sOemMsgSamePortAsCamera1 = "COM Port in use by camera";
        private String m_sOemMsgSamePortAsCamera2 = "The following port cannot be selected because it's already in use by a camera: COM";
        private String m_sOemMsgSamePortAndId1 = "Invalid alarm devices";
        private String m_sOemMsgSamePortAndId2 = "The alarm devices cannot have the same port and ID.";
        /// <summary>
        /// The order of these type captions matters: the grid lists are filled in this order, and a
        /// list position is stored directly as the pin type value.
        /// </summary>
        private String m_sOemAlarmType0 = "Normally Opened";
        private String m_sOemAlarmType1 = "Normally Closed";
        private String m_sOemAlarmType2 = "Normally Opened (Pulse)";
        private String m_sOemAlarmType3 = "Normally Closed (Pulse)";
        private String m_sOemAlarmType4 = "Reliability (Normally Opened)";
        private String m_sOemAlarmType5 = "Reliability (Normally Closed)";
        private String m_sOemAlarmType6 = "Reliability (Heartbeat)";
        private String m_sOemInputs = "Inputs";
        private String m_sOemOutputs = "Outputs";
        private String m_sOemEventTriggers = "Event Triggers";

        /// <summary>
        /// Passed on to every message box and to the add-device dialog; it also hides the window's
        /// control box.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public AlarmSettingsForm2(bool bEmbeddedMode)
        {
            for (Int32 i = 0; i < 256; i++) m_bInUseCamPorts[i] = false;
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            // In embedded mode the title bar controls are removed, so the dialog can only be
            // closed with Accept or Cancel.
            this.ControlBox = !bEmbeddedMode;
            devicesTreeView.ForeColor = GalraRoDefines.SkinColor.Text;
            // The grids are built before FillInterface, because FillInterface rebuilds the type
            // list in each of the 64 rows that CreateGrids creates.
            CreateGrids();
            FillInterface();
        }

        private void AlarmSettingsForm2_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Moves the input panel, output panel and events box onto the device details control,
            // so all four views share one spot and EnableControls shows only one of them at a
            // time.
            panelInput.Location = deviceDetails.Location;
            panelOutput.Location = deviceDetails.Location;
            tbEvents.Location = deviceDetails.Location;
            tbEvents.BorderStyle = BorderStyle.None;
            EnableControls();
        }

        /// <summary>
        /// Creates 64 fixed rows in each grid with three columns (pin id, name, type); later
        /// refreshes only show or hide rows and never add or remove any.
        /// </summary>
        private void CreateGrids()
        {

            gridInput.EnableLineClickSelection(false);
            gridOutput.EnableLineClickSelection(false);

            gridInput.SetColSpacing(5);
            gridOutput.SetColSpacing(5);
            gridInput.SetRowSpacing(0);
            gridOutput.SetRowSpacing(0);

            Int32 nLineHeight = 20;

            gridInput.ShowHeaderLine(false, nLineHeight);
            gridOutput.ShowHeaderLine(false, nLineHeight);

            Int32 nColWidth0 = 30;
            // With the designer width of 519, the id column is 30, the name column is (519 - 30) /
            // 3 = 163 and the type column takes the remaining 326.
            Int32 nColWidth1 = (gridInput.Width - nColWidth0) / 3;
            Int32 nColWidth2 = gridInput.Width - nColWidth0 - nColWidth1;

            for (Int32 i = 0; i < 64; i++)
            {
                // Only the first 8 rows start out visible; EnableControls later shows exactly as
                // many rows as the selected node has pins.
                Boolean bLineVisible = (i < 8);

                gridInput.AddLine(nLineHeight, bLineVisible);
                gridOutput.AddLine(nLineHeight, bLineVisible);

                gridInput.AddCell(i, 0, nColWidth0, 0, false);
                gridOutput.AddCell(i, 0, nColWidth0, 0, false);

                gridInput.AddCell(i, 1, nColWidth1, 0, false);
                gridOutput.AddCell(i, 1, nColWidth1, 0, false);

                gridInput.AddCell(i, 2, nColWidth2, 0, false);
                gridOutput.AddCell(i, 2, nColWidth2, 0, false);

                gridInput.SetText(i, 0, (i + 1).ToString() + ":");
                gridOutput.SetText(i, 0, (i + 1).ToString() + ":");

                gridInput.SetText(i, 1, "Input " + (i + 1).ToString());
                gridOutput.SetText(i, 1, "Output " + (i + 1).ToString());

                // A single entry is added here for now; FillInterface clears it and adds the real
                // list of types.
                gridInput.ListAdd(i, 2, m_sOemAlarmType4);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType4);
            }

            // Clears the placeholder names set just above, so that rows with no stored name show
            // blank.
            SetDefaultNames();
        }

        /// <summary>
        /// Reads AlarmSettings.ini from the Captions folder for the chosen language; if the file
        /// cannot be set, the English defaults stay in place and nothing is rebuilt.
        /// </summary>
        public void LoadOemSkin(String oPath, String sLang)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;
            // The device details control is passed the skin whether or not this form's own file is
            // found.
            deviceDetails.LoadOemSkin(oPath, sLang);
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + "\\", "AlarmSettings.ini"))
            {
                // Replaces the text of each control whose Tag matches a key in the file, such as
                // the button tagged BTN_ACCEPT.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemInputs = m_oIniFile.Read("LABELS", "LB_INPUTS", "Inputs");
                m_sOemOutputs = m_oIniFile.Read("LABELS", "LB_OUTPUTS", "Outputs");
                m_sOemEventTriggers = m_oIniFile.Read("LABELS", "LB_EVENT_TRIGGERS", "Event Triggers");
                m_sOemAlarmType0 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE0", "Normally Opened");
                m_sOemAlarmType1 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE1", "Normally Closed");
                m_sOemAlarmType2 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE2", "Normally Opened (Pulse)");
                m_sOemAlarmType3 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE3", "Normally Closed (Pulse)");
                m_sOemAlarmType4 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE4", "Reliability (Normally Opened)");
                m_sOemAlarmType5 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE5", "Reliability (Normally Closed)");
                m_sOemAlarmType6 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE6", "Reliability (Heartbeat)");

                m_sOemMsgSamePortAsCamera1 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AS_CAMERA1", "COM Port in use by camera");
                m_sOemMsgSamePortAsCamera2 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AS_CAMERA2", "The following port cannot be selected because it's already in use by a camera: COM");
                m_sOemMsgSamePortAndId1 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AND_ID1", "Invalid alarm devices");
                m_sOemMsgSamePortAndId2 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AND_ID2", "The alarm devices cannot have the same port and ID.");

                // Rebuilds the type lists and tree labels so the new captions appear at once.
                FillInterface();
            }
        }

        /// <summary>
        /// Rebuilds the type dropdown in all 64 rows of both grids from the current captions and
        /// keeps each row's selection. Inputs offer only the first two types, while outputs offer
        /// all seven.
        /// </summary>
        private void FillInterface()
        {
            Int32 nSelectedIndex = 0;
            for (Int32 i = 0; i < 64; i++)
            {
                // The selection is read before the list is cleared, so that a relabel does not
                // reset any pin's type.
                nSelectedIndex = gridInput.GetSelectedIndex(i, 2);
                gridInput.ListClear(i, 2);
                gridInput.ListAdd(i, 2, m_sOemAlarmType0);
                gridInput.ListAdd(i, 2, m_sOemAlarmType1);

                // A row with no selection falls back to the first type.
                if (nSelectedIndex < 0)
                {
                    nSelectedIndex = 0;
                }
                gridInput.SetSelectedIndex(i, 2, nSelectedIndex);
            }

            for (Int32 i = 0; i < 64; i++)
            {
                nSelectedIndex = gridOutput.GetSelectedIndex(i, 2);
                gridOutput.ListClear(i, 2);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType0);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType1);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType2);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType3);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType4);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType5);
                gridOutput.ListAdd(i, 2, m_sOemAlarmType6);

                if (nSelectedIndex < 0)
                {
                    nSelectedIndex = 0;
                }
                gridOutput.SetSelectedIndex(i, 2, nSelectedIndex);
            }

            // Also renames any existing Inputs, Outputs and Event Triggers nodes to the current
            // captions.
            RelabelTreeNodes(devicesTreeView.Nodes);
        }

        /// <summary>
        /// Walks the whole tree recursively. Each node kind is matched by its exact class, so any
        /// other node keeps its text.
        /// </summary>
        private void RelabelTreeNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.GetType() == typeof(InputsTreeNode))
                {
                    node.Text = m_sOemInputs;
                }
                else if (node.GetType() == typeof(OutputsTreeNode))
                {
                    node.Text = m_sOemOutputs;
                }
                else if (node.GetType() == typeof(EventTriggersTreeNode))
                {
                    node.Text = m_sOemEventTriggers;
                }

                RelabelTreeNodes(node.Nodes);                
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Copies the visible edits into the selected node first, so that both validation and a
            // later GetDevices see them.
            UpdateSelectedNodeFromGui();
            if (ValidateInterface())
            {
                m_bAccepted = true;
                this.Close();
            }
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            this.Close();
        }

        /// <summary>
        /// Has no body.
        /// </summary>
        private void BtnDefault_ButtonClick(object sender, ButtonEventArgs e)
        {
        }

        /// <summary>
        /// Blanks the name column in all 64 rows of both grids; the id and type columns are left
        /// unchanged.
        /// </summary>
        private void SetDefaultNames()
        {
            for (Int32 i = 0; i < 64; i++)
            {
                gridInput.SetText(i, 1, "");
                gridOutput.SetText(i, 1, "");
            }
        }

        /// <summary>
        /// Runs two checks, only on top-level nodes, and stops at the first failure after a message
        /// box has been shown. Only BoxDV76XX devices are checked; other device types may share
        /// ports and IDs.
        /// </summary>
        private Boolean ValidateInterface()
        {
            for (Int32 i = 0; i < devicesTreeView.Nodes.Count; i++)
            {
                BriveVan.stAlarmDevice oAlarmDevice1 = ((DeviceTreeNode)devicesTreeView.Nodes[i]).oDevice;
                // A BoxDV76XX device on a port flagged as in use by a camera fails validation.
                if (m_bInUseCamPorts[oAlarmDevice1.ComPort] && oAlarmDevice1.AlarmDevice == EAlarmDevice.BoxDV76XX) 
                {
                    // The port is stored zero-based and shown one-based, so ComPort 2 is reported
                    // with the message text followed by 3.
                    string sComPort = m_sOemMsgSamePortAsCamera2 + (oAlarmDevice1.ComPort + 1).ToString();
                    MsgBox.ShowModal(m_sOemMsgSamePortAsCamera1, sComPort, 2, m_bEmbeddedMode);
                    return false;
                }
            }

            for (Int32 i = 0; i < devicesTreeView.Nodes.Count; i++)
            {
                BriveVan.stAlarmDevice oAlarmDevice1 = ((DeviceTreeNode)devicesTreeView.Nodes[i]).oDevice;
                // Every ordered pair is compared, so a clash between devices 0 and 1 is first
                // found at i = 0, j = 1, and only one message box appears before the return.
                for (Int32 j = 0; j < devicesTreeView.Nodes.Count; j++)
                {
                    if (i != j)
                    {
                        BriveVan.stAlarmDevice oAlarmDevice2 = ((DeviceTreeNode)devicesTreeView.Nodes[j]).oDevice;
                        if (UsingSamePortAndId(
                            oAlarmDevice1.AlarmDevice,
                            oAlarmDevice2.AlarmDevice,
                            oAlarmDevice1.ComPort,
                            oAlarmDevice2.ComPort,
                            oAlarmDevice1.DeviceId,
                            oAlarmDevice2.DeviceId)) 
                        {
                            // UsingSamePortAndId has already shown the message box, so the method
                            // just returns here.
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Has a side effect: when both devices are BoxDV76XX and their ports and IDs both match,
        /// it shows the error message box before returning true.
        /// </summary>
        private Boolean UsingSamePortAndId(EAlarmDevice nAlarmDevice1, EAlarmDevice nAlarmDevice2, Int32 nPort1, Int32 nPort2, Int32 nID1, Int32 nID2) 
        {
            if (nAlarmDevice1 == EAlarmDevice.BoxDV76XX && nAlarmDevice2 == EAlarmDevice.BoxDV76XX && nPort1 == nPort2 && nID1 == nID2)
            {
                MsgBox.ShowModal(m_sOemMsgSamePortAndId1, m_sOemMsgSamePortAndId2, 2, m_bEmbeddedMode);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Syncs the whole dialog with the selected node: it fills the editor that matches the
        /// node's type, shows that editor alone, sizes the grids to the pin count and sets the
        /// buttons. It is called after every selection change and deletion.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded) return;

            Boolean bNoDevice = false;
            Boolean bIsDeviceNode = false;
            Boolean bIsInputsNode = false;
            Boolean bIsOutputsNode = false;
            Boolean bIsEventsNode = false;
            Int32 nInputCount = 0;
            Int32 nOutputCount = 0;
            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null)
            {
                // With nothing selected, all editors stay hidden, the "no devices" hint is shown
                // and Delete is disabled.
                bNoDevice = true;
            }
            else if (selectedNode.GetType() == typeof(DeviceTreeNode))
            {
                deviceDetails.SetDevice(((DeviceTreeNode)selectedNode).oDevice);
                bIsDeviceNode = true;
            }
            else if (selectedNode.GetType() == typeof(InputsTreeNode))
            {
                InputsTreeNode inputsNode = (InputsTreeNode)selectedNode;
                // The pin id prefix comes from the parent device's position in the list, so moving
                // a device changes the letters shown.
                Int32 nDeviceIndex = devicesTreeView.Nodes.IndexOf(inputsNode.Parent);
                nInputCount = inputsNode.oAlarmPins.nCount;
                // All 64 rows are filled even when the device has fewer pins; the rows past nCount
                // are hidden by the loop further down.
                for (Int32 i = 0; i < 64; i++)
                {
                    SetAlarmInputPinId(nDeviceIndex, i);
                    SetAlarmInputName(i, inputsNode.oAlarmPins.sCustomName[i]);
                    SetAlarmInputType(i, (byte)inputsNode.oAlarmPins.nType[i]);
                }
                bIsInputsNode = true;
            }
            else if (selectedNode.GetType() == typeof(OutputsTreeNode))
            {
                OutputsTreeNode outputsNode = (OutputsTreeNode)selectedNode;
                Int32 nDeviceIndex = devicesTreeView.Nodes.IndexOf(outputsNode.Parent);
                nOutputCount = outputsNode.oAlarmPins.nCount;
                for (Int32 i = 0; i < 64; i++)
                {
                    SetAlarmOutputPinId(nDeviceIndex, i);
                    SetAlarmOutputName(i, outputsNode.oAlarmPins.sCustomName[i]);
                    SetAlarmOutputType(i, (byte)outputsNode.oAlarmPins.nType[i]);
                }
                bIsOutputsNode = true;
            }
            else if (selectedNode.GetType() == typeof(EventTriggersTreeNode))
            {
                // The box stays hidden while its text is rebuilt; the visibility step below shows
                // it again.
                tbEvents.Visible = false;
                tbEvents.Clear();
                tbEvents.AppendText("Available Events:");
                tbEvents.AppendText(Environment.NewLine);
                EventTriggersTreeNode eventsNode = (EventTriggersTreeNode)selectedNode;
                for (int i = 0; i < eventsNode.oEventTriggers.eventList.Count(); i++)
                {
                    tbEvents.AppendText("\t" + eventsNode.oEventTriggers.eventList[i]);
                    tbEvents.AppendText(Environment.NewLine);
                }
                // Moves the caret back to the start so that the top of a long event list is in
                // view.
                tbEvents.SelectionStart = 0;
                tbEvents.ScrollToCaret();
                bIsEventsNode = true;
            }
            else if (selectedNode.GetType() == typeof(MaxibusGlobalTriggersTreeNode))
            {
                tbEvents.Visible = false;
                tbEvents.Clear();
                tbEvents.AppendText("Available Events:");
                tbEvents.AppendText(Environment.NewLine);
                MaxibusGlobalTriggersTreeNode eventsNode = (MaxibusGlobalTriggersTreeNode)selectedNode;
                for (int i = 0; i < eventsNode.oEventTriggers.eventList.Count(); i++)
                {
                    tbEvents.AppendText("\t" + eventsNode.oEventTriggers.eventList[i]);
                    tbEvents.AppendText(Environment.NewLine);
                }
                tbEvents.SelectionStart = 0;
                tbEvents.ScrollToCaret();
                bIsEventsNode = true;
            }
            else if (selectedNode.GetType() == typeof(MaxibusComTreeNode))
            {
                tbEvents.Visible = false;
                tbEvents.Clear();
                MaxibusComTreeNode comNode = (MaxibusComTreeNode)selectedNode;
                tbEvents.AppendText(comNode.oMaxibusCom.sName);
                // The type line is added only when a type was parsed, for example from a port line
                // that has a bracketed part.
                if (comNode.oMaxibusCom.sType != "")
                {
                    tbEvents.AppendText(Environment.NewLine);
                    tbEvents.AppendText("Type: "+comNode.oMaxibusCom.sType);
                    tbEvents.AppendText(Environment.NewLine);
                }
                tbEvents.SelectionStart = 0;
                tbEvents.ScrollToCaret();
                bIsEventsNode = true;
            }
            else if (selectedNode.GetType() == typeof(MaxibusNodeTreeNode))
            {
                MaxibusNodeTreeNode nodeNode = (MaxibusNodeTreeNode)selectedNode;
                tbEvents.Visible = false;
                tbEvents.Clear();
                tbEvents.AppendText("NodeID: " + nodeNode.oMaxibusNode.nId.ToString());
                tbEvents.AppendText(Environment.NewLine);
                // An address of 0 means the node has none, so no Addr line is written; this
                // matches the tree label rule in FormatMaxibusTreeNodeLabel.
                if (nodeNode.oMaxibusNode.nAddr != 0)
                {
                    tbEvents.AppendText("Addr: " + nodeNode.oMaxibusNode.nAddr.ToString());
                    tbEvents.AppendText(Environment.NewLine);
                }
                tbEvents.AppendText(Environment.NewLine);
                tbEvents.AppendText("Available Events:");
                tbEvents.AppendText(Environment.NewLine);
                for (int i = 0; i < nodeNode.oMaxibusNode.eventList.Count(); i++)
                {
                    // Node events get two tabs, one more than the global trigger list above, which
                    // shows them nested under the node heading.
                    tbEvents.AppendText("\t\t" + nodeNode.oMaxibusNode.eventList[i]);
                    tbEvents.AppendText(Environment.NewLine);
                }
                tbEvents.SelectionStart = 0;
                tbEvents.ScrollToCaret();
                bIsEventsNode = true;
            }

            // Shows the first nInputCount or nOutputCount rows and hides the rest; for nodes other
            // than pin nodes both counts stay 0, so every row is hidden. Every row except the last
            // one (63) gets a bottom border.
            for (Int32 i = 0; i < 64; i++)
            {
                Boolean bHasInput = (i < nInputCount);
                Boolean bHasOutput = (i < nOutputCount);
                Boolean bHasBottomBorder = (i < 63);
                gridInput.ShowLine(i, bHasInput, bHasBottomBorder);
                gridOutput.ShowLine(i, bHasOutput, bHasBottomBorder);
            }

            deviceDetails.Visible = bIsDeviceNode;
            panelInput.Visible = bIsInputsNode;
            panelOutput.Visible = bIsOutputsNode;
            tbEvents.Visible = bIsEventsNode;

            BtnDelete.Enabled = !bNoDevice;
            lbNoAlarmDevices.Visible = bNoDevice;

            // A device can only be added while there are fewer than 16.
            BtnAdd.Enabled = (devicesTreeView.Nodes.Count < 16);

            Int32 nIndex = -1;
            selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode != null) 
            {
                // IndexOf only searches the top-level nodes, so a selected child node gives -1 and
                // both move buttons are disabled.
                nIndex = devicesTreeView.Nodes.IndexOf(selectedNode);
            }
            BtnUp.Enabled = (nIndex > 0);
            BtnDown.Enabled = (nIndex >= 0 && nIndex < (devicesTreeView.Nodes.Count-1));
            // Clears the scan result on every refresh; scan handlers that select a node must write
            // their result after the selection.
            deviceDetails.SetScanResult("");
        }

        /// <summary>
        /// Port numbers outside 0 to 255 are ignored, so they can never be flagged.
        /// </summary>
        public void SetInUseCamPorts(Int32 nPort, bool bInUse)
        {
            if (nPort >= 0 && nPort <= 255)
            {
                m_bInUseCamPorts[nPort] = bInUse;
            }
        }

        private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
        {
            AlarmSettingsAddDeviceForm oForm = new AlarmSettingsAddDeviceForm(m_bEmbeddedMode);
            m_oSubForm = oForm;
            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            // The dialog is stored in m_oSubForm only while it is shown modally.
            oForm.ShowDialog(this);
            m_oSubForm = null;
            if (oForm.m_bAccepted)
            {
                String sName = "Device";
                BriveVan.stAlarmDevice oDevice = new BriveVan.stAlarmDevice();
                Int32 nInputCount = 0;
                Int32 nOutputCount = 0;
                BriveVan.EAlarmType nDefaultInputType = BriveVan.EAlarmType.NormallyOpen;
                BriveVan.EAlarmType nDefaultOutputType = BriveVan.EAlarmType.NormallyOpen;
                // Fills in the name, the device settings, the pin counts and the default pin types
                // chosen in the dialog.
                oForm.GetDevice(ref sName, ref oDevice, ref nInputCount, ref nOutputCount, ref nDefaultInputType, ref nDefaultOutputType);
                oDevice.NetworkAddress = "192.168.105.203";
                oDevice.NetworkUsername = "user";
                oDevice.NetworkPassword = "0000";
                AddNewDevice(sName, ref oDevice, nInputCount, nOutputCount, nDefaultInputType, nDefaultOutputType);
            }
            oForm.Dispose();
        }

        /// <summary>
        /// Adds the device at the end of the list, with pins set to the chosen default types, no
        /// event triggers and no bus ports, then selects and expands it.
        /// </summary>
        private void AddNewDevice(String sName, ref BriveVan.stAlarmDevice oAlarmDevice, Int32 nInputCount, Int32 nOutputCount, BriveVan.EAlarmType nDefaultInputType, BriveVan.EAlarmType nDefaultOutputType)
        {
            // The count is read before the node is added, so afterwards this index points to the
            // new node.
            Int32 nIndex = devicesTreeView.Nodes.Count;

            BriveVan.AlarmPins inputPins = new BriveVan.AlarmPins();
            inputPins.nCount = nInputCount;
            // Only the first nInputCount pins get the default type; any pins after them keep
            // whatever the new AlarmPins holds.
            for (Int32 i = 0; i < nInputCount; i++)
            {
                inputPins.nType[i] = nDefaultInputType;
            }

            BriveVan.AlarmPins outputPins = new BriveVan.AlarmPins();
            outputPins.nCount = nOutputCount;  
            for (Int32 i = 0; i < nOutputCount; i++)
            {
                outputPins.nType[i] = nDefaultOutputType;
            }
            
            BriveVan.EventTriggers oEventTriggers = new BriveVan.EventTriggers();

            BriveVan.Maxibus oMaxibus = new BriveVan.Maxibus();

            AddDevice(sName, ref oAlarmDevice, ref inputPins, ref outputPins, ref oEventTriggers, ref oMaxibus);
            devicesTreeView.Nodes[nIndex].Expand();
            // Selecting the node raises BeforeSelect, which saves edits to the node that was
            // selected before, and then AfterSelect, which refreshes the editors for the new
            // device.
            devicesTreeView.SelectedNode = devicesTreeView.Nodes[nIndex];
            deviceDetails.SetDevice(oAlarmDevice);
        }

        /// <summary>
        /// Builds one device node with children only for parts that have content, in a fixed order:
        /// Inputs, Outputs, Event Triggers, bus global triggers, then one node per bus port holding
        /// its bus nodes. A device with no pins, triggers or ports becomes a node with no children.
        /// </summary>
        private void AddDevice(String sName, ref BriveVan.stAlarmDevice oAlarmDevice, ref BriveVan.AlarmPins inputPins, ref BriveVan.AlarmPins outputPins, ref BriveVan.EventTriggers oEventTriggers, ref BriveVan.Maxibus oMaxibus)
        {
            DeviceTreeNode oDeviceNode = new DeviceTreeNode();
            oDeviceNode.Text = sName;
            oDeviceNode.oDevice = oAlarmDevice;
            if (inputPins.nCount > 0)
            {
                InputsTreeNode oInputsNode = new InputsTreeNode();
                oInputsNode.Text = m_sOemInputs;
                oInputsNode.oAlarmPins = inputPins;
                oDeviceNode.Nodes.Add(oInputsNode);
            }
            if (outputPins.nCount > 0)
            {
                OutputsTreeNode oOutputsNode = new OutputsTreeNode();
                oOutputsNode.Text = m_sOemOutputs;
                oOutputsNode.oAlarmPins = outputPins;
                oDeviceNode.Nodes.Add(oOutputsNode);
            }
            if (oEventTriggers.eventList.Count() > 0)
            {
                EventTriggersTreeNode oEventsNode = new EventTriggersTreeNode();
                oEventsNode.Text = m_sOemEventTriggers;
                oEventsNode.oEventTriggers = oEventTriggers;
                oDeviceNode.Nodes.Add(oEventsNode);
            }
            if (oMaxibus.globalTriggers.eventList.Count() > 0)
            {
                MaxibusGlobalTriggersTreeNode oEventsNode = new MaxibusGlobalTriggersTreeNode();
                oEventsNode.Text = m_sOemEventTriggers;
                oEventsNode.oEventTriggers = oMaxibus.globalTriggers;
                oDeviceNode.Nodes.Add(oEventsNode);
            }
            for (Int32 i = 0; i < oMaxibus.comList.Count; i++)
            {
                MaxibusComTreeNode oComNode = new MaxibusComTreeNode();
                oComNode.Text = oMaxibus.comList[i].oCom.sName;
                oComNode.oMaxibusCom = oMaxibus.comList[i].oCom;
                for (Int32 j = 0; j < oMaxibus.comList[i].nodeList.Count; j++)
                {
                    MaxibusNodeTreeNode oNodeNode = new MaxibusNodeTreeNode();
                    BriveVan.MaxibusNode oNode = oMaxibus.comList[i].nodeList[j];
                    // FillMaxibusTreeNode copies the name, ID and address and resets the event
                    // list, which the next line then replaces.
                    FillMaxibusTreeNode(ref oNode, ref oNodeNode);
                    // Assigns the source's event list object itself, so the tree node and the
                    // passed-in Maxibus data share one list.
                    oNodeNode.oMaxibusNode.eventList = oMaxibus.comList[i].nodeList[j].eventList;
                    oComNode.Nodes.Add(oNodeNode);
                }
                oDeviceNode.Nodes.Add(oComNode);
            }

            devicesTreeView.Nodes.Add(oDeviceNode);
        }

        private void BtnDelete_ButtonClick(object sender, ButtonEventArgs e)
        {
            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null) 
            {
                return;
            }
            // When a child such as Inputs is selected, the device it belongs to is removed
            // together with all of its children.
            if (selectedNode.Parent != null) 
            {
                selectedNode = selectedNode.Parent;
            }
            devicesTreeView.Nodes.Remove(selectedNode);
            EnableControls();
        }

        private void devicesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Runs while the old node is still the selected one, so the visible edits are saved into
        /// the node being left before AfterSelect loads the new one.
        /// </summary>
        private void devicesTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            UpdateSelectedNodeFromGui();
        }

        /// <summary>
        /// Copies the editor that is visible back into the selected node's data, the reverse of
        /// EnableControls. Event and bus nodes are read-only views, so nothing is copied for them.
        /// </summary>
        private void UpdateSelectedNodeFromGui()
        {
            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            else if (selectedNode.GetType() == typeof(DeviceTreeNode))
            {
                DeviceTreeNode deviceNode = (DeviceTreeNode)selectedNode;
                BriveVan.stAlarmDevice oAlarmDevice = new BriveVan.stAlarmDevice();
                deviceDetails.GetDevice(ref oAlarmDevice);
                deviceNode.oDevice = oAlarmDevice;
            }
            else if (selectedNode.GetType() == typeof(InputsTreeNode))
            {
                InputsTreeNode inputsNode = (InputsTreeNode)selectedNode;
                // All 64 names and types are saved, including those in hidden rows past the pin
                // count.
                for (Int32 i = 0; i < 64; i++)
                {
                    inputsNode.oAlarmPins.sCustomName[i] = GetAlarmInputName(i);
                    inputsNode.oAlarmPins.nType[i] = GetAlarmInputType(i);
                }
            }
            else if (selectedNode.GetType() == typeof(OutputsTreeNode))
            {
                OutputsTreeNode outputsNode = (OutputsTreeNode)selectedNode;
                for (Int32 i = 0; i < 64; i++)
                {
                    outputsNode.oAlarmPins.sCustomName[i] = GetAlarmOutputName(i);
                    outputsNode.oAlarmPins.nType[i] = GetAlarmOutputType(i);
                }
            }
        }

        private void panelLeft_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panelLeft.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }


        public void CloseSubForms()
        {
            if (m_oSubForm != null)
            {
                m_oSubForm.Close();
            }
        }



        /// <summary>
        /// Writes an id made of a letter for the device and a one-based pin number, so device 0 pin
        /// 0 shows as "A1" and device 2 pin 4 shows as "C5".
        /// </summary>
        private void SetAlarmInputPinId(Int32 nDeviceIndex, Int32 nPinIndex)
        {
            if (nPinIndex >= 0 && nPinIndex < 64)
            {
                gridInput.SetText(nPinIndex, 0, ((Char)(65 + ((Char)nDeviceIndex))).ToString() + (nPinIndex + 1).ToString());
            }
        }


        /// <summary>
        /// Indexes outside 0 to 63 are ignored here and in the matching name and id helpers, and
        /// those getters return an empty string.
        /// </summary>
        private void SetAlarmInputName(Int32 nIndex, String sName)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                gridInput.SetText(nIndex, 1, sName);
            }
        }

        private String GetAlarmInputName(Int32 nIndex)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                return gridInput.GetText(nIndex, 1);
            }
            return "";
        }

        private void SetAlarmOutputName(Int32 nIndex, String sName)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                gridOutput.SetText(nIndex, 1, sName);
            }
        }

        private void SetAlarmOutputPinId(Int32 nDeviceIndex, Int32 nPinIndex)
        {
            if (nPinIndex >= 0 && nPinIndex < 64)
            {
                gridOutput.SetText(nPinIndex, 0, ((Char)(65 + ((Char)nDeviceIndex))).ToString() + (nPinIndex + 1).ToString());
            }
        }

        private String GetAlarmOutputName(Int32 nIndex)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                return gridOutput.GetText(nIndex, 1);
            }
            return "";
        }


        /// <summary>
        /// Only 0 and 1 are accepted, matching the two entries in the input list; any other value
        /// leaves the row's current selection in place.
        /// </summary>
        private void SetAlarmInputType(Int32 nIndex, Int32 nType)
        {
            if (nIndex >= 0 && nIndex < 64 && nType >= 0 && nType <= 1)
            {
                gridInput.SetSelectedIndex(nIndex, 2, nType);
            }
        }

        private BriveVan.EAlarmType GetAlarmInputType(Int32 nIndex)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                // The list position is cast straight to the pin type, so position 1 is stored as
                // the second enum value.
                return (BriveVan.EAlarmType)(byte)gridInput.GetSelectedIndex(nIndex, 2);
            }
            return BriveVan.EAlarmType.NormallyOpen;
        }
 
        /// <summary>
        /// Accepts 0 to 6, matching the seven entries in the output list; any other value leaves
        /// the row's current selection in place.
        /// </summary>
        private void SetAlarmOutputType(Int32 nIndex, Int32 nType)
        {
            if (nIndex >= 0 && nIndex < 64 && nType >= 0 && nType <= 6)
            {
                gridOutput.SetSelectedIndex(nIndex, 2, nType);
            }
        }

        private BriveVan.EAlarmType GetAlarmOutputType(Int32 nIndex)
        {
            if (nIndex >= 0 && nIndex < 64)
            {
                return (BriveVan.EAlarmType)(byte)gridOutput.GetSelectedIndex(nIndex, 2);
            }
            return BriveVan.EAlarmType.NormallyOpen;
        }

        /// <summary>
        /// Replaces the whole tree. The five lists run in parallel, and entry i of each one belongs
        /// to device i, so the other lists need at least as many entries as alarmDevices.
        /// </summary>
        public void SetDevices(
            List<BriveVan.stAlarmDevice> alarmDevices,
            List<BriveVan.AlarmPins> inputPins,
            List<BriveVan.AlarmPins> outputPins,
            List<BriveVan.EventTriggers> eventTriggers,
            List<BriveVan.Maxibus> maxibuses)
        {
            devicesTreeView.Nodes.Clear();

            Int32 nDeviceCount = alarmDevices.Count;
            for (Int32 i=0; i<nDeviceCount; i++)
            {
                BriveVan.stAlarmDevice oAlarmDevice = alarmDevices[i];
                BriveVan.AlarmPins oInputPins = inputPins[i];
                BriveVan.AlarmPins oOutputPins = outputPins[i];
                BriveVan.EventTriggers oEventTriggers = eventTriggers[i];
                BriveVan.Maxibus oMaxibus = maxibuses[i];
                // The node text is built from the device type and model, not taken from a stored
                // name.
                String sDeviceName = BriveVan.AlarmTools.GetAlarmDeviceName(alarmDevices[i].AlarmDevice, alarmDevices[i].BoxDVxxModel, alarmDevices[i].AdvantechModel);
                AddDevice(sDeviceName, ref oAlarmDevice, ref oInputPins, ref oOutputPins, ref oEventTriggers, ref oMaxibus);
            }

            // Selecting the first device raises AfterSelect; EnableControls is still called below,
            // so the form is refreshed even when the list is empty.
            if (nDeviceCount > 0)
            {
                devicesTreeView.Nodes[0].Expand();
                devicesTreeView.SelectedNode = devicesTreeView.Nodes[0];
            }

            EnableControls();
        }


        /// <summary>
        /// The inverse of SetDevices: it clears the five lists and adds one entry to each list per
        /// top-level node, in tree order. A part with no child node is given an empty value, for
        /// example a pin set with count 0, so the lists stay aligned.
        /// </summary>
        public void GetDevices(
            ref List<BriveVan.stAlarmDevice> alarmDevices,
            ref List<BriveVan.AlarmPins> inputPins,
            ref List<BriveVan.AlarmPins> outputPins,
            ref List<BriveVan.EventTriggers> eventTriggers,
            ref List<BriveVan.Maxibus> maxibuses)
        {
            alarmDevices.Clear();
            inputPins.Clear();
            outputPins.Clear();
            eventTriggers.Clear();
            maxibuses.Clear();
            for (Int32 i=0; i<devicesTreeView.Nodes.Count; i++)
            {
                DeviceTreeNode deviceNode = (DeviceTreeNode)devicesTreeView.Nodes[i];
                alarmDevices.Add(deviceNode.oDevice);

                BriveVan.AlarmPins oInputPins = new BriveVan.AlarmPins();
                oInputPins.nCount = 0;
                BriveVan.AlarmPins oOutputPins = new BriveVan.AlarmPins();
                oOutputPins.nCount = 0;
                BriveVan.EventTriggers oEventTriggers = new BriveVan.EventTriggers();
                BriveVan.Maxibus oMaxibus = new BriveVan.Maxibus();

                for (Int32 j = 0; j < deviceNode.Nodes.Count; j++)
                {
                    if (deviceNode.Nodes[j].GetType() == typeof(InputsTreeNode))
                    {
                        oInputPins = ((InputsTreeNode)deviceNode.Nodes[j]).oAlarmPins;
                    }
                    else if (deviceNode.Nodes[j].GetType() == typeof(OutputsTreeNode))
                    {
                        oOutputPins = ((OutputsTreeNode)deviceNode.Nodes[j]).oAlarmPins;
                    }
                    else if (deviceNode.Nodes[j].GetType() == typeof(EventTriggersTreeNode))
                    {
                        oEventTriggers = ((EventTriggersTreeNode)deviceNode.Nodes[j]).oEventTriggers;
                    }
                    else if (deviceNode.Nodes[j].GetType() == typeof(MaxibusGlobalTriggersTreeNode))
                    {
                        MaxibusGlobalTriggersTreeNode eventsNode = (MaxibusGlobalTriggersTreeNode)deviceNode.Nodes[j];
                        oMaxibus.globalTriggers = eventsNode.oEventTriggers;
                    }
                    else if (deviceNode.Nodes[j].GetType() == typeof(MaxibusComTreeNode))
                    {
                        MaxibusComTreeNode comNode = (MaxibusComTreeNode)deviceNode.Nodes[j];
                        BriveVan.MaxibusComAndNodes oCom = new BriveVan.MaxibusComAndNodes();

                        oCom.oCom = comNode.oMaxibusCom;
                        for (Int32 k = 0; k < comNode.Nodes.Count; k++)
                        {
                            MaxibusNodeTreeNode nodeNode = (MaxibusNodeTreeNode)comNode.Nodes[k];
                            oCom.nodeList.Add(nodeNode.oMaxibusNode);
                        }

                        // Bus ports are added in the order their nodes appear under the device.
                        oMaxibus.comList.Add(oCom);
                    }
                }
                inputPins.Add(oInputPins);
                outputPins.Add(oOutputPins);
                eventTriggers.Add(oEventTriggers);
                maxibuses.Add(oMaxibus);
            }
        }

        /// <summary>
        /// Saves the visible edits while the node that moves is still selected, then moves that
        /// device one place up and selects it again. A child node gives index -1 and is not moved.
        /// </summary>
        private void BtnUp_ButtonClick(object sender, ButtonEventArgs e)
        {
            UpdateSelectedNodeFromGui();

            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            // Only the top-level list is searched, so only a device node can be moved.
            Int32 nIndex = devicesTreeView.Nodes.IndexOf(selectedNode);
            if (nIndex <= 0)
            {
                return;
            }

            devicesTreeView.Nodes.RemoveAt(nIndex);
            devicesTreeView.Nodes.Insert(nIndex-1, selectedNode);
            devicesTreeView.SelectedNode = selectedNode;
        }

        /// <summary>
        /// Mirrors the move up: the last device, or a child node that gives -1, is left where it
        /// is.
        /// </summary>
        private void BtnDown_ButtonClick(object sender, ButtonEventArgs e)
        {
            UpdateSelectedNodeFromGui();

            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            Int32 nIndex = devicesTreeView.Nodes.IndexOf(selectedNode);
            if (nIndex < 0 || nIndex >= (devicesTreeView.Nodes.Count - 1))
            {
                return;
            }

            devicesTreeView.Nodes.RemoveAt(nIndex);
            devicesTreeView.Nodes.Insert(nIndex + 1, selectedNode);
            devicesTreeView.SelectedNode = selectedNode;
        }

        /// <summary>
        /// Applies scan output to the selected device only when that device is a top-level node;
        /// bus devices and the three GFence models each rebuild their children from the lines, and
        /// any other type ignores the scan.
        /// </summary>
        public void SetScanResult(ref List<String> strList)
        {
            TreeNode selectedNode = devicesTreeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            int nIndex = devicesTreeView.Nodes.IndexOf(selectedNode);
            if (nIndex < 0)
            {
                return;
            }

            if (selectedNode.GetType() == typeof(DeviceTreeNode))
            {
                DeviceTreeNode deviceNode = (DeviceTreeNode)selectedNode;
                BriveVan.stAlarmDevice oDevice = deviceNode.oDevice;
                if (oDevice.AlarmDevice == EAlarmDevice.Maxibus) 
                {
                    SetScanResultMaxibus(ref selectedNode, nIndex, ref strList);
                }
                else if (oDevice.AlarmDevice == EAlarmDevice.GFence600)
                {
                    SetScanResultGFence(ref selectedNode, nIndex, ref strList);
                }
                else if (oDevice.AlarmDevice == EAlarmDevice.GFence600Z)
                {
                    SetScanResultGFence(ref selectedNode, nIndex, ref strList);
                }
                else if (oDevice.AlarmDevice == EAlarmDevice.GFence2400)
                {
                    SetScanResultGFence(ref selectedNode, nIndex, ref strList);
                }
            }
        }

        /// <summary>
        /// Rebuilds the device's children from scan lines. Lines before the first "COMn" line that
        /// do not start with "Maxibus" become global triggers; each four-character COM line starts
        /// a port node; each line starting with tab and '#' starts a bus node under the current
        /// port; any other line is added to the current bus node's events with its tabs removed.
        /// </summary>
        public void SetScanResultMaxibus(ref TreeNode oNode, int index, ref List<String> strList)
        {
            // The device is taken out of the tree while its children are rebuilt and is put back
            // at the same index below, so the order of devices is kept.
            devicesTreeView.Nodes.RemoveAt(index);
            oNode.Nodes.Clear();
            Boolean comSection = false;
            String result = "Scan Failed!";
            if (strList.Count > 0) 
            {
                // The first line is shown as the scan result; it is also fed through the loop
                // below like every other line.
                result = strList[0];
                MaxibusComTreeNode oComNode = null;
                MaxibusNodeTreeNode oNodeNode = null;
                MaxibusGlobalTriggersTreeNode oGlobalTriggersNode = null;
                for (int i = 0; i < strList.Count; i++)
                {
                    // Before the new port node starts, any pending global triggers, pending bus
                    // node and previous port are attached, so each one is added exactly once.
                    if (strList[i].StartsWith("COM") && strList[i].Length == 4)
                    {
                        comSection = true;
                        if (oGlobalTriggersNode != null)
                        {
                            oNode.Nodes.Add(oGlobalTriggersNode);
                        }
                        oGlobalTriggersNode = null;
                        if (oNodeNode != null && oComNode != null)
                        {
                            oComNode.Nodes.Add(oNodeNode);
                            oNodeNode = null;
                        }
                        if (oComNode != null)
                        {
                            oNode.Nodes.Add(oComNode);
                        }
                        oComNode = new MaxibusComTreeNode();
                        // A four-character line has no bracket, so the port name is the whole line
                        // and its type is empty.
                        ParseMaxibusComStr(strList[i], ref oComNode);
                    }
                    if (!comSection && !strList[i].StartsWith("Maxibus"))
                    {
                        if (oNodeNode != null && oComNode != null)
                        {
                            oComNode.Nodes.Add(oNodeNode);
                            oNodeNode = null;
                        }
                        if (oComNode != null)
                        {
                            oNode.Nodes.Add(oComNode);
                        }
                        oComNode = null;
                        if (oGlobalTriggersNode == null)
                        {
                            oGlobalTriggersNode = new MaxibusGlobalTriggersTreeNode();
                            oGlobalTriggersNode.Text = m_sOemEventTriggers;
                        }
                        oGlobalTriggersNode.oEventTriggers.eventList.Add(strList[i]);
                    }
                    if (strList[i].StartsWith("\t#"))
                    {
                        if (oNodeNode != null && oComNode != null)
                        {
                            oComNode.Nodes.Add(oNodeNode);
                        }
                        // Before a new bus node starts, the previous one is attached to the
                        // current port.
                        oNodeNode = new MaxibusNodeTreeNode();
                        ParseMaxibusNodeStr(strList[i], ref oNodeNode);
                    }
                    else
                    {
                        if (oNodeNode != null)
                        {
                            oNodeNode.oMaxibusNode.eventList.Add(strList[i].Replace("\t", ""));
                        }
                    }
                }
                // Attaches whatever is still pending when the lines run out.
                if (oNodeNode != null && oComNode != null)
                {
                    oComNode.Nodes.Add(oNodeNode);
                }
                if (oGlobalTriggersNode != null)
                {
                    oNode.Nodes.Add(oGlobalTriggersNode);
                }
                if (oComNode != null)
                {
                    oNode.Nodes.Add(oComNode);
                }
            }
            devicesTreeView.Nodes.Insert(index, oNode);
            devicesTreeView.Nodes[index].Expand();
            // Selecting the node runs EnableControls, which clears the scan result, so the result
            // is written after this line.
            devicesTreeView.SelectedNode = oNode;
            deviceDetails.SetScanResult(result);
        }

        /// <summary>
        /// The first line becomes the scan result and every later line becomes an event under one
        /// Event Triggers child; for example "OK", "Zone 1", "Zone 2" shows "OK" and lists two
        /// events. An empty list shows "Scan Failed!" and leaves the device with no children.
        /// </summary>
        public void SetScanResultGFence(ref TreeNode oNode, int index, ref List<String> strList)
        {
            devicesTreeView.Nodes.RemoveAt(index);
            oNode.Nodes.Clear();
            string result = "Scan Failed!";
            if (strList.Count > 0) 
            {
                result = strList[0];
                EventTriggersTreeNode oEvents = new EventTriggersTreeNode();
                oEvents.Text = m_sOemEventTriggers;
                for (int i = 1; i < strList.Count; i++)
                {
                    oEvents.oEventTriggers.eventList.Add(strList[i]);
                }
                oNode.Nodes.Add(oEvents);
            }
            devicesTreeView.Nodes.Insert(index, oNode);
            devicesTreeView.Nodes[index].Expand();
            devicesTreeView.SelectedNode = oNode;
            deviceDetails.SetScanResult(result);
        }

        private void deviceDetails_ButtonScan(object sender, ConnectionEventArgs e)
        {
            // Saves the edits in the details control into the device node before the host is asked
            // to scan, so the node holds the settings that are on screen.
            UpdateSelectedNodeFromGui();
            OnButtonScan(e);
        }

        /// <summary>
        /// Splits a port line at '[': "COM3 [Bus]" gives the name "COM3" and the type "Bus". A line
        /// with no bracket, or with more than one, keeps the whole line as the name and leaves the
        /// type empty.
        /// </summary>
        private void ParseMaxibusComStr(String s, ref MaxibusComTreeNode oCom)
        {
            String sName = s;
            String sType = "";
            String[] strList = s.Split(new Char[] { '[' });
            if (strList.Count() == 2)
            {
                sName = strList[0].Trim();
                String[] strType = strList[1].Split(new Char[] { ']' });
                if (strType.Count() >= 1) 
                {
                    sType = strType[0];
                }
            }
            oCom.Text = sName;
            oCom.oMaxibusCom.sName = sName;
            oCom.oMaxibusCom.sType = sType;
        }

        /// <summary>
        /// An address of 0 means none: "Door" with 5 gives "Door [Addr: 5]", and "Door" with 0
        /// gives just "Door".
        /// </summary>
        private String FormatMaxibusTreeNodeLabel(String sNodeName, Int32 nNodeAddr)
        {
            String sLabel = sNodeName;
            if (nNodeAddr != 0)
            {
                sLabel += " [Addr: " + nNodeAddr.ToString() + "]";
            }
            return sLabel;
        }

        private void FillMaxibusTreeNode(ref BriveVan.MaxibusNode oNode, ref MaxibusNodeTreeNode oTreeNode)
        {
            oTreeNode.Text = FormatMaxibusTreeNodeLabel(oNode.sName, oNode.nAddr);
            oTreeNode.oMaxibusNode.sName = oNode.sName;
            oTreeNode.oMaxibusNode.nId = oNode.nId;
            oTreeNode.oMaxibusNode.nAddr = oNode.nAddr;
            oTreeNode.oMaxibusNode.eventList = new List<String>();
        }

        /// <summary>
        /// Parses a bus node line: for "\t#12 Door [Addr:5]", the digits after the "\t#" give ID
        /// 12, the text after the first space gives "Door [Addr:5]", the digits right after
        /// "[Addr:" give address 5, and the trimmed rest gives the name "Door". When digits are
        /// missing, TryParse leaves 0.
        /// </summary>
        private void ParseMaxibusNodeStr(String s, ref MaxibusNodeTreeNode oNode)
        {
            String str = s;
            if (s.StartsWith("\t#"))
            {
                str = s.Substring(2);
            }
            oNode.oMaxibusNode.nId = 0;
            Int32.TryParse(Regex.Match(str, @"^\d+").ToString(), out oNode.oMaxibusNode.nId);
            oNode.oMaxibusNode.eventList = new List<String>();

            // The search works on the original line; with no space, IndexOf gives -1, so the whole
            // line is used.
            str = s.Substring(s.IndexOf(' ') + 1);
            oNode.oMaxibusNode.nAddr = 0;
            Int32 nAddrIndex = str.IndexOf("[Addr:");
            // "[Addr:" is only looked for after position 0, so a name has to come before it.
            if (nAddrIndex > 0)
            {
                Int32.TryParse(Regex.Match(str.Substring(nAddrIndex+6), @"^\d+").ToString(), out oNode.oMaxibusNode.nAddr);
                str = str.Substring(0, nAddrIndex);
            }
            str = str.Trim();
            oNode.oMaxibusNode.sName = str;
            oNode.Text = FormatMaxibusTreeNodeLabel(oNode.oMaxibusNode.sName, oNode.oMaxibusNode.nAddr);
        }


    }
}
