/*
 * Runs a modeless talkback dialog. ShowAndStart shows and centres the form, picks the microphone
 * and connects. Connect opens a network session for the talkback service and hands its socket to
 * the talkback client. While connected, a timer polls the client to report a lost link and to
 * drive the level meter. StopAndHide stops both but only hides the form, so the same instance and
 * client are reused for the next session.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstDefines;
using VstNetworkConnector;
using GarneNix;
using VstTalkbackClient;
using VstTools;

namespace ClientInterface
{
    public partial class CmsAudioTalkbackForm : Form
    {
        private CIniFileTools m_oIniFile = new CIniFileTools();

        private TalkbackClient m_oTalkbackClient;
        /// <summary>
        /// Set by the Close button and cleared when read by WasClosedByButton, so each click is
        /// reported once.
        /// </summary>
        private bool m_bWasClosedByButton;

        /// <summary>
        /// These are the default status texts, which LoadOemSkin replaces with translated captions
        /// when the language file loads.
        /// </summary>
        private string m_sOemConnecting = "Connecting Audio Talkback...";
        private string m_sOemConnected = "Audio Talkback Connected.";
        private string m_sOemConnectionFailed = "Audio Talkback Connection Failed!";
        private string m_sOemConnectionLost = "Audio Talkback Connection Lost!";
        
        
        public CmsAudioTalkbackForm()
        {
            InitializeComponent();

            m_oTalkbackClient = new TalkbackClient();
        }

        public void CenterParent(Point oParentLocation, Size oParentSize)
        {
            // Centres on the given parent rectangle: a parent at X 100 with width 800 and a form
            // width of 360 give X = 100 + 440/2 = 320.
            Location = new Point(oParentLocation.X + (oParentSize.Width - Width)/2, oParentLocation.Y + (oParentSize.Height - Height)/2);
        }

        public void ShowAndStart(string sMicrophoneDevice, stNotifServerElement oServer, IWin32Window owner, Point oParentLocation, Size oParentSize)
        {
            // Stopped first so a tick left over from an earlier session cannot overwrite the
            // status while connecting.
            timer1.Enabled = false;

            Show(owner);
            CenterParent(oParentLocation, oParentSize);

            lbTalkbackServer.Text = oServer.sName;

            labelDesc.Text = m_sOemConnecting;
            // Connect blocks the UI thread, so the connecting text has to be painted now or it is
            // never seen.
            Refresh();

            m_oTalkbackClient.SetRecordingDevice(sMicrophoneDevice);

            if (Connect(oServer))
            {
                labelDesc.Text = m_sOemConnected;
                // The meter and loss check run only after a successful connect; on failure the
                // timer stays off and the meter keeps its last value.
                timer1.Enabled = true;
                return;
            }

            labelDesc.Text = m_sOemConnectionFailed;
        }

        private bool Connect(stNotifServerElement oServer)
        {
            var oVstNw = new NetworkConnector();
            if (!oVstNw.Start(ENetworkService.VST_AUDIO_TALKBACK_SERVER_TO_CLIENT, oServer.sAddressV4, oServer.nPort, oServer.sUsername, oServer.sPassword))
            {
                return false;
            }
            var oSocket = oVstNw.GetSocket();
            if (oSocket == null || m_oTalkbackClient == null)
            {
                oVstNw.Stop();
                return false;
            }
            // On failure both the client and the network session are stopped so no half-open
            // connection remains.
            if (!m_oTalkbackClient.StartFromSocket(ref oSocket))
            {
                m_oTalkbackClient.Stop();
                oVstNw.Stop();
                return false;
            }
            
            return true;
        }

        public void StopAndHide()
        {
            // The timer stops before the client so no tick reads a stopped client.
            timer1.Enabled = false;
            if (m_oTalkbackClient != null)
                m_oTalkbackClient.Stop();
            Hide();
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            StopAndHide();
            m_bWasClosedByButton = true;
        }

        public bool WasClosedByButton()
        {
            bool b = m_bWasClosedByButton;
            if(b)
                m_bWasClosedByButton = false;
            return b;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_oTalkbackClient != null && !m_oTalkbackClient.IsConnected())
            {
                // The lost text stays until the next ShowAndStart, while the meter keeps updating.
                labelDesc.Text = m_sOemConnectionLost;
            }
            if (m_oTalkbackClient == null)
            {
                usageMeter1.Percent = 0;
            }
            else
            {
                // The average level is scaled by 200, so 0.25 shows as 50 percent and 0.5 as 100.
                usageMeter1.Percent = (int)(m_oTalkbackClient.GetAvgSampledLevel() * 200);
            }
            
        }

        public void LoadOemSkin(string oPath,string sLang)
        {
            // Captions come from oPath\Captions\sLang\CMS.ini; if that file cannot be set, every
            // text keeps its current value.
            if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);

                m_sOemConnecting = m_oIniFile.Read("LABELS", "LB_TALKBACK_CONNECTING", "Connecting Audio Talkback...");
                m_sOemConnected = m_oIniFile.Read("LABELS", "LB_TALKBACK_CONNECTED", "Audio Talkback Connected.");
                m_sOemConnectionFailed = m_oIniFile.Read("LABELS", "LB_TALKBACK_CONNECTION_FAILED", "Audio Talkback Connection Failed!");
                m_sOemConnectionLost = m_oIniFile.Read("LABELS", "LB_TALKBACK_CONNECTION_LOST", "Audio Talkback Connection Lost!");
            }
        }
    }
}
