/*
 * Video source part of the communication settings. ConnectionType decides what shows: the stream
 * choice of a network camera (VideoSourceSelectorNetwork) for Network, the server and its streams
 * (VideoSourceSelectorNetServer) for AnalogViaNetServer, and for LocalCard (a capture card) the
 * local source and video standard combos with an Adjust button. The two network parts keep their own
 * stream choices (NetCam... and NetServer... members); stream profiles, RTSP and ONVIF ids are
 * registered with both, the protocol id of the camera goes to the network camera part only.
 * GetDynamicHeight reports the height of the part shown (0 when it has nothing to show). Changes
 * in any part are raised as VideoSourceChanged (nParam1 0 for a source or main stream change, 1
 * for a sub-stream change); the Adjust button, hidden in wizard modes, raises ButtonAdjust.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// Acts as the single entry point between the host and two child selectors plus a local-card
    /// panel. Protocol ids, stream profiles and server lists go in here and are forwarded to each
    /// child that uses them. Stream choices are read back straight from the children's getters, so
    /// nothing is cached here. The only state of its own is the connection type and the wizard
    /// mode, and both setters end in EnableControls, so visibility follows the latest value of
    /// each. Child change events are passed on unchanged, while the local combos build new event
    /// args.
    /// </summary>
    public class VideoSourceSelector : UserControl
    {
        public event GarneNix.SimpleEventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged(GarneNix.SimpleEventArgs e)
        {
            // Checks for subscribers first, since invoking a null delegate would throw.
            if (VideoSourceChanged != null)
                VideoSourceChanged(this, e);
        }

        public event EventHandler ButtonAdjust;
        protected virtual void OnButtonAdjust(EventArgs e)
        {
            if (ButtonAdjust != null)
                ButtonAdjust(this, e);
        }

        private VideoSourceSelectorNetwork videoSourceSelectorNetwork1;
        private VideoSourceSelectorNetServer videoSourceSelectorNetServer1;
        private System.Windows.Forms.Panel panelLocal;
        private GalraRo.VstLabelV02 lbLocalVideoSource;
        private GalraRo.VstComboBoxV03 comboLocalVideoSource;
        private GalraRo.VstLabelV02 lbLocalVideoStandard;
        private GalraRo.VstComboBoxV03 comboLocalVideoStandard;
        private GalraRo.VstButtonV04 BtnAdjust;

        /// <summary>
        /// Network by default, so the network camera part is the one shown right after
        /// construction.
        /// </summary>
        private BriveVan.ECamConnectionType m_eConnectionType = BriveVan.ECamConnectionType.Network;
        /// <summary>
        /// 0 outside the wizard; any wizard mode hides the Adjust button.
        /// </summary>
        private int m_nWizardMode = 0;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public VideoSourceSelector()
        {
            InitializeComponent();

            // Index 0 is NTSC and 1 PAL.
            comboLocalVideoStandard.AddString("NTSC");
            comboLocalVideoStandard.AddString("PAL");
            // This selection may raise the combo's change event, but no outside handler can be
            // attached yet inside the constructor, so nothing reaches a host.
            comboLocalVideoStandard.SelectedIndex = 0;

            // The designer leaves all three parts visible on top of each other; this applies the
            // default type and mode.
            EnableControls();
        }

        public BriveVan.ECamConnectionType ConnectionType
        {
            get { return m_eConnectionType; }
            set { m_eConnectionType = value; EnableControls(); }
        }

        private void EnableControls()
        {
            // Each part matches a different type, so at most one is visible, and a type outside
            // the three hides all of them.
            videoSourceSelectorNetwork1.Visible = (m_eConnectionType == BriveVan.ECamConnectionType.Network);
            videoSourceSelectorNetServer1.Visible = (m_eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer);
            panelLocal.Visible = (m_eConnectionType == BriveVan.ECamConnectionType.LocalCard);
            // BtnAdjust lives inside panelLocal, so it shows only when the local part is shown and
            // the wizard mode is 0.
            BtnAdjust.Visible = (m_nWizardMode == 0);
        }

        /// <summary>
        /// Height of the part shown for the connection type; the local part is its two rows.
        /// </summary>
        public int GetDynamicHeight()
        {
            // The network part has no zero check, unlike the server case below, so its Top always
            // counts.
            if (m_eConnectionType == BriveVan.ECamConnectionType.Network)
                return videoSourceSelectorNetwork1.Top + videoSourceSelectorNetwork1.GetDynamicHeight();
            if (m_eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer)
            {
                int nHeight = videoSourceSelectorNetServer1.GetDynamicHeight();
                // Example: a server part at Top 0 reporting 90 gives 90. Reporting 0 gives 0
                // whatever its Top is, so an empty server part takes no room.
                return nHeight > 0 ? videoSourceSelectorNetServer1.Top + nHeight : 0;
            }
            if (m_eConnectionType == BriveVan.ECamConnectionType.LocalCard)
                return panelLocal.Top + comboLocalVideoStandard.Top + comboLocalVideoStandard.Height;
            // Any other connection type shows no part, so it needs no height.
            return 0;
        }

        public void SetWizardMode(int nMode)
        {
            // Only the Adjust button depends on the mode; which part shows still follows
            // ConnectionType.
            m_nWizardMode = nMode;
            EnableControls();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The children reuse the same path and language only when General.ini is found here. A
            // failed lookup therefore leaves the children's designer captions in place as well.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                videoSourceSelectorNetwork1.LoadOemSkin(oPath, sLang);
                videoSourceSelectorNetServer1.LoadOemSkin(oPath, sLang);
            }
        }

        #region Protocols and stream profiles

        public void SetProtocolId(int nProtocolId)
        {
            // Only the network camera part takes this id; the server part is not told about it.
            videoSourceSelectorNetwork1.SetProtocolId(nProtocolId);
        }

        public void SetRtspProtocolId(int nProtocolId)
        {
            videoSourceSelectorNetwork1.SetRtspProtocolId(nProtocolId);
            videoSourceSelectorNetServer1.SetRtspProtocolId(nProtocolId);
        }

        public void SetOnvifProtocolId(int nProtocolId)
        {
            videoSourceSelectorNetwork1.SetOnvifProtocolId(nProtocolId);
            videoSourceSelectorNetServer1.SetOnvifProtocolId(nProtocolId);
        }

        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            // Stream id support goes to the network camera part only.
            videoSourceSelectorNetwork1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }

        public void ClearStreamProfileList()
        {
            videoSourceSelectorNetwork1.ClearStreamProfileList();
            videoSourceSelectorNetServer1.ClearStreamProfileList();
        }

        public void AddStreamProfile(int nProtocolId, string sName)
        {
            // Every profile is added to both children, which keeps their lists in step when filled
            // only through this class.
            videoSourceSelectorNetwork1.AddStreamProfile(nProtocolId, sName);
            videoSourceSelectorNetServer1.AddStreamProfile(nProtocolId, sName);
        }

        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            // nIndex and nProtocolId go unchanged to both children; how they pick the profile is
            // up to each child.
            videoSourceSelectorNetwork1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
            videoSourceSelectorNetServer1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }

        public void ClearAllStreamProfileDesc()
        {
            videoSourceSelectorNetwork1.ClearAllStreamProfileDesc();
            videoSourceSelectorNetServer1.ClearAllStreamProfileDesc();
        }

        #endregion

        #region Network camera

        public int GetNetCamStreamProfile()
        {
            // Reads the child even while the network part is hidden, returning whatever was last
            // chosen or set there.
            return videoSourceSelectorNetwork1.GetStreamProfile();
        }

        public void SetNetCamStreamProfile(int nIndex)
        {
            videoSourceSelectorNetwork1.SetStreamProfile(nIndex);
        }

        public int GetNetCamSubStreamProfile()
        {
            return videoSourceSelectorNetwork1.GetSubStreamProfile();
        }

        public void SetNetCamSubStreamProfile(int nIndex)
        {
            videoSourceSelectorNetwork1.SetSubStreamProfile(nIndex);
        }

        public int GetNetCamStreamID()
        {
            return videoSourceSelectorNetwork1.GetStreamID();
        }

        public void SetNetCamStreamID(int nIndex)
        {
            videoSourceSelectorNetwork1.SetStreamID(nIndex);
        }

        #endregion

        #region Network server

        public void ClearNetServerList()
        {
            videoSourceSelectorNetServer1.ClearNetServerList();
        }

        public void AddNetServer(string sName, int nProtocolId)
        {
            // The server list lives only in the server part, each name paired with its protocol
            // id.
            videoSourceSelectorNetServer1.AddNetServer(sName, nProtocolId);
        }

        public int GetNetServer()
        {
            return videoSourceSelectorNetServer1.GetNetServer();
        }

        public void SetNetServer(int nIndex)
        {
            videoSourceSelectorNetServer1.SetNetServer(nIndex);
        }

        public int GetNetServerStreamProfile()
        {
            return videoSourceSelectorNetServer1.GetStreamProfile();
        }

        public void SetNetServerStreamProfile(int nIndex)
        {
            videoSourceSelectorNetServer1.SetStreamProfile(nIndex);
        }

        public int GetNetServerSubStreamProfile()
        {
            return videoSourceSelectorNetServer1.GetSubStreamProfile();
        }

        public void SetNetServerSubStreamProfile(int nIndex)
        {
            videoSourceSelectorNetServer1.SetSubStreamProfile(nIndex);
        }

        public int GetNetServerStreamID()
        {
            return videoSourceSelectorNetServer1.GetStreamID();
        }

        public void SetNetServerStreamID(int nIndex)
        {
            videoSourceSelectorNetServer1.SetStreamID(nIndex);
        }

        #endregion

        #region Local card

        public void ClearLocalVideoSourceList()
        {
            comboLocalVideoSource.Clear();
        }

        public void AddLocalVideoSource(string sName)
        {
            // Sources are appended in call order, and that position is the index used by
            // SetLocalVideoSource and GetLocalVideoSource.
            comboLocalVideoSource.AddString(sName);
        }

        public int GetLocalVideoSource()
        {
            return comboLocalVideoSource.SelectedIndex;
        }

        /// <summary>
        /// Returns 1 when the index names a listed source and is selected, otherwise 0 with the
        /// selection unchanged.
        /// </summary>
        public int SetLocalVideoSource(int nIndex)
        {
            // Example: with two sources listed, 2 or -1 return 0 and keep the selection, while 1
            // selects the second and returns 1.
            if (nIndex < 0 || nIndex >= comboLocalVideoSource.GetCount())
                return 0;
            comboLocalVideoSource.SelectedIndex = nIndex;
            return 1;
        }

        public int GetLocalVideoStandard()
        {
            return comboLocalVideoStandard.SelectedIndex;
        }

        public void SetLocalVideoStandard(int nIndex)
        {
            // No range check here, unlike SetLocalVideoSource; the constructor lists only indexes
            // 0 and 1.
            comboLocalVideoStandard.SelectedIndex = nIndex;
        }

        #endregion

        #region Child events

        private void videoSourceSelectorNetwork1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // The child's args are forwarded unchanged, with this control as sender.
            OnVideoSourceChanged(e);
        }

        private void videoSourceSelectorNetServer1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnVideoSourceChanged(e);
        }

        private void comboLocalVideoSource_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // Builds new args with first value 0 and the current index as the second value; local
            // changes never report the sub-stream value 1.
            OnVideoSourceChanged(new GarneNix.SimpleEventArgs(0, comboLocalVideoSource.SelectedIndex));
        }

        private void comboLocalVideoStandard_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // The same first value 0 is used for a standard change. A handler cannot tell it from
            // a source change by that value and must read both getters.
            OnVideoSourceChanged(new GarneNix.SimpleEventArgs(0, comboLocalVideoStandard.SelectedIndex));
        }

        private void BtnAdjust_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The click's ButtonEventArgs are passed on as they are, typed as EventArgs.
            OnButtonAdjust(e);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the container holding the labels; child controls are disposed by the
                // base class through Controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three parts are placed at the origin and overlap, and EnableControls decides which
        /// one shows. The control's height of 119 matches the server part, the tallest of the
        /// three. In the 56-pixel local panel, the rows sit at y 0 and 30, with Adjust beside the
        /// standard combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoSourceSelectorNetwork1 = new DialogInterface.VideoSourceSelectorNetwork();
            this.videoSourceSelectorNetServer1 = new DialogInterface.VideoSourceSelectorNetServer();
            this.panelLocal = new System.Windows.Forms.Panel();
            this.lbLocalVideoSource = new GalraRo.VstLabelV02(this.components);
            this.comboLocalVideoSource = new GalraRo.VstComboBoxV03();
            this.lbLocalVideoStandard = new GalraRo.VstLabelV02(this.components);
            this.comboLocalVideoStandard = new GalraRo.VstComboBoxV03();
            this.BtnAdjust = new GalraRo.VstButtonV04();
            this.panelLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoSourceSelectorNetwork1
            // 
            this.videoSourceSelectorNetwork1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.videoSourceSelectorNetwork1.Location = new System.Drawing.Point(0, 0);
            this.videoSourceSelectorNetwork1.Name = "videoSourceSelectorNetwork1";
            this.videoSourceSelectorNetwork1.Size = new System.Drawing.Size(361, 84);
            this.videoSourceSelectorNetwork1.TabIndex = 0;
            this.videoSourceSelectorNetwork1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.videoSourceSelectorNetwork1_VideoSourceChanged);
            // 
            // videoSourceSelectorNetServer1
            // 
            this.videoSourceSelectorNetServer1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.videoSourceSelectorNetServer1.Location = new System.Drawing.Point(0, 0);
            this.videoSourceSelectorNetServer1.Name = "videoSourceSelectorNetServer1";
            this.videoSourceSelectorNetServer1.Size = new System.Drawing.Size(364, 119);
            this.videoSourceSelectorNetServer1.TabIndex = 1;
            this.videoSourceSelectorNetServer1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.videoSourceSelectorNetServer1_VideoSourceChanged);
            // 
            // panelLocal
            // 
            this.panelLocal.Controls.Add(this.BtnAdjust);
            this.panelLocal.Controls.Add(this.comboLocalVideoStandard);
            this.panelLocal.Controls.Add(this.lbLocalVideoStandard);
            this.panelLocal.Controls.Add(this.comboLocalVideoSource);
            this.panelLocal.Controls.Add(this.lbLocalVideoSource);
            this.panelLocal.Location = new System.Drawing.Point(0, 0);
            this.panelLocal.Name = "panelLocal";
            this.panelLocal.Size = new System.Drawing.Size(366, 56);
            this.panelLocal.TabIndex = 2;
            // 
            // lbLocalVideoSource
            // 
            this.lbLocalVideoSource.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbLocalVideoSource.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbLocalVideoSource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbLocalVideoSource.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbLocalVideoSource.Location = new System.Drawing.Point(0, 3);
            this.lbLocalVideoSource.Name = "lbLocalVideoSource";
            this.lbLocalVideoSource.Size = new System.Drawing.Size(110, 22);
            this.lbLocalVideoSource.TabIndex = 4;
            this.lbLocalVideoSource.Tag = "LB_VIDEO_SOURCE";
            this.lbLocalVideoSource.Text = "Video Source:";
            // 
            // comboLocalVideoSource
            // 
            this.comboLocalVideoSource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboLocalVideoSource.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboLocalVideoSource.Location = new System.Drawing.Point(112, 0);
            this.comboLocalVideoSource.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboLocalVideoSource.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboLocalVideoSource.Name = "comboLocalVideoSource";
            this.comboLocalVideoSource.SelectedIndex = -1;
            this.comboLocalVideoSource.Size = new System.Drawing.Size(245, 24);
            this.comboLocalVideoSource.TabIndex = 0;
            this.comboLocalVideoSource.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboLocalVideoSource.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboLocalVideoSource_SelectedIndexChanged);
            // 
            // lbLocalVideoStandard
            // 
            this.lbLocalVideoStandard.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbLocalVideoStandard.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbLocalVideoStandard.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbLocalVideoStandard.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbLocalVideoStandard.Location = new System.Drawing.Point(0, 33);
            this.lbLocalVideoStandard.Name = "lbLocalVideoStandard";
            this.lbLocalVideoStandard.Size = new System.Drawing.Size(110, 22);
            this.lbLocalVideoStandard.TabIndex = 5;
            this.lbLocalVideoStandard.Tag = "LB_VIDEO_STANDARD";
            this.lbLocalVideoStandard.Text = "Video Standard:";
            // 
            // comboLocalVideoStandard
            // 
            this.comboLocalVideoStandard.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboLocalVideoStandard.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboLocalVideoStandard.Location = new System.Drawing.Point(112, 30);
            this.comboLocalVideoStandard.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboLocalVideoStandard.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboLocalVideoStandard.Name = "comboLocalVideoStandard";
            this.comboLocalVideoStandard.SelectedIndex = -1;
            this.comboLocalVideoStandard.Size = new System.Drawing.Size(120, 24);
            this.comboLocalVideoStandard.TabIndex = 1;
            this.comboLocalVideoStandard.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboLocalVideoStandard.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboLocalVideoStandard_SelectedIndexChanged);
            // 
            // BtnAdjust
            // 
            this.BtnAdjust.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAdjust.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdjust.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAdjust.Location = new System.Drawing.Point(237, 28);
            this.BtnAdjust.Name = "BtnAdjust";
            this.BtnAdjust.Size = new System.Drawing.Size(120, 28);
            this.BtnAdjust.TabIndex = 2;
            this.BtnAdjust.Tag = "BTN_ADJUST";
            this.BtnAdjust.Text = "Adjust";
            this.BtnAdjust.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAdjust_ButtonClick);
            // 
            // VideoSourceSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.panelLocal);
            this.Controls.Add(this.videoSourceSelectorNetServer1);
            this.Controls.Add(this.videoSourceSelectorNetwork1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "VideoSourceSelector";
            this.Size = new System.Drawing.Size(366, 119);
            this.panelLocal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
