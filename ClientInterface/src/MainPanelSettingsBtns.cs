/*
 * Builds a settings menu from buttons added at run time into three stacked panels, with two
 * columns per section. Each new button copies its size and border from a hidden template. It
 * stores its global index, its index within its section and its section number in CustomInt1 to
 * CustomInt3, and PositionControls reads these after every add to place the buttons and size the
 * panels. Captions come from the BUTTONS section of a language ini file, keyed by each button's
 * Tag. A click raises ButtonClientSetup for the button registered by AddButtonClientSetup and
 * ButtonConfig for any other, both carrying the global index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GalraRoDefines;
using VstTalkbackClient;
using VstNetworkConnector;
using VstTools;
using GarneNix;

namespace ClientInterface
{
	/// <summary>
	/// Summary description for MainPanelSettingsBtns.
	/// </summary>
	public class MainPanelSettingsBtns : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Buttons added since the last clear; before an add it equals the next button's global
		/// index.
		/// </summary>
		private int m_nTotalCount = 0;
		/// <summary>
		/// Per-section counts give each button's slot within its section and set each panel's
		/// height.
		/// </summary>
		private int m_nSection1Count = 0;
		private int m_nSection2Count = 0;
		private int m_nSection3Count = 0;
		/// <summary>
		/// Global index of the Display button, or -1 when none has been added since the last clear,
		/// so no button matches it.
		/// </summary>
		private int m_nBtnClientSetupIndex = -1;
		private CIniFileTools m_oIniFile = new CIniFileTools();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Templates are hidden at load and used only as references: BtnTemplate1 for size and
		/// border, BtnTemplate2's X for the right column, BtnTemplate3's Y for row height and its X
		/// for a lone last button.
		/// </summary>
		private GalraRo.VstButtonV04 BtnTemplate3;
		private GalraRo.VstButtonV04 BtnTemplate2;
		private GalraRo.VstButtonV04 BtnTemplate1;
		
		public event SimpleEventHandler	ButtonConfig;
		protected virtual void OnButtonConfig(GarneNix.SimpleEventArgs e){if (ButtonConfig != null) {ButtonConfig(this,e);}}
		public event SimpleEventHandler	ButtonClientSetup;
		protected virtual void OnButtonClientSetup(GarneNix.SimpleEventArgs e){if (ButtonClientSetup != null) {ButtonClientSetup(this,e);}}
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		
		
		public MainPanelSettingsBtns()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		private void MainPanelSettingsBtns_Load(object sender, System.EventArgs e)
		{
			BtnTemplate1.Visible = false;
			BtnTemplate2.Visible = false;
			BtnTemplate3.Visible = false;
			if (this.DesignMode)
			{
				AddButton("", "General", 1);
				AddButton("", "Zones", 1);
				AddButton("", "Presets", 1);
			}
			PositionControls();
		}

		/// <summary>
		/// Resetting the counters restarts global indices at 0, so indices handed out before the
		/// clear may now name other buttons.
		/// </summary>
		public void RemoveAllButtons()
		{
			for (int i = panel1.Controls.Count - 1; i >= 0; i--)
				panel1.Controls[i].Dispose();
			for (int i = panel2.Controls.Count - 1; i >= 0; i--)
				panel2.Controls[i].Dispose();
			for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				panel3.Controls[i].Dispose();
			panel1.Controls.Clear();
			panel2.Controls.Clear();
			panel3.Controls.Clear();
			m_nTotalCount=0;
			m_nSection1Count=0;
			m_nSection2Count=0;
			m_nSection3Count=0;
			m_nBtnClientSetupIndex = -1;
		}

		public void AddButtonClientSetup()
		{
			AddButton("BTN_DISPLAY", "Display", 1);
			// AddButton has just incremented the total, so the new button is one less; after two
			// earlier buttons this records 2.
			m_nBtnClientSetupIndex = m_nTotalCount-1;
		}


		public void AddButton(string sKeyName, string sDefaultName, int nSection)
		{
			VstButtonV04	oNewButton = new VstButtonV04();
			oNewButton.Text = sDefaultName;
			oNewButton.Tag = sKeyName;

			// Section 0 keeps the default caption and skips the ini lookup.
			if (nSection!=0)
			{
				LoadOemButton(oNewButton);
			}
			oNewButton.Click += new EventHandler(this.Button_Click);
			oNewButton.Size = BtnTemplate1.Size;
			oNewButton.Borderless = BtnTemplate1.Borderless;
			
			int	nCount=0;
			if (nSection==1)
			{
				nCount = m_nSection1Count;
				m_nSection1Count++;
				panel1.Controls.Add(oNewButton);
			}
			else if (nSection==2)
			{
				nCount = m_nSection2Count;
				m_nSection2Count++;
				panel2.Controls.Add(oNewButton);
			}
                else if (nSection == 3)
                {
                    nCount = m_nSection3Count;
                    m_nSection3Count++;
                    panel3.Controls.Add(oNewButton);
                }


			// Global indices follow add order across sections: two section-1 buttons and then a
			// section-3 button get global indices 0, 1 and 2 and section indices 0, 1 and 0.
			m_nTotalCount++;
			oNewButton.CustomInt1 = m_nTotalCount-1;
			oNewButton.CustomInt2 = nCount;
			oNewButton.CustomInt3 = nSection;
			oNewButton.TabIndex = nCount;
			// Every add re-lays out everything, because a centred last button must move once it
			// has a partner; a third button sits centred until a fourth arrives.
			PositionControls();
		}

		private void Button_Click(object sender, System.EventArgs e)
		{
			VstButtonV04	oBtn;
			oBtn = (VstButtonV04)sender;

			// Only the button recorded by AddButtonClientSetup takes this path.
			if (oBtn.CustomInt1 == m_nBtnClientSetupIndex)
			{
				GarneNix.SimpleEventArgs e1 = new GarneNix.SimpleEventArgs(oBtn.CustomInt1, 0);
				OnButtonClientSetup(e1);
				return;
			}


			GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(oBtn.CustomInt1, 0);
			OnButtonConfig(e2);
		}

		private void PositionControls()
		{
			int		nSection = 1;
			int		nTotalNoSections = m_nSection1Count;

			foreach (Control oCtrl in panel1.Controls)
			{
				//if it is a button, position it
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection,oBtn.CustomInt2,nTotalNoSections);
				}
			}

			nSection = 2;
			nTotalNoSections = m_nSection2Count;

			foreach (Control oCtrl in panel2.Controls)
			{
				//if it is a button, position it
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection,oBtn.CustomInt2,nTotalNoSections);
				}
			}

			nSection = 3;
			nTotalNoSections = m_nSection3Count;

			foreach (Control oCtrl in panel3.Controls)
			{
				//if it is a button, position it
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection,oBtn.CustomInt2,nTotalNoSections);
				}
			}

			panel1.Location = new System.Drawing.Point(0,0);
			// Rows are the count rounded up to pairs, so 3 buttons give 2/2+1 = 2 rows. The zero
			// check is needed because with no buttons integer division gives -1/2+1 = 1, an empty
			// row.
			int nHeight = ((m_nSection1Count-1)/2+1);
			if (m_nSection1Count <= 0)
				nHeight = 0;
			// Row height is BtnTemplate3's Y, the same step ComputeBtnPosition uses, so two rows
			// make a panel 88 high.
			panel1.Height = (nHeight*BtnTemplate3.Top);
			int nNextTop = panel1.Top + panel1.Height;

			panel2.Location = new System.Drawing.Point(0,nNextTop);
			nHeight = ((m_nSection2Count-1)/2+1);
			if (m_nSection2Count <= 0)
				nHeight = 0;
			panel2.Height = (nHeight*BtnTemplate3.Top);
			nNextTop = panel2.Top + panel2.Height;

			panel3.Location = new System.Drawing.Point(0,nNextTop);
			nHeight = ((m_nSection3Count-1)/2+1);
			if (m_nSection3Count <= 0)
				nHeight = 0;
			panel3.Height = (nHeight*BtnTemplate3.Top);
		}

		/// <summary>
		/// Even section indices go in the left column at X 0 and odd ones at BtnTemplate2's X, and
		/// row idx/2 is stepped by BtnTemplate3's Y. A last button alone on its row takes
		/// BtnTemplate3's X instead. With three buttons this places index 0 at (0,0), index 1 at
		/// (104,0) and index 2 at (48,44).
		/// </summary>
		private Point ComputeBtnPosition(int nSection, int nSectionIdx, int nSectionCount)
		{
			int	nOffSet=0;
			int RowIdx = nSectionIdx % 2;
			if (RowIdx == 1)
				nOffSet = BtnTemplate2.Location.X;

			int	nRow = nSectionIdx/2;

			int nBtnHeight = BtnTemplate3.Location.Y;
			int nTop = nBtnHeight*nRow;
			if (RowIdx == 0 && nSectionIdx == (nSectionCount-1))
				nOffSet = BtnTemplate3.Location.X;

			return new Point(nOffSet,nTop);
		}

		public void LoadOemSkin(string oPath, string sLang)
		{
			// If the path cannot be set, the current captions stay as they are.
			if (m_oIniFile.SetNewPathAndFileName(oPath,"\\Captions\\"+sLang+"\\","Main.ini")==false)
				return;

			m_oIniFile.LoadOemStringsFromTag(Controls);

			// Run-time buttons live inside the panels, so each panel is walked and its buttons are
			// re-read by their Tag.
			foreach (Control oCtrl in panel1.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					LoadOemButton(oBtn);
				}
			}

			foreach (Control oCtrl in panel2.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					LoadOemButton(oBtn);
				}
			}

			foreach (Control oCtrl in panel3.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					LoadOemButton(oBtn);
				}
			}
		}

		private void LoadOemButton(VstButtonV04 oBtn)
		{
			// The current caption is passed as the default value for the lookup under the button's
			// Tag.
			oBtn.Text = m_oIniFile.Read("BUTTONS",oBtn.Tag.ToString(),oBtn.Text);
		}

		/// <summary>
		/// Searches the panels in order for a matching global index and returns null when none
		/// matches, for example after RemoveAllButtons.
		/// </summary>
		private VstButtonV04 FindButton(int nBtnIndex)
		{
			foreach (Control oCtrl in panel1.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex)
					{
						return oBtn;
					}
				}
			}

			foreach (Control oCtrl in panel2.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex)
					{
						return oBtn;
					}
				}
			}

			foreach (Control oCtrl in panel3.Controls)
			{
				if (oCtrl is VstButtonV04)
				{
					VstButtonV04	oBtn = (VstButtonV04)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex)
					{
						return oBtn;
					}
				}
			}

			return null;
		}

		public void EnableConfigButton(int nBtnIndex, bool bEnable)
		{
			VstButtonV04	oBtn = FindButton(nBtnIndex);
			if (oBtn != null)
				oBtn.Enabled = bEnable;
		}

		public void ShowConfigButton(int nBtnIndex, bool bVisible)
		{
			VstButtonV04	oBtn = FindButton(nBtnIndex);
			if (oBtn != null)
				oBtn.Visible = bVisible;
		}

		public void ShowSecretSection(bool bShow)
		{
			// Only the visibility changes; panel3 keeps its size and position, and nothing is
			// re-laid out.
			panel3.Visible = bShow;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnTemplate3 = new GalraRo.VstButtonV04();
			this.BtnTemplate2 = new GalraRo.VstButtonV04();
			this.BtnTemplate1 = new GalraRo.VstButtonV04();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// BtnTemplate3
			// 
			this.BtnTemplate3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.BtnTemplate3.CustomInt1 = 0;
			this.BtnTemplate3.CustomInt2 = 0;
			this.BtnTemplate3.CustomInt3 = 0;
			this.BtnTemplate3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate3.FontUseCustom = false;
			this.BtnTemplate3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate3.Location = new System.Drawing.Point(48, 44);
			this.BtnTemplate3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate3.Name = "BtnTemplate3";
			this.BtnTemplate3.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate3.TabIndex = 18;
			this.BtnTemplate3.Tag = "BTN_CAMERA";
			this.BtnTemplate3.Text = "Cameras";
			this.BtnTemplate3.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			// 
			// BtnTemplate2
			// 
			this.BtnTemplate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.BtnTemplate2.CustomInt1 = 0;
			this.BtnTemplate2.CustomInt2 = 0;
			this.BtnTemplate2.CustomInt3 = 0;
			this.BtnTemplate2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate2.FontUseCustom = false;
			this.BtnTemplate2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate2.Location = new System.Drawing.Point(104, 0);
			this.BtnTemplate2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate2.Name = "BtnTemplate2";
			this.BtnTemplate2.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate2.TabIndex = 17;
			this.BtnTemplate2.Tag = "BTN_RECORDING";
			this.BtnTemplate2.Text = "Recording";
			this.BtnTemplate2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			// 
			// BtnTemplate1
			// 
			this.BtnTemplate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.BtnTemplate1.Borderless = true;
			this.BtnTemplate1.CustomInt1 = 0;
			this.BtnTemplate1.CustomInt2 = 0;
			this.BtnTemplate1.CustomInt3 = 0;
			this.BtnTemplate1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate1.FontUseCustom = false;
			this.BtnTemplate1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate1.Location = new System.Drawing.Point(0, 0);
			this.BtnTemplate1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate1.Name = "BtnTemplate1";
			this.BtnTemplate1.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate1.TabIndex = 16;
			this.BtnTemplate1.Tag = "BTN_SYSTEM";
			this.BtnTemplate1.Text = "System";
			this.BtnTemplate1.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 87);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(218, 122);
			this.panel1.TabIndex = 19;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(142, 320);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 100);
			this.panel2.TabIndex = 20;
			this.panel2.Visible = false;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(0, 215);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(218, 99);
			this.panel3.TabIndex = 21;
			// 
			// MainPanelSettingsBtns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.Controls.Add(this.BtnTemplate1);
			this.Controls.Add(this.BtnTemplate3);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.BtnTemplate2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MainPanelSettingsBtns";
			this.Size = new System.Drawing.Size(369, 423);
			this.Load += new System.EventHandler(this.MainPanelSettingsBtns_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
