using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using GalraRo;

namespace CommonInterface
{
	/// <summary>
	/// Splash dialog box
	/// </summary>
	public class SplashDlg : UserControl
	{
		#region CONTROLS DEFINITION
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelVersion;
		/// <summary>
		/// Hidden caption holder: its text, keyed by its Tag, is the prefix SetVersion puts before
		/// the version number.
		/// </summary>
		private System.Windows.Forms.Label labelOemVersion;
		private VstButtonV04 BtnActivate;
		private VstButtonV04 BtnExit;
		/// <summary>
		/// Hidden caption holder whose text SetDaysLeft appends after the day count.
		/// </summary>
		private System.Windows.Forms.Label labelOemDaysLeft;
		private System.Windows.Forms.Label labelExpired;
		private System.Windows.Forms.Label labelDaysLeft;
		private System.Windows.Forms.PictureBox pictureLoading;
		private System.Windows.Forms.Panel panel1;
		#endregion

		#region DELEGATE
		/// <summary>
		/// The Activate button starts hidden, so this event only fires after
		/// ShowButtonActivate(true).
		/// </summary>
		public event EventHandler ButtonActivate;
		protected virtual void OnButtonActivate(EventArgs e) 
		    { if (ButtonActivate != null) ButtonActivate(this, e); }

		public event EventHandler ButtonExit;
		protected virtual void OnButtonExit(EventArgs e) 
		    { if (ButtonExit != null) ButtonExit(this, e); }
		#endregion

		#region GENERAL_DATA
		private CIniFileTools m_oIniFile = new CIniFileTools();
		private CIniFileTools m_oIniFileGlobal =new CIniFileTools();
		/// <summary>
		/// The last version set is kept so the label can be rebuilt after LoadOemSkin replaces the
		/// prefix.
		/// </summary>
		private string m_oVersion;
		private bool m_bCopyrightVisible;
		private bool m_bVersionVisible = true;
		private bool	m_bCopyrightPicture;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public SplashDlg()
		{
			InitializeComponent();
			// If SetVersion is never called, the label reads "Version 0.0.0" once the prefix is
			// applied.
			m_oVersion = "0.0.0";
			m_bCopyrightVisible = true;
			m_bCopyrightPicture = true;
		}


		private void SplashDlg_Load(object sender, EventArgs e)
		{
			// The visibility flags may have been set before the control loaded, so they are
			// applied again here, and the prefix holder is always hidden.
			labelVersion.Visible = m_bVersionVisible;
			labelCopyright.Visible = m_bCopyrightVisible && !m_bCopyrightPicture;
			labelOemVersion.Visible = false;
			Point pt = new Point(0,0);
			pictureLoading.Location = pt;


			// Every label, button and the panel get the skin highlight colour, which replaces the
			// designer colour.
			labelCopyright.BackColor = GalraRoDefines.SkinColor.Highlight();
			labelVersion.BackColor = GalraRoDefines.SkinColor.Highlight();
			labelOemVersion.BackColor = GalraRoDefines.SkinColor.Highlight();
			this.BtnActivate.BackColor =GalraRoDefines.SkinColor.Highlight();
			this.BtnExit.BackColor =GalraRoDefines.SkinColor.Highlight();
			labelOemDaysLeft.BackColor = GalraRoDefines.SkinColor.Highlight();
			labelExpired.BackColor = GalraRoDefines.SkinColor.Highlight();
			labelDaysLeft.BackColor = GalraRoDefines.SkinColor.Highlight();
			panel1.BackColor = GalraRoDefines.SkinColor.Highlight();

		}

		public void SetVersion(string oVersion)
		{
			m_oVersion = oVersion;
			// With the prefix "Version" and "2.5.1", this gives "Version 2.5.1".
			labelVersion.Text = labelOemVersion.Text + " " + m_oVersion;
		}

		public void SetDaysLeft(int nDaysLeft)
		{
			// With 13 and the caption "Days Left", this gives "13 Days Left". The text is built
			// once, so call this after LoadOemSkin has loaded the captions.
			labelDaysLeft.Text = nDaysLeft.ToString() + " " + labelOemDaysLeft.Text;
		}

		public void LoadOemSkin(String oPath, String sLang)
		{
			// For the language "EN", the folder passed is "\Captions\EN\", and nothing here
			// changes unless the call returns true.
			if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "OEM.ini"))
			{
				// The third argument is the text used when the key is missing.
				String oCopy = m_oIniFileGlobal.Read("COMPANY", "COPYRIGHT", "© 2024 GardeNex Networks");
				this.labelCopyright.Text = oCopy;
				m_bCopyrightPicture = false;
				labelCopyright.Visible = m_bCopyrightVisible && !m_bCopyrightPicture;
			}

			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\" , "Splash.ini"))
			{
				// Splash.ini captions are applied to the child controls, including the hidden
				// prefix and days-left caption labels.
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				// This is repeated here because the version prefix has just been loaded from
				// Splash.ini.
				SetVersion(m_oVersion);

				String oFullPath = oPath;
				// For the path "C:\App", this yields the logo path
				// "C:\App\Images\Logos\SplashLoading.bmp". The logo is only loaded when Splash.ini
				// was found.
				if (!oFullPath.EndsWith("\\")) oFullPath += "\\";
				String OemPath = oFullPath + "Images\\";
				LoadOemImages(OemPath);
			}
		}

		private void LoadOemImages(String oImagePath)
		{
			String oPath = oImagePath + "Logos\\SplashLoading.bmp";
			// Load errors are caught, so a missing logo does not stop skin loading.
			try
			{
				pictureLoading.Load(oPath);
			}
			catch (Exception excep)
			{
				excep.ToString();
			}
		}

		private void pictureLoading_Click(object sender, System.EventArgs e)
		{
		}


		private void BtnActivate_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			EventArgs oArg = new EventArgs();
			// The button event arguments are not passed on; listeners receive empty EventArgs.
			OnButtonActivate(oArg);
		}

		private void BtnExit_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			EventArgs oArg = new EventArgs();
			OnButtonExit(oArg);
		}

		public void ShowButtonActivate(bool bShow)
		{
			this.BtnActivate.Visible = bShow;		
		}

		public void ShowButtonExit(bool bShow)
		{
			this.BtnExit.Visible = bShow;		
		}

		public void ShowLabelVersion(bool bShow)
		{
			// The flag is stored so that the Load handler keeps this choice.
			m_bVersionVisible = bShow;
			this.labelVersion.Visible = bShow;		
		}

		public void ShowLabelCopyright(bool bShow)
		{
			m_bCopyrightVisible = bShow;
			// ShowLabelCopyright(true) before OEM.ini has been read leaves the label hidden, and
			// it appears only after LoadOemSkin finds that file.
			labelCopyright.Visible = m_bCopyrightVisible && !m_bCopyrightPicture;		
		}

		public void ShowLabelDaysLeft(bool bShow)
		{
			// The days-left and expired labels are independent, so the host picks which one to
			// show.
			this.labelDaysLeft.Visible = bShow;		
		}

		public void ShowLabelExpired(bool bShow)
		{
			this.labelExpired.Visible = bShow;		
		}

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashDlg));
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelOemVersion = new System.Windows.Forms.Label();
			this.BtnActivate = new GalraRo.VstButtonV04();
			this.BtnExit = new GalraRo.VstButtonV04();
			this.labelOemDaysLeft = new System.Windows.Forms.Label();
			this.labelExpired = new System.Windows.Forms.Label();
			this.labelDaysLeft = new System.Windows.Forms.Label();
			this.pictureLoading = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCopyright
			// 
			this.labelCopyright.AutoSize = true;
			this.labelCopyright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelCopyright.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyright.ForeColor = System.Drawing.Color.White;
			this.labelCopyright.Location = new System.Drawing.Point(15, 112);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(131, 13);
			this.labelCopyright.TabIndex = 5;
			this.labelCopyright.Tag = "";
			this.labelCopyright.Text = "(c) GardeNex Networks";



			this.labelVersion.AutoSize = true;
			this.labelVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Location = new System.Drawing.Point(15, 97);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(72, 13);
			this.labelVersion.TabIndex = 7;
			this.labelVersion.Text = "Version 2.5.1";
			// 
			// labelOemVersion
			// 
			this.labelOemVersion.AutoSize = true;
			this.labelOemVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelOemVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOemVersion.ForeColor = System.Drawing.Color.White;
			this.labelOemVersion.Location = new System.Drawing.Point(236, 57);
			this.labelOemVersion.Name = "labelOemVersion";
			this.labelOemVersion.Size = new System.Drawing.Size(45, 13);
			this.labelOemVersion.TabIndex = 8;
			this.labelOemVersion.Tag = "LB_VERSION";
			this.labelOemVersion.Text = "Version";
			// 
			// BtnActivate
			// 
			this.BtnActivate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.BtnActivate.CustomInt1 = 0;
			this.BtnActivate.CustomInt2 = 0;
			this.BtnActivate.CustomInt3 = 0;
			this.BtnActivate.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnActivate.FontUseCustom = false;
			this.BtnActivate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnActivate.Location = new System.Drawing.Point(187, 95);
			this.BtnActivate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnActivate.Name = "BtnActivate";
			this.BtnActivate.Size = new System.Drawing.Size(90, 38);
			this.BtnActivate.TabIndex = 9;
			this.BtnActivate.Tag = "BTN_ACTIVATE";
			this.BtnActivate.Text = "Activate...";
			this.BtnActivate.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnActivate.Visible = false;
			this.BtnActivate.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnActivate_ButtonClick);
			// 
			// BtnExit
			// 
			this.BtnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.BtnExit.CustomInt1 = 0;
			this.BtnExit.CustomInt2 = 0;
			this.BtnExit.CustomInt3 = 0;
			this.BtnExit.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnExit.FontUseCustom = false;
			this.BtnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnExit.Location = new System.Drawing.Point(8, 95);
			this.BtnExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnExit.Name = "BtnExit";
			this.BtnExit.Size = new System.Drawing.Size(90, 38);
			this.BtnExit.TabIndex = 10;
			this.BtnExit.Tag = "BTN_EXIT";
			this.BtnExit.Text = "Exit";
			this.BtnExit.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnExit.Visible = false;
			this.BtnExit.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnExit_ButtonClick);
			// 
			// labelOemDaysLeft
			// 
			this.labelOemDaysLeft.AutoSize = true;
			this.labelOemDaysLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelOemDaysLeft.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOemDaysLeft.ForeColor = System.Drawing.Color.White;
			this.labelOemDaysLeft.Location = new System.Drawing.Point(236, 70);
			this.labelOemDaysLeft.Name = "labelOemDaysLeft";
			this.labelOemDaysLeft.Size = new System.Drawing.Size(53, 13);
			this.labelOemDaysLeft.TabIndex = 11;
			this.labelOemDaysLeft.Tag = "LB_DAYSLEFT";
			this.labelOemDaysLeft.Text = "Days Left";
			this.labelOemDaysLeft.Visible = false;
			// 
			// labelExpired
			// 
			this.labelExpired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelExpired.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelExpired.ForeColor = System.Drawing.Color.White;
			this.labelExpired.Location = new System.Drawing.Point(99, 105);
			this.labelExpired.Name = "labelExpired";
			this.labelExpired.Size = new System.Drawing.Size(88, 13);
			this.labelExpired.TabIndex = 12;
			this.labelExpired.Tag = "LB_EXPIRED";
			this.labelExpired.Text = "0 Days Left";
			this.labelExpired.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelExpired.Visible = false;
			// 
			// labelDaysLeft
			// 
			this.labelDaysLeft.AutoSize = true;
			this.labelDaysLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.labelDaysLeft.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDaysLeft.ForeColor = System.Drawing.Color.White;
			this.labelDaysLeft.Location = new System.Drawing.Point(96, 97);
			this.labelDaysLeft.Name = "labelDaysLeft";
			this.labelDaysLeft.Size = new System.Drawing.Size(96, 13);
			this.labelDaysLeft.TabIndex = 13;
			this.labelDaysLeft.Text = "13 Jours Restants";
			this.labelDaysLeft.Visible = false;
			// 
			// pictureLoading
			// 
			this.pictureLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureLoading.Image")));
			this.pictureLoading.Location = new System.Drawing.Point(0, 0);
			this.pictureLoading.Name = "pictureLoading";
			this.pictureLoading.Size = new System.Drawing.Size(283, 138);
			this.pictureLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureLoading.TabIndex = 0;
			this.pictureLoading.TabStop = false;
			this.pictureLoading.Click += new System.EventHandler(this.pictureLoading_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(160)))), ((int)(((byte)(186)))));
			this.panel1.Location = new System.Drawing.Point(1, 86);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(281, 52);
			this.panel1.TabIndex = 15;
			// 
			// SplashDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.BtnExit);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.BtnActivate);
			this.Controls.Add(this.labelDaysLeft);
			this.Controls.Add(this.labelExpired);
			this.Controls.Add(this.labelOemDaysLeft);
			this.Controls.Add(this.labelOemVersion);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureLoading);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "SplashDlg";
			this.Size = new System.Drawing.Size(283, 139);
			this.Load += new System.EventHandler(this.SplashDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
