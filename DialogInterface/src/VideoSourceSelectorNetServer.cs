/*
 * A user control where the user picks a network video server from a combo box, and the matching
 * protocol id is passed to an embedded VideoSourceSelectorNetwork that offers the stream profiles.
 * A 256-slot array maps each combo row to the protocol id it was added with. EnableControls does
 * nothing until the Load event sets the loaded flag. Changes from the combo box or the sub-panel
 * are raised as VideoSourceChanged, and most public methods pass straight through to the
 * sub-panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;

namespace DialogInterface
{
	public class VideoSourceSelectorNetServer : UserControl
	{
        public event GarneNix.SimpleEventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged( GarneNix.SimpleEventArgs e ) { if( VideoSourceChanged != null ) VideoSourceChanged( this, e ); }
		private GalraRo.VstLabelV02 lbVideoServer;
		private GalraRo.VstComboBoxV03 comboNetServerProtocol;
		private VideoSourceSelectorNetwork videoSourceSelectorNetwork1;

		private bool m_bLoaded = false;

		/// <summary>
		/// Protocol id per combo row, indexed by row position; unused slots hold 0.
		/// </summary>
		private int[] m_nNetServerProtocolId = new int[256];

		private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

		public VideoSourceSelectorNetServer()
		{
			InitializeComponent();

			for( int i=0; i<256; i++ )
			{
				m_nNetServerProtocolId[i] = 0;
			}

			// Profiles are registered per protocol id: id 2 gets one MJPEG profile and id 5 gets
			// three, matching the ids given to the server rows below.
			ClearStreamProfileList();
			AddStreamProfile( 2, "MJPEG" );

			AddStreamProfile( 5, "MJPEG" );
			AddStreamProfile( 5, "MP4 A" );
			AddStreamProfile( 5, "MP4 B" );

			ClearNetServerList();
            // Row order fixes the mapping: row 0 maps to id 5, row 1 to id 2 and row 2 to id 6.
            AddNetServer( "Axis", 5 );
            AddNetServer( "Provideo", 2 );
            AddNetServer( "ONVIF", 6 );

		}

		private void VideoSourceSelectorNetServer_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;

			EnableControls();

		}

		private void EnableControls()
		{
			// Calls made before Load change nothing; the Load handler runs this once the flag is
			// set, so an earlier selection is applied then.
			if(! m_bLoaded )
			{
				return;
			}

            int nListIndex = comboNetServerProtocol.SelectedIndex;
            int nProtocolId = 0;

            // With no selection SelectedIndex is -1, and protocol id 0 is sent.
            if (nListIndex >= 0)
            {
                nProtocolId = m_nNetServerProtocolId[nListIndex];
            }

            videoSourceSelectorNetwork1.SetProtocolId(nProtocolId);

            videoSourceSelectorNetwork1.Visible = videoSourceSelectorNetwork1.GetDynamicHeight() > 0;
		}

        /// <summary>
        /// Returns the sub-panel's bottom edge (Top plus its height) when it has content, otherwise
        /// the combo's height if the combo is visible, otherwise 0; for example, a sub-panel at Top
        /// 0 reporting 64 gives 64.
        /// </summary>
        public int GetDynamicHeight()
        {
            int nHeight = videoSourceSelectorNetwork1.GetDynamicHeight();

            if (nHeight <= 0)
            {

                if (comboNetServerProtocol.Visible)
                    return comboNetServerProtocol.Height;
                else
                    return 0;
            }
            else
                return videoSourceSelectorNetwork1.Top + nHeight;

        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Captions come from oPath\Captions\sLang\General.ini; if SetNewPathAndFileName
            // returns false, neither this control nor the sub-panel is relabelled.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                videoSourceSelectorNetwork1.LoadOemSkin(oPath, sLang);
            }
        }

        public void SetRtspProtocolId( int nProtocolId )
        {
            videoSourceSelectorNetwork1.SetRtspProtocolId( nProtocolId);

            if (m_bLoaded)
                EnableControls();
        }

        public void ClearNetServerList()
        {
            comboNetServerProtocol.Clear();

            // Zeroes every slot so ids from cleared rows are not reused by rows added later.
            for (int i = 0; i < 256; i++)
            {
                m_nNetServerProtocolId[i] = 0;
            }
        }

        public void AddNetServer(string sName, int nProtocolId)
        {
            int nIndex = comboNetServerProtocol.GetCount();

            // Rows past 256 are dropped so the index stays inside the array.
            if (nIndex >= 256)
                return;

            // GetCount was read before the row is added, so it equals the new row's index.
            m_nNetServerProtocolId[nIndex] = nProtocolId;
            comboNetServerProtocol.AddString(sName);
        }

        public int GetNetServer()
        {
            return comboNetServerProtocol.SelectedIndex;
        }

        public void SetNetServer(int nIndex)
        {
            comboNetServerProtocol.SelectedIndex = nIndex;

            EnableControls();
        }

        //===========================================================
        public void ClearStreamProfileList()
        {
            videoSourceSelectorNetwork1.ClearStreamProfileList();
        }

        public void AddStreamProfile( int nProtocolId, string sName )
        {
            videoSourceSelectorNetwork1.AddStreamProfile( nProtocolId, sName );
        }

        public void SetStreamProfileDesc( int nProtocolId, int nIndex, string sDesc )
        {
            videoSourceSelectorNetwork1.SetStreamProfileDesc( nProtocolId, nIndex, sDesc );
        }

        public void ClearAllStreamProfileDesc()
        {
            videoSourceSelectorNetwork1.ClearAllStreamProfileDesc();
        }

		private void comboNetServerProtocol_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			EnableControls();

			// A selection change is reported with new arguments (0, 0), not the combo's arguments.
			GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs( 0, 0 );

			OnVideoSourceChanged( oEvent );
		}

		private void videoSourceSelectorNetwork1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnVideoSourceChanged( e );
		}

        //===============================

        public int GetStreamProfile()
        {
            return videoSourceSelectorNetwork1.GetStreamProfile();
        }

        public void SetStreamProfile( int nIndex )
        {
            videoSourceSelectorNetwork1.SetStreamProfile( nIndex );
        }

        public int GetSubStreamProfile()
        {
            return videoSourceSelectorNetwork1.GetSubStreamProfile();
        }

        public void SetSubStreamProfile( int nIndex )
        {
            videoSourceSelectorNetwork1.SetSubStreamProfile( nIndex );
        }

        public int GetStreamID()
        {
            return videoSourceSelectorNetwork1.GetStreamID();
        }

        public void SetStreamID(int nIndex)
        {
            videoSourceSelectorNetwork1.SetStreamID( nIndex );
        }

        /// <summary>
        /// Unlike SetRtspProtocolId, this skips EnableControls, so the next EnableControls run
        /// replaces the id with the combo's mapped id.
        /// </summary>
        public void SetProtocolId(int nProtocolId)
        {
            videoSourceSelectorNetwork1.SetProtocolId(nProtocolId);
        }

        public void SetOnvifProtocolId(int nProtocolId)
        {
            videoSourceSelectorNetwork1.SetOnvifProtocolId(nProtocolId);
        }
        private void VideoSourceSelectorNetServer_VisibleChanged(object sender, System.EventArgs e)
        {
        }

        #region Component Designer Foo

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the child controls: the label and combo box start hidden, and the sub-panel sits
        /// at Top 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbVideoServer = new GalraRo.VstLabelV02( this.components );
            this.comboNetServerProtocol = new GalraRo.VstComboBoxV03();
            this.videoSourceSelectorNetwork1 = new DialogInterface.VideoSourceSelectorNetwork();
            this.SuspendLayout();
            // 
            // lbVideoServer
            // 
            this.lbVideoServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbVideoServer.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVideoServer.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lbVideoServer.ForeColor = System.Drawing.Color.White;
            this.lbVideoServer.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVideoServer.Highlighted = false;
            this.lbVideoServer.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVideoServer.HotTracked = false;
            this.lbVideoServer.Location = new System.Drawing.Point( 19, 96 );
            this.lbVideoServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbVideoServer.Name = "lbVideoServer";
            this.lbVideoServer.Size = new System.Drawing.Size(109, 22);
            this.lbVideoServer.TabIndex = 25;
            this.lbVideoServer.Tag = "LB_VIDEO_SERVER";
            this.lbVideoServer.Text = "Video Server:";
            this.lbVideoServer.Visible = false;
            // 
            // comboNetServerProtocol
            // 
            this.comboNetServerProtocol.AllString = "All";
            this.comboNetServerProtocol.CheckBoxMode = false;
            this.comboNetServerProtocol.CheckBoxModeRaiseEvent = false;
            this.comboNetServerProtocol.CheckBoxShowAll = false;
            this.comboNetServerProtocol.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.comboNetServerProtocol.ForeColor = System.Drawing.Color.White;
            this.comboNetServerProtocol.Highlighted = false;
            this.comboNetServerProtocol.ImageList = null;
            this.comboNetServerProtocol.Location = new System.Drawing.Point( 131, 93 );
            this.comboNetServerProtocol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboNetServerProtocol.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboNetServerProtocol.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboNetServerProtocol.Name = "comboNetServerProtocol";
            this.comboNetServerProtocol.NoneString = "None";
            this.comboNetServerProtocol.SelectedIndex = -1;
            this.comboNetServerProtocol.Size = new System.Drawing.Size(245, 24);
            this.comboNetServerProtocol.TabIndex = 24;
            this.comboNetServerProtocol.TextFont = new System.Drawing.Font( "Segoe UI", 9.75F );
            this.comboNetServerProtocol.Visible = false;
            this.comboNetServerProtocol.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboNetServerProtocol_SelectedIndexChanged);
            // 
            // videoSourceSelectorNetwork1
            // 
            this.videoSourceSelectorNetwork1.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.videoSourceSelectorNetwork1.Location = new System.Drawing.Point( 0, 0 );
            this.videoSourceSelectorNetwork1.Name = "videoSourceSelectorNetwork1";
            this.videoSourceSelectorNetwork1.Size = new System.Drawing.Size(361, 64);
            this.videoSourceSelectorNetwork1.TabIndex = 30;
            this.videoSourceSelectorNetwork1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.videoSourceSelectorNetwork1_VideoSourceChanged);
            // 
            // VideoSourceSelectorNetServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.videoSourceSelectorNetwork1);
            this.Controls.Add(this.lbVideoServer);
            this.Controls.Add(this.comboNetServerProtocol);
            this.Font = new System.Drawing.Font( "Segoe UI", 9.75F );
            this.Name = "VideoSourceSelectorNetServer";
            this.Size = new System.Drawing.Size(364, 119);
            this.Load += new System.EventHandler(this.VideoSourceSelectorNetServer_Load);
            this.VisibleChanged += new System.EventHandler(this.VideoSourceSelectorNetServer_VisibleChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
