/*
 * Stream choice of a network video source: stream profile, sub-stream profile and stream ID rows
 * for the protocol set by SetProtocolId. Profiles are registered per protocol id (AddStreamProfile)
 * and may carry a description (SetStreamProfileDesc, by 0-based profile index) shown after the
 * name. Both profile combos start with a "None" row, so profile n of the protocol is row n + 1.
 * The profile row shows when the protocol has profiles (never for RTSP, whose URL names the stream), the sub-stream row only for the ONVIF
 * protocol, and the stream ID row unless SetProtocolSupportStreamID turned it off for the
 * protocol. Visible rows are stacked from the top; GetDynamicHeight is 0 when none shows. The
 * chosen indexes are kept across protocol changes. A user change raises VideoSourceChanged with
 * nParam1 0 for the main stream and stream ID and 1 for the sub-stream, nParam2 the new index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// Shows up to three label-and-combo rows whose text and visibility depend on a current
    /// protocol id and on per-protocol tables that the host fills. Any change to the protocol, the
    /// RTSP or ONVIF ids, the stream ID table or the profile lists goes through FillProfiles, which
    /// rebuilds the combo text, or EnableControls, which sets visibility, stacks the rows and sets
    /// the flags that GetDynamicHeight reads, or through both. The three selected indexes are held
    /// in fields rather than only in the combos, so a rebuilt combo gets its choice back. The
    /// setters write both the field and the combo, and the combo handlers copy the new index into
    /// the field before raising the event. GetDynamicHeight reflects the last EnableControls pass;
    /// the constructor and every layout-related setter run that pass.
    /// </summary>
    public class VideoSourceSelectorNetwork : UserControl
    {
        public event GarneNix.SimpleEventHandler VideoSourceChanged;
        /// <summary>
        /// Calls every handler attached to VideoSourceChanged; with none attached, nothing happens.
        /// </summary>
        protected virtual void OnVideoSourceChanged(GarneNix.SimpleEventArgs e)
        {
            if (VideoSourceChanged != null)
                VideoSourceChanged(this, e);
        }

        /// <summary>
        /// The constructor adds the rows "1" to "16", so combo row i stands for stream ID i + 1,
        /// and m_nStreamID 0 selects "1".
        /// </summary>
        private const int STREAM_ID_COUNT = 16;

        private System.Windows.Forms.Panel panelStreamProfile;
        private GalraRo.VstLabelV02 lbStreamProfile;
        private GalraRo.VstComboBoxV03 comboStreamProfile;
        private System.Windows.Forms.Panel panelSubStreamProfile;
        private GalraRo.VstLabelV02 lbSubStreamProfile;
        private GalraRo.VstComboBoxV03 comboSubStreamProfile;
        private System.Windows.Forms.Panel panelStreamID;
        private GalraRo.VstLabelV02 lbStreamID;
        private GalraRo.VstComboBoxV03 comboStreamID;

        /// <summary>
        /// Profile names and descriptions per protocol id, in the order added.
        /// </summary>
        private Dictionary<int, List<string>> m_oProfileNames = new Dictionary<int, List<string>>();
        /// <summary>
        /// AddStreamProfile adds an empty description at the same index as each name, and
        /// ClearStreamProfileList clears both dictionaries, so the two always hold lists of equal
        /// length for the same protocols.
        /// </summary>
        private Dictionary<int, List<string>> m_oProfileDescs = new Dictionary<int, List<string>>();
        /// <summary>
        /// Protocols without a stream ID; every other protocol has one.
        /// </summary>
        private Dictionary<int, bool> m_oSupportStreamID = new Dictionary<int, bool>();

        /// <summary>
        /// Stays -1 until SetProtocolId is called; unless profiles were registered under -1,
        /// FillProfiles then adds only the None rows and EnableControls hides every row.
        /// </summary>
        private int m_nProtocolId = -1;
        /// <summary>
        /// Compared with m_nProtocolId in EnableControls; while both are still -1, the profile test
        /// fails and all rows stay hidden.
        /// </summary>
        private int m_nRtspProtocolId = -1;
        private int m_nOnvifProtocolId = -1;
        /// <summary>
        /// Combo row indexes (0 is None). FillProfiles writes them back into the combos after each
        /// rebuild, so a protocol change does not reset them.
        /// </summary>
        private int m_nStreamProfile = 0;
        private int m_nSubStreamProfile = 0;
        private int m_nStreamID = 0;
        /// <summary>
        /// Text of row 0 in both profile combos; LoadOemSkin replaces it and refills the combos so
        /// the new caption shows at once.
        /// </summary>
        private string m_sNone = "None";

        /// <summary>
        /// Written only by EnableControls and read by GetDynamicHeight, so the reported height
        /// follows the last layout pass.
        /// </summary>
        private bool m_bShowStreamProfile = false;
        private bool m_bShowSubStreamProfile = false;
        private bool m_bShowStreamID = false;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// The stream ID rows are fixed and are added once here, while the profile combos are
        /// rebuilt by FillProfiles. With no protocol set yet, EnableControls hides all three rows.
        /// </summary>
        public VideoSourceSelectorNetwork()
        {
            InitializeComponent();

            for (int i = 1; i <= STREAM_ID_COUNT; i++)
            {
                comboStreamID.AddString(i.ToString());
            }
            comboStreamID.SelectedIndex = m_nStreamID;

            FillProfiles();
            EnableControls();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // If SetNewPathAndFileName returns false, nothing is reloaded and the current captions
            // and None text stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sNone = m_oIniFile.Read("LABELS", "LB_STREAM_NONE", "None");
                FillProfiles();
            }
        }

        #region Protocols

        /// <summary>
        /// Rebuilds the profile rows for the new protocol, then lets EnableControls read the same
        /// profile table to decide which rows show. The kept indexes are reselected, not reset.
        /// </summary>
        public void SetProtocolId(int nProtocolId)
        {
            m_nProtocolId = nProtocolId;
            FillProfiles();
            EnableControls();
        }

        /// <summary>
        /// Affects only the layout: the profile rows hide while the current protocol equals this
        /// id.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            m_nRtspProtocolId = nProtocolId;
            EnableControls();
        }

        /// <summary>
        /// Only the sub-stream row depends on this id.
        /// </summary>
        public void SetOnvifProtocolId(int nProtocolId)
        {
            m_nOnvifProtocolId = nProtocolId;
            EnableControls();
        }

        /// <summary>
        /// A later call for the same protocol overwrites the earlier value.
        /// </summary>
        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            m_oSupportStreamID[nProtocolId] = bSupportStreamID;
            EnableControls();
        }

        #endregion

        #region Stream profiles

        /// <summary>
        /// Drops the profiles of every protocol at once, so every row hides; the selected indexes
        /// are kept.
        /// </summary>
        public void ClearStreamProfileList()
        {
            m_oProfileNames.Clear();
            m_oProfileDescs.Clear();
            FillProfiles();
            EnableControls();
        }

        /// <summary>
        /// Names are appended, so a profile's index is its order of addition within its protocol,
        /// and a duplicate name becomes a second row. The screen is refreshed only when the
        /// protocol is the current one.
        /// </summary>
        public void AddStreamProfile(int nProtocolId, string sName)
        {
            if (!m_oProfileNames.ContainsKey(nProtocolId))
            {
                m_oProfileNames[nProtocolId] = new List<string>();
                m_oProfileDescs[nProtocolId] = new List<string>();
            }
            m_oProfileNames[nProtocolId].Add(sName);
            m_oProfileDescs[nProtocolId].Add("");

            if (nProtocolId == m_nProtocolId)
            {
                FillProfiles();
                EnableControls();
            }
        }

        /// <summary>
        /// nIndex is the 0-based profile of the protocol; unknown profiles are ignored.
        /// </summary>
        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            List<string> oDescs;
            // Returns early for an unknown protocol or an index outside 0 to count - 1; for
            // example, with 3 profiles, nIndex 3 is ignored.
            if (!m_oProfileDescs.TryGetValue(nProtocolId, out oDescs) || nIndex < 0 || nIndex >= oDescs.Count)
                return;

            oDescs[nIndex] = sDesc;
            // Visibility does not depend on descriptions, so only the combo text is rebuilt.
            if (nProtocolId == m_nProtocolId)
                FillProfiles();
        }

        /// <summary>
        /// Keeps every profile name and list length; only the descriptions go back to empty, which
        /// FillProfiles shows as the bare name.
        /// </summary>
        public void ClearAllStreamProfileDesc()
        {
            foreach (List<string> oDescs in m_oProfileDescs.Values)
            {
                for (int i = 0; i < oDescs.Count; i++)
                    oDescs[i] = "";
            }
            FillProfiles();
        }

        /// <summary>
        /// Refills both profile combos for the current protocol and reselects the kept indexes.
        /// </summary>
        private void FillProfiles()
        {
            // Both combos start again from the None row, so a profile keeps row index + 1 after
            // each rebuild.
            comboStreamProfile.Clear();
            comboSubStreamProfile.Clear();
            comboStreamProfile.AddString(m_sNone);
            comboSubStreamProfile.AddString(m_sNone);

            List<string> oNames;
            if (m_oProfileNames.TryGetValue(m_nProtocolId, out oNames))
            {
                // A description list exists wherever a name list does, and it has the same length,
                // so oDescs[i] is in range for each i.
                List<string> oDescs = m_oProfileDescs[m_nProtocolId];
                for (int i = 0; i < oNames.Count; i++)
                {
                    string sText = oNames[i];
                    // For example, name "Main" with description "HD" shows as "Main - HD"; a null
                    // or empty description leaves just "Main".
                    if (!string.IsNullOrEmpty(oDescs[i]))
                        sText += " - " + oDescs[i];
                    comboStreamProfile.AddString(sText);
                    comboSubStreamProfile.AddString(sText);
                }
            }
            // Reapplies the kept indexes after the rebuild, so the choice carries across protocol
            // and caption changes.
            comboStreamProfile.SelectedIndex = m_nStreamProfile;
            comboSubStreamProfile.SelectedIndex = m_nSubStreamProfile;
        }

        public int GetStreamProfile()
        {
            return m_nStreamProfile;
        }

        /// <summary>
        /// Stores the index even while the row is hidden, so FillProfiles selects it again when the
        /// protocol gets profiles.
        /// </summary>
        public void SetStreamProfile(int nIndex)
        {
            m_nStreamProfile = nIndex;
            comboStreamProfile.SelectedIndex = nIndex;
        }

        public int GetSubStreamProfile()
        {
            return m_nSubStreamProfile;
        }

        public void SetSubStreamProfile(int nIndex)
        {
            m_nSubStreamProfile = nIndex;
            comboSubStreamProfile.SelectedIndex = nIndex;
        }

        public int GetStreamID()
        {
            return m_nStreamID;
        }

        /// <summary>
        /// nIndex is a row index: 0 selects stream ID 1.
        /// </summary>
        public void SetStreamID(int nIndex)
        {
            m_nStreamID = nIndex;
            comboStreamID.SelectedIndex = nIndex;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Sets the three visibility flags, then stacks the visible panels from top 0 at a pitch of
        /// combo height + 6. With the designer height 24 the pitch is 30, so all three rows sit at
        /// 0, 30 and 60; for a protocol other than ONVIF, the stream ID row moves up to 30.
        /// </summary>
        private void EnableControls()
        {
            List<string> oNames;
            // The RTSP stream is given by its URL (CommNetworkSelector), so it has nothing to pick.
            bool bProfiles = m_oProfileNames.TryGetValue(m_nProtocolId, out oNames) && oNames.Count > 0
                && m_nProtocolId != m_nRtspProtocolId;
            // A protocol never passed to SetProtocolSupportStreamID counts as having a stream ID.
            bool bSupportStreamID;
            if (!m_oSupportStreamID.TryGetValue(m_nProtocolId, out bSupportStreamID))
                bSupportStreamID = true;

            m_bShowStreamProfile = bProfiles;
            m_bShowSubStreamProfile = bProfiles && m_nProtocolId == m_nOnvifProtocolId;
            // The stream ID row also needs bProfiles, so it hides together with the profile row
            // for RTSP and for protocols without profiles.
            m_bShowStreamID = bProfiles && bSupportStreamID;

            panelStreamProfile.Visible = m_bShowStreamProfile;
            panelSubStreamProfile.Visible = m_bShowSubStreamProfile;
            panelStreamID.Visible = m_bShowStreamID;

            // Hidden panels keep their old Top, which GetDynamicHeight skips through the flags.
            int nTop = 0;
            int nPitch = comboStreamProfile.Height + 6;
            if (m_bShowStreamProfile)
            {
                panelStreamProfile.Top = nTop;
                nTop += nPitch;
            }
            if (m_bShowSubStreamProfile)
            {
                panelSubStreamProfile.Top = nTop;
                nTop += nPitch;
            }
            if (m_bShowStreamID)
            {
                panelStreamID.Top = nTop;
            }
        }

        /// <summary>
        /// Bottom of the last row shown, or 0 when the protocol has nothing to choose.
        /// </summary>
        public int GetDynamicHeight()
        {
            // Checks from the lowest row upward, because rows stack in that order. All three shown
            // gives 60 + 24 = 84, the designer height of the control; profile and stream ID only
            // gives 30 + 24 = 54.
            if (m_bShowStreamID)
                return panelStreamID.Top + comboStreamID.Height;
            if (m_bShowSubStreamProfile)
                return panelSubStreamProfile.Top + comboSubStreamProfile.Height;
            if (m_bShowStreamProfile)
                return panelStreamProfile.Top + comboStreamProfile.Height;
            return 0;
        }

        #endregion

        #region Combo events

        /// <summary>
        /// Copies the combo index into the field before raising the event, so a handler that calls
        /// GetStreamProfile sees the new value.
        /// </summary>
        private void comboStreamProfile_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            m_nStreamProfile = comboStreamProfile.SelectedIndex;
            OnVideoSourceChanged(new GarneNix.SimpleEventArgs(0, m_nStreamProfile));
        }

        private void comboSubStreamProfile_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            m_nSubStreamProfile = comboSubStreamProfile.SelectedIndex;
            OnVideoSourceChanged(new GarneNix.SimpleEventArgs(1, m_nSubStreamProfile));
        }

        /// <summary>
        /// nParam2 is the row index, so stream ID 1 is reported as 0.
        /// </summary>
        private void comboStreamID_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            m_nStreamID = comboStreamID.SelectedIndex;
            OnVideoSourceChanged(new GarneNix.SimpleEventArgs(0, m_nStreamID));
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which was passed to the labels' constructors in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the rows at 0, 30 and 60 in a 361 by 84 control; the constructor's EnableControls
        /// call then hides or moves them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelStreamProfile = new System.Windows.Forms.Panel();
            this.lbStreamProfile = new GalraRo.VstLabelV02(this.components);
            this.comboStreamProfile = new GalraRo.VstComboBoxV03();
            this.panelSubStreamProfile = new System.Windows.Forms.Panel();
            this.lbSubStreamProfile = new GalraRo.VstLabelV02(this.components);
            this.comboSubStreamProfile = new GalraRo.VstComboBoxV03();
            this.panelStreamID = new System.Windows.Forms.Panel();
            this.lbStreamID = new GalraRo.VstLabelV02(this.components);
            this.comboStreamID = new GalraRo.VstComboBoxV03();
            this.panelStreamProfile.SuspendLayout();
            this.panelSubStreamProfile.SuspendLayout();
            this.panelStreamID.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStreamProfile
            // 
            this.panelStreamProfile.Controls.Add(this.comboStreamProfile);
            this.panelStreamProfile.Controls.Add(this.lbStreamProfile);
            this.panelStreamProfile.Location = new System.Drawing.Point(0, 0);
            this.panelStreamProfile.Name = "panelStreamProfile";
            this.panelStreamProfile.Size = new System.Drawing.Size(361, 24);
            this.panelStreamProfile.TabIndex = 0;
            // 
            // lbStreamProfile
            // 
            this.lbStreamProfile.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbStreamProfile.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbStreamProfile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbStreamProfile.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbStreamProfile.Location = new System.Drawing.Point(0, 3);
            this.lbStreamProfile.Name = "lbStreamProfile";
            this.lbStreamProfile.Size = new System.Drawing.Size(110, 22);
            this.lbStreamProfile.TabIndex = 1;
            this.lbStreamProfile.Tag = "LB_STREAM_PROFILE";
            this.lbStreamProfile.Text = "Stream Profile:";
            // 
            // comboStreamProfile
            // 
            this.comboStreamProfile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboStreamProfile.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboStreamProfile.Location = new System.Drawing.Point(112, 0);
            this.comboStreamProfile.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboStreamProfile.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboStreamProfile.Name = "comboStreamProfile";
            this.comboStreamProfile.SelectedIndex = -1;
            this.comboStreamProfile.Size = new System.Drawing.Size(245, 24);
            this.comboStreamProfile.TabIndex = 0;
            this.comboStreamProfile.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboStreamProfile.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboStreamProfile_SelectedIndexChanged);
            // 
            // panelSubStreamProfile
            // 
            this.panelSubStreamProfile.Controls.Add(this.comboSubStreamProfile);
            this.panelSubStreamProfile.Controls.Add(this.lbSubStreamProfile);
            this.panelSubStreamProfile.Location = new System.Drawing.Point(0, 30);
            this.panelSubStreamProfile.Name = "panelSubStreamProfile";
            this.panelSubStreamProfile.Size = new System.Drawing.Size(361, 24);
            this.panelSubStreamProfile.TabIndex = 1;
            // 
            // lbSubStreamProfile
            // 
            this.lbSubStreamProfile.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbSubStreamProfile.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbSubStreamProfile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbSubStreamProfile.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbSubStreamProfile.Location = new System.Drawing.Point(0, 3);
            this.lbSubStreamProfile.Name = "lbSubStreamProfile";
            this.lbSubStreamProfile.Size = new System.Drawing.Size(110, 22);
            this.lbSubStreamProfile.TabIndex = 1;
            this.lbSubStreamProfile.Tag = "LB_SUB_STREAM_PROFILE";
            this.lbSubStreamProfile.Text = "Sub Stream:";
            // 
            // comboSubStreamProfile
            // 
            this.comboSubStreamProfile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboSubStreamProfile.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboSubStreamProfile.Location = new System.Drawing.Point(112, 0);
            this.comboSubStreamProfile.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSubStreamProfile.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSubStreamProfile.Name = "comboSubStreamProfile";
            this.comboSubStreamProfile.SelectedIndex = -1;
            this.comboSubStreamProfile.Size = new System.Drawing.Size(245, 24);
            this.comboSubStreamProfile.TabIndex = 0;
            this.comboSubStreamProfile.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboSubStreamProfile.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSubStreamProfile_SelectedIndexChanged);
            // 
            // panelStreamID
            // 
            this.panelStreamID.Controls.Add(this.comboStreamID);
            this.panelStreamID.Controls.Add(this.lbStreamID);
            this.panelStreamID.Location = new System.Drawing.Point(0, 60);
            this.panelStreamID.Name = "panelStreamID";
            this.panelStreamID.Size = new System.Drawing.Size(361, 24);
            this.panelStreamID.TabIndex = 2;
            // 
            // lbStreamID
            // 
            this.lbStreamID.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbStreamID.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbStreamID.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbStreamID.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbStreamID.Location = new System.Drawing.Point(0, 3);
            this.lbStreamID.Name = "lbStreamID";
            this.lbStreamID.Size = new System.Drawing.Size(110, 22);
            this.lbStreamID.TabIndex = 1;
            this.lbStreamID.Tag = "LB_STREAM_ID";
            this.lbStreamID.Text = "Stream ID:";
            // 
            // comboStreamID
            // 
            this.comboStreamID.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboStreamID.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboStreamID.Location = new System.Drawing.Point(112, 0);
            this.comboStreamID.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboStreamID.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboStreamID.Name = "comboStreamID";
            this.comboStreamID.SelectedIndex = -1;
            this.comboStreamID.Size = new System.Drawing.Size(75, 24);
            this.comboStreamID.TabIndex = 0;
            this.comboStreamID.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboStreamID.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboStreamID_SelectedIndexChanged);
            // 
            // VideoSourceSelectorNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.panelStreamID);
            this.Controls.Add(this.panelSubStreamProfile);
            this.Controls.Add(this.panelStreamProfile);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "VideoSourceSelectorNetwork";
            this.Size = new System.Drawing.Size(361, 84);
            this.panelStreamProfile.ResumeLayout(false);
            this.panelSubStreamProfile.ResumeLayout(false);
            this.panelStreamID.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
