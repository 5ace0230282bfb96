/*
 * Shows one usage meter at a time, with its name, percentage and coloured bar, and cycles through
 * a list of meters on a timer. Meters are structs in a list, so each update copies an entry,
 * changes it and writes it back, and it redraws only when it touches the meter on show. Each
 * redraw also rebuilds a tooltip that lists every meter not marked to skip, followed by the
 * per-camera frame-rate text. A click advances at once and stretches the next wait to ten seconds,
 * and the following tick restores the three-second cycle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GalraRoDefines;


namespace ClientInterface
{
	/// <summary>
	/// Summary description for MeterWnd.
	/// </summary>
	public class MeterWnd : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The thresholds become the bar's colour limits, and bSkipMeter leaves the entry out of
		/// both the cycling and the tooltip.
		/// </summary>
		public struct stMeter
		{
			public string sName;
			public int nPercentage;
			public bool bPrintPercentage;
			public bool bShowUsageMeter;
			public int nYellowThreshold;
			public int nRedThreshold;
			public bool bSkipMeter;
		}

		private System.Collections.Generic.List<stMeter>	m_oList = new System.Collections.Generic.List<stMeter>();
		/// <summary>
		/// Starts at 0 and the first tick moves it on, so the labels keep their designer text until
		/// that tick unless meter 0 is updated first.
		/// </summary>
		private int							m_nCurrentIdx;
		private bool						m_bMouseHover;
		private System.Windows.Forms.ToolTip	m_oToolTip = new ToolTip();
		private string						m_sFpsLoadString="";
		private bool							m_bConnected;        
		private System.Windows.Forms.Timer timer1;
		private GalraRo.UsageMeter usageMeter1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private GalraRo.StatusWndDecorationV03 statusWndDecoration1;
        private System.ComponentModel.IContainer components;

		public MeterWnd()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void MeterWnd_Load(object sender, System.EventArgs e)
		{
            label1.ForeColor = SkinColor.Highlight();
            label2.ForeColor = SkinColor.Highlight();
            timer1.Enabled = true;
		}

		/// <summary>
		/// Setting this does not redraw; while it is false, each refresh clears the labels and sets
		/// the bar to 0.
		/// </summary>
		public bool Connected
		{
			set
			{
				m_bConnected = value;
			}
			get
			{
				return m_bConnected;
			}
		}

		public void AddMeter(stMeter oMeter)
		{
			m_oList.Add(oMeter);
		}

		public void SetMeterPercentage(int nIndex, int nPercentage, bool bSkipMeter)
		{
			if (nIndex < m_oList.Count)
			{
				// Clamps the value to 0-100, so -5 becomes 0 and 130 becomes 100.
				if (nPercentage < 0)
					nPercentage = 0;
				if (nPercentage > 100)
					nPercentage = 100;
				// stMeter is a struct, so the edited copy must be written back or the change is
				// lost.
				stMeter	oMeter = m_oList[nIndex];
				oMeter.nPercentage = nPercentage;
				oMeter.bSkipMeter = bSkipMeter;
				m_oList[nIndex] = oMeter;
				if (nIndex == m_nCurrentIdx)
					ShowCurrentMeter();
			}
		}

		public void SetMeterName(int nIndex, string sName)
		{
			if (nIndex < m_oList.Count)
			{
				stMeter	oMeter = m_oList[nIndex];
				oMeter.sName = sName;
				m_oList[nIndex] = oMeter;
				if (nIndex == m_nCurrentIdx)
					ShowCurrentMeter();
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
            // Restores the three-second step after a click has stretched it to ten seconds.
            if (timer1.Interval != 3000)
				timer1.Interval = 3000;

			ShowNextMeter();
		}

		private void ShowNextMeter()
		{
			int		nCount=m_oList.Count;
			m_nCurrentIdx++;
            if (m_nCurrentIdx >= nCount)
                m_nCurrentIdx = 0;

            // A skipped meter is passed over by advancing again.
            if (nCount>0 && m_oList[m_nCurrentIdx].bSkipMeter && m_oList.Exists(delegate(stMeter m) { return !m.bSkipMeter; }))
                ShowNextMeter();

            ShowCurrentMeter();
        }

        private void ShowCurrentMeter()
		{
			int		nCount=m_oList.Count;
            if (m_nCurrentIdx >= nCount || m_bConnected == false)
            {
                label1.Text = "";
                label2.Text = "";
                usageMeter1.Percent = 0;
                return;
            }

			stMeter	oMeter = m_oList[m_nCurrentIdx];
			label1.Text = oMeter.sName;
			label2.Text = oMeter.nPercentage.ToString() + "%";
			usageMeter1.YellowThreshold = oMeter.nYellowThreshold;
			usageMeter1.RedThreshold = oMeter.nRedThreshold;
			usageMeter1.Percent=oMeter.nPercentage;

			string	sTooltipText="";
			// For example, meters CPU at 42 and Memory at 70 give the lines "CPU : 42%" and
			// "Memory : 70%".
			for (int n=0;n<nCount;n++)
			{
				oMeter = m_oList[n];
				if (oMeter.bSkipMeter==false)
					sTooltipText += oMeter.sName + " : " + oMeter.nPercentage.ToString() + "%\n";
			}

			sTooltipText+=m_sFpsLoadString;
			m_oToolTip.SetToolTip(label1,sTooltipText);
			m_oToolTip.SetToolTip(label2,sTooltipText);
			m_oToolTip.SetToolTip(usageMeter1,sTooltipText);
			m_oToolTip.UseFading = false;
			m_oToolTip.UseAnimation = false;
			m_oToolTip.InitialDelay = 200;
		}



		private void MeterWnd_MouseEnter(object sender, System.EventArgs e)
		{
			PerformMouseEnter();
		}

		private void PerformMouseEnter()
		{
			// Control.MousePosition is in screen coordinates, so the bounds are converted to
			// screen space before the test.
			if (GetScreenRect().Contains(Control.MousePosition))
			{
				m_bMouseHover = true;
			}
		}




		private Rectangle GetScreenRect()
		{
			return this.RectangleToScreen(new Rectangle(0,0,this.Width,this.Height));
		}

		private void statusWndDecoration1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PerformMouseClick();
		}

		private void PerformMouseClick()
		{
			// Stopping and restarting the timer resets its countdown, so the next automatic step
			// comes a full ten seconds after the click.
			this.timer1.Stop();
			ShowNextMeter();
			this.timer1.Interval = 10000;
			this.timer1.Start();
		}

		private void label1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PerformMouseClick();	
		}

		private void label2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PerformMouseClick();	
		}

		private void usageMeter1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PerformMouseClick();	
		}

		/// <summary>
		/// Cameras are numbered from 1, so two cameras at 25 and 12 give the indented lines "1 : 25
		/// fps" and "2 : 12 fps". nCamCount must not exceed the array length, and the text reaches
		/// the tooltip only at the next redraw.
		/// </summary>
		public void SetFpsLoadDetail(int nCamCount, int[] nFpsDetail)
		{
			string	sDetail="";
			for (int n=0;n<nCamCount;n++)
			{
				sDetail+="      "+(n+1).ToString()+" : "+nFpsDetail[n].ToString()+" fps\n";
			}
			m_sFpsLoadString=sDetail;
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
            this.components = new System.ComponentModel.Container();
            this.usageMeter1 = new GalraRo.UsageMeter(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusWndDecoration1 = new GalraRo.StatusWndDecorationV03();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // usageMeter1
            // 
            this.usageMeter1.Location = new System.Drawing.Point(71, 8);
            this.usageMeter1.Name = "usageMeter1";
            this.usageMeter1.Percent = 35;
            this.usageMeter1.RedThreshold = 80;
            this.usageMeter1.Size = new System.Drawing.Size(11, 34);
            this.usageMeter1.TabIndex = 66;
            this.usageMeter1.Text = "usageMeter1";
            this.usageMeter1.YellowThreshold = 60;
            this.usageMeter1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.usageMeter1_MouseClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 34);
            this.label1.TabIndex = 65;
            this.label1.Tag = "";
            this.label1.Text = "Memory";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseClick);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.label2.Location = new System.Drawing.Point(9, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 16);
            this.label2.TabIndex = 64;
            this.label2.Tag = "";
            this.label2.Text = "43%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label2_MouseClick);
            // 
            // statusWndDecoration1
            // 
            this.statusWndDecoration1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecoration1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.statusWndDecoration1.Name = "statusWndDecoration1";
            this.statusWndDecoration1.Size = new System.Drawing.Size(92, 48);
            this.statusWndDecoration1.TabIndex = 63;
            this.statusWndDecoration1.TabStop = false;
            this.statusWndDecoration1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusWndDecoration1_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MeterWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.usageMeter1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusWndDecoration1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "MeterWnd";
            this.Size = new System.Drawing.Size(93, 49);
            this.Load += new System.EventHandler(this.MeterWnd_Load);
            this.MouseEnter += new System.EventHandler(this.MeterWnd_MouseEnter);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
