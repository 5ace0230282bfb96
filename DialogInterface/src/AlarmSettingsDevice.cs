/*
 * Lets the user pick one kind of alarm input device and edit its connection settings, showing one
 * of three overlapping panels for that kind. The constructor fills the COM port and device ID
 * lists, then FillInterface builds the device and model lists. LoadOemSkin swaps in a translated
 * "none" caption and rebuilds those lists, keeping the current selections. SetDevice clamps a
 * settings record and copies it into the controls; GetDevice reads the controls back by combo
 * index. Because of this, the order of each list must match the enum values it is cast to.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    public partial class AlarmSettingsDevice : UserControl
    {
        /// <summary>
        /// Gets its path from LoadOemSkin; FillInterface reads the caption fields it updates.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        
        /// <summary>
        /// Only the "none" caption is replaced by a translation; the other names stay fixed. Their
        /// order in FillInterface sets the index that GetDevice casts to EAlarmDevice.
        /// </summary>
        string m_sOemAlarmDeviceNone = "None";
        string m_sAlarmDevice0 = "Provideo GPIO";
        string m_sAlarmDevice1 = "DV76XX";
        string m_sAlarmDevice2 = "ONVIF";
        string m_sAlarmDevice3 = "Advantech";
        string m_sAlarmDevice4 = "Maxibus";

        /// <summary>
        /// List position 0..2 is cast to EBoxDVxxModel, so these names must stay in enum order.
        /// </summary>
        string m_sOemAlarmBoxModel0 = "DV7608";
        string m_sOemAlarmBoxModel1 = "DV7609";
        string m_sOemAlarmBoxModel2 = "DV7616";

        public AlarmSettingsDevice()
        {
            InitializeComponent();

            //Init Devices and Com Ports
            {
                comboComPort1.Clear();
                // Adds COM1..COM20. The stored ComPort is the zero-based index, so COM1 is 0, and
                // SetDevice clamps it to 19.
                for (int I = 1; I <= 20; ++I)
                {
                    comboComPort1.AddString("COM" + I);
                }
                comboComPort1.SelectedIndex = 0;
            }
            {
                comboDeviceId1.Clear();
                // Adds 256 entries, so the index equals the ID itself (0..255). This matches the
                // clamp in SetDevice.
                for (int I = 0; I <= 255; ++I)
                {
                    comboDeviceId1.AddString("" + I);
                }
                comboDeviceId1.SelectedIndex = 0;
            }

            // The designer leaves the lists at index -1, so this first fill selects entry 0 in
            // each.
            FillInterface();
        }

        private void AlarmSettingsDevice_Load(object sender, EventArgs e)
        {
            // The designer places the panels apart. Load stacks them at panelIp1's position, so
            // whichever panel is visible appears in the same place.
            panelSerial.Location = panelIp1.Location;
            panelAdvantech.Location = panelIp1.Location;

            EnableControls();
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //public methods
        ////////////////////////////////////////////////////////////////////////////////////
        public void LoadOemSkin(string oPath, string sLang)
        {
            // If the caption file cannot be set, the English defaults stay and the lists are not
            // rebuilt.
            if (m_oIniFile.SetNewPathAndFileName(oPath,
               "\\Captions\\" + sLang + "\\", "AlarmSettings.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                //others
                m_sOemAlarmDeviceNone = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE_NONE",
                                               "None");

                // Rebuilds the lists so the translated "none" caption appears. The previous
                // selections survive.
                FillInterface();
            }
        }

        private void FillInterface()
        {
            int nIndex;
            {
                // Saves the selection before Clear. For example, device 3 stays 3 after a language
                // reload, while -1 on the first fill becomes 0.
                nIndex = comboDevice1.SelectedIndex;
                comboDevice1.Clear();
                comboDevice1.AddString(m_sOemAlarmDeviceNone);
                comboDevice1.AddString(m_sAlarmDevice0);
                comboDevice1.AddString(m_sAlarmDevice1);
                comboDevice1.AddString(m_sAlarmDevice2);
                comboDevice1.AddString(m_sAlarmDevice3);
                comboDevice1.AddString(m_sAlarmDevice4);
                if (nIndex < 0)
                    nIndex = 0;
                comboDevice1.SelectedIndex = nIndex;
            }
            {
                nIndex = comboModel1.SelectedIndex;
                comboModel1.Clear();
                comboModel1.AddString(m_sOemAlarmBoxModel0);
                comboModel1.AddString(m_sOemAlarmBoxModel1);
                comboModel1.AddString(m_sOemAlarmBoxModel2);
                if (nIndex < 0)
                    nIndex = 0;
                comboModel1.SelectedIndex = nIndex;
            }
            {
                nIndex = comboModelAdvantech.SelectedIndex;
                comboModelAdvantech.Clear();
                comboModelAdvantech.AddString("Adam-6060");
                comboModelAdvantech.AddString("Adam-6266");
                comboModelAdvantech.AddString("Adam-6050");
                if (nIndex < 0)
                    nIndex = 0;
                comboModelAdvantech.SelectedIndex = nIndex;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //private methods
        ////////////////////////////////////////////////////////////////////////////////////

        private void EnableControls()
        {
            int nIndex = comboDevice1.SelectedIndex;

            // Index 3 shows address, port, user and password; 2 shows the serial model, port and
            // ID; 4 shows the second network panel. Indices 0, 1 and 5 show no panel.
            panelIp1.Visible = (nIndex == 3);
            panelSerial.Visible = (nIndex == 2);
            panelAdvantech.Visible = (nIndex == 4);
        }

        public void GetDevice(ref stAlarmDevice oDevice)
        {
            // Combo indices are cast straight to enums. Reordering any AddString list changes the
            // saved meaning.
            oDevice.AlarmDevice = (EAlarmDevice)comboDevice1.SelectedIndex;
            oDevice.BoxDVxxModel = (EBoxDVxxModel)comboModel1.SelectedIndex;
            oDevice.ComPort = comboComPort1.SelectedIndex;
            oDevice.DeviceId = comboDeviceId1.SelectedIndex;
            oDevice.NetworkAddress = tbAddress1.Text;
            // Empty port text reads as 0. MaxLength 5 keeps the value within int range.
            int.TryParse(tbPort1.Text, out oDevice.NetworkPort);
            oDevice.NetworkUsername = tbUsername1.Text;
            oDevice.NetworkPassword = tbPassword1.Text;
            oDevice.AdvantechModel = (EAdvantechModel)comboModelAdvantech.SelectedIndex;
            oDevice.AdvantechAddress = tbAddressAdvantech.Text;
            int.TryParse(tbPortAdvantech.Text, out oDevice.AdvantechPort);
        }

        public void SetDevice(stAlarmDevice oDevice)
        {
            //Limit the values
            {
                // Out-of-range values are pulled to the nearest bound before being used as combo
                // indices below.
                if ( oDevice.AlarmDevice < EAlarmDevice.None )
                    oDevice.AlarmDevice = EAlarmDevice.None;
                if (oDevice.AlarmDevice >= EAlarmDevice.GFence2400)
                    oDevice.AlarmDevice = EAlarmDevice.GFence2400;
            }
            {
                if (oDevice.BoxDVxxModel < EBoxDVxxModel.DV7608)
                    oDevice.BoxDVxxModel = EBoxDVxxModel.DV7608;
                if (oDevice.BoxDVxxModel >= EBoxDVxxModel.DV7616)
                    oDevice.BoxDVxxModel = EBoxDVxxModel.DV7616;
            }
            {
                if (oDevice.AdvantechModel < EAdvantechModel.Adam6060)
                    oDevice.AdvantechModel = EAdvantechModel.Adam6060;
                if (oDevice.AdvantechModel >= EAdvantechModel.Adam6050)
                    oDevice.AdvantechModel = EAdvantechModel.Adam6050;
            }
            {
                // For example, a ComPort of 25 becomes 19 (COM20), and a DeviceId of -3 becomes 0.
                if ( oDevice.ComPort < 0 )
                    oDevice.ComPort = 0;
                if ( oDevice.ComPort > 19 )
                    oDevice.ComPort = 19;
            }
            {
                if ( oDevice.DeviceId < 0 )
                    oDevice.DeviceId = 0;
                if ( oDevice.DeviceId > 255 )
                    oDevice.DeviceId = 255;
            }

            comboDevice1.SelectedIndex = (int)oDevice.AlarmDevice;
            comboModel1.SelectedIndex = (int)oDevice.BoxDVxxModel;
            comboComPort1.SelectedIndex = oDevice.ComPort;
            comboDeviceId1.SelectedIndex = oDevice.DeviceId;
            tbAddress1.Text = oDevice.NetworkAddress;
            tbPort1.Text = oDevice.NetworkPort.ToString();
            tbUsername1.Text = oDevice.NetworkUsername;
            tbPassword1.Text = oDevice.NetworkPassword;
            comboModelAdvantech.SelectedIndex = (int)oDevice.AdvantechModel;
            tbAddressAdvantech.Text = oDevice.AdvantechAddress;
            tbPortAdvantech.Text = oDevice.AdvantechPort.ToString();

            // Brings panel visibility in line with the device that was just loaded.
            EnableControls();
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //events
        ////////////////////////////////////////////////////////////////////////////////////
        private void comboDevice1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Only the device index decides which panel shows; the model handlers re-run the same
            // check.
            EnableControls();
        }

        private void comboModel1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            EnableControls();
        }

        private void comboModelAdvantech_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            EnableControls();
        }


    }
}
