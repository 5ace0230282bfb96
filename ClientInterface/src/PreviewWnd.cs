/*
 * Lays out an hours thumbnail grid above a minutes grid and re-raises their clicks as panel events
 * that carry both an hour and a minute. Each event takes its own value from the clicked grid and
 * the other value from the other grid's current selection, using 0 when that grid has none. Layout
 * is recomputed on load and on every resize. Callers can get native window handles of cells,
 * select cells, show the unsupported-preview notice, load translated captions and ask which grid
 * the cursor is over for hover scrolling.
 */
using System;
using GalraRo;
using VstTalkbackClient;
using System.ComponentModel;
using GarneNix;
using System.Windows.Forms;
using VstTools;

namespace ClientInterface
{
	public class PreviewWnd : System.Windows.Forms.UserControl
	{
		#region HourCellClick Event

		public event SimpleEventHandler HourCellClick;
		protected virtual void OnHourCellClick(SimpleEventArgs e)
		{
			if (HourCellClick != null)
			{
				HourCellClick(this, e);
			}
		}

		#endregion

		#region MinuteCellClick Event

		public event SimpleEventHandler MinuteCellClick;
		protected virtual void OnMinuteCellClick(SimpleEventArgs e)
		{
			if (MinuteCellClick != null)
			{
				MinuteCellClick(this, e);
			}
		}

		#endregion

		#region MinuteCellDblClick Event

		public event SimpleEventHandler MinuteCellDblClick;
		protected virtual void OnMinuteCellDblClick(SimpleEventArgs e)
		{
			if (MinuteCellDblClick != null)
			{
				MinuteCellDblClick(this, e);
			}
		}

		#endregion

		private PreviewHours previewHours1;
		private PreviewMinutes previewMinutes1;
		private GalraRo.VstLabelV02 lbHours;
		private GalraRo.VstLabelV02 lbMinutes;
		private GalraRo.VstLabelV02 lbPreviewUnsupported;
		/// <summary>
		/// Reads the caption ini file in LoadOemSkin; kept for the control's lifetime.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public PreviewWnd()
		{
			InitializeComponent();
			// Makes the whole control repaint when it is resized, not only the newly exposed area.
			this.ResizeRedraw = true;
		}

		private void PreviewWnd_Load(object sender, System.EventArgs e)
		{
			EnableControls();	
		}

		private void PreviewWnd_Resize(object sender, System.EventArgs e)
		{
			EnableControls();	
		}

		/// <summary>
		/// Sizes the grids from the current height: three label-height rows are reserved and the
		/// rest is split into quarters, one for hours and three for minutes. Example with the
		/// designer size 467 and a label height of 19: (467 - 57) / 4 = 102, so the hours grid is
		/// 102 and the minutes grid is 306. Then nTop = 21 + 102 + 19 = 142, and the minutes grid
		/// sits at 142 + 21 = 163, repeating the gap between the hours label and its grid.
		/// </summary>
		private void EnableControls()
		{
			int nTop;
			int nRowHeight = (int)(lbHours.Height);
			int nCellHeight = (int)((this.Height - (3 * nRowHeight)) / 4);

			previewHours1.Width = this.Width;
			previewHours1.Height = nCellHeight;
			previewMinutes1.Width = this.Width;
			previewMinutes1.Height = (int)(3 * nCellHeight);

			nTop = (int)(previewHours1.Top + previewHours1.Height + nRowHeight);
			lbMinutes.Top = nTop;
			previewMinutes1.Top = nTop + (previewHours1.Top - lbHours.Top);

			// Right-aligns the notice with the width the hours grid actually uses, not with the
			// control's width.
			lbPreviewUnsupported.Left = previewHours1.Left + previewHours1.GetActualWidth() - lbPreviewUnsupported.Width;
		}

		/// <summary>
		/// nParam1 from the hours grid is the clicked hour; a negative minute selection means none
		/// and is sent as 0.
		/// </summary>
		private void previewHours1_CellClick(object sender, SimpleEventArgs e)
		{
			SimpleEventArgs e1;
			int nMinute;

			nMinute = previewMinutes1.GetSelectedCell();
			if (nMinute < 0)
			{
				nMinute = 0;
			}

			e1 = new SimpleEventArgs(e.nParam1, nMinute);
			OnHourCellClick(e1);
		}

		/// <summary>
		/// Mirror of the hour handler: the clicked minute is paired with the selected hour, or 0 if
		/// none.
		/// </summary>
		private void previewMinutes1_CellClick(object sender, SimpleEventArgs e)
		{
			SimpleEventArgs e1;
			int nHour;

			nHour = previewHours1.GetSelectedCell();
			if (nHour < 0)
			{
				nHour = 0;
			}

			e1 = new SimpleEventArgs(nHour, e.nParam1);
			OnMinuteCellClick(e1);
		}

		private void previewMinutes1_CellDblClick(object sender, SimpleEventArgs e)
		{
			SimpleEventArgs e1;
			int nHour;

			nHour = previewHours1.GetSelectedCell();
			if (nHour < 0)
			{
				nHour = 0;
			}

			e1 = new SimpleEventArgs(nHour, e.nParam1);
			OnMinuteCellDblClick(e1);
		}

		public System.IntPtr GetHourHwnd(int nCellNumber)
		{
			System.IntPtr nHwnd;

			nHwnd = previewHours1.GetHwnd(nCellNumber);

			return(nHwnd);
		}

		public System.IntPtr GetMinuteHwnd(int nCellNumber)
		{
			System.IntPtr nHwnd;

			nHwnd = previewMinutes1.GetHwnd(nCellNumber);

			return(nHwnd);
		}

		public void SelectPreviewHour(int nHour)
		{
			previewHours1.SelectCell(nHour);
		}

		public void SelectPreviewMinute(int nMinute)
		{
			previewMinutes1.SelectCell(nMinute);
		}

		public void SetPreviewSupported(bool bSupported)
		{
			lbPreviewUnsupported.Visible = !bSupported;
		}

		public void LoadOemSkin(string oPath, string sLang)
		{
			// Captions come from Captions\<language>\Playback.ini under oPath and are applied to
			// the child controls only when the file setup reports success.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(base.Controls);
			}
		}

		/// <summary>
		/// The minutes grid is tested first, so it wins if both grids report a hit. When scrolling
		/// over hours, the minute is reset to 0. When the method returns false, the ref arguments
		/// are left unchanged.
		/// </summary>
		public bool MustDisplayScrollingPreviewOnGrid(System.Drawing.Point oCursorPos, ref int nHour, ref int nMinute, ref bool bScrollingHours)
		{
			int nValue = 0;

			if (previewMinutes1.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nValue))
			{
				nHour = previewHours1.GetSelectedCell();
				if (nHour < 0)
				{
					nHour = 0;
				}

				nMinute = nValue;
				bScrollingHours = false;
				return (true);
			}

			if (previewHours1.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nValue))
			{
				nHour = nValue;
				nMinute = 0;
				bScrollingHours = true;
				return (true);
			}

			return(false);
		}


		#region Code généré par le Concepteur Windows Form

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Libère les ressources utilisées.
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

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Only the minutes grid has a double-click handler; the hours grid reports single clicks
		/// only.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.previewMinutes1 = new ClientInterface.PreviewMinutes();
			this.previewHours1 = new ClientInterface.PreviewHours();
			this.lbHours = new GalraRo.VstLabelV02(this.components);
			this.lbMinutes = new GalraRo.VstLabelV02(this.components);
			this.lbPreviewUnsupported = new GalraRo.VstLabelV02(this.components);
			this.SuspendLayout();
			// 
			// previewMinutes1
			// 
			this.previewMinutes1.Location = new System.Drawing.Point(0, 169);
			this.previewMinutes1.Name = "previewMinutes1";
			this.previewMinutes1.Size = new System.Drawing.Size(554, 255);
			this.previewMinutes1.TabIndex = 1;
			this.previewMinutes1.CellClick += new GarneNix.SimpleEventHandler(this.previewMinutes1_CellClick);
			this.previewMinutes1.CellDblClick += new GarneNix.SimpleEventHandler(this.previewMinutes1_CellDblClick);
			// 
			// previewHours1
			// 
			this.previewHours1.Location = new System.Drawing.Point(0, 21);
			this.previewHours1.Name = "previewHours1";
			this.previewHours1.Size = new System.Drawing.Size(554, 112);
			this.previewHours1.TabIndex = 0;
			this.previewHours1.CellClick += new GarneNix.SimpleEventHandler(this.previewHours1_CellClick);
			// 
			// lbHours
			// 
			this.lbHours.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.lbHours.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbHours.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbHours.ForeColor = System.Drawing.Color.White;
			this.lbHours.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbHours.Highlighted = false;
			this.lbHours.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbHours.HotTracked = false;
			this.lbHours.Location = new System.Drawing.Point(0, 0);
			this.lbHours.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbHours.Name = "lbHours";
			this.lbHours.Size = new System.Drawing.Size(62, 19);
			this.lbHours.TabIndex = 31;
			this.lbHours.Tag = "LB_HOURS";
			this.lbHours.Text = "Hours:";
			// 
			// lbMinutes
			// 
			this.lbMinutes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.lbMinutes.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbMinutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbMinutes.ForeColor = System.Drawing.Color.White;
			this.lbMinutes.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbMinutes.Highlighted = false;
			this.lbMinutes.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbMinutes.HotTracked = false;
			this.lbMinutes.Location = new System.Drawing.Point(0, 143);
			this.lbMinutes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbMinutes.Name = "lbMinutes";
			this.lbMinutes.Size = new System.Drawing.Size(62, 19);
			this.lbMinutes.TabIndex = 32;
			this.lbMinutes.Tag = "LB_MINUTES";
			this.lbMinutes.Text = "Minutes:";
			// 
			// lbPreviewUnsupported
			// 
			this.lbPreviewUnsupported.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.lbPreviewUnsupported.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbPreviewUnsupported.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPreviewUnsupported.ForeColor = System.Drawing.Color.White;
			this.lbPreviewUnsupported.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbPreviewUnsupported.Highlighted = false;
			this.lbPreviewUnsupported.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbPreviewUnsupported.HotTracked = false;
			this.lbPreviewUnsupported.Location = new System.Drawing.Point(217, 0);
			this.lbPreviewUnsupported.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbPreviewUnsupported.Name = "lbPreviewUnsupported";
			this.lbPreviewUnsupported.Size = new System.Drawing.Size(304, 19);
			this.lbPreviewUnsupported.TabIndex = 33;
			this.lbPreviewUnsupported.Tag = "MSG_PREVIEW_UNSUPPORTED";
			this.lbPreviewUnsupported.Text = "Preview not supported with this version.";
			this.lbPreviewUnsupported.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbPreviewUnsupported.Visible = false;
			// 
			// PreviewWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lbMinutes);
			this.Controls.Add(this.lbHours);
			this.Controls.Add(this.previewMinutes1);
			this.Controls.Add(this.previewHours1);
			this.Controls.Add(this.lbPreviewUnsupported);
			this.Name = "PreviewWnd";
			this.Size = new System.Drawing.Size(693, 467);
			this.Load += new System.EventHandler(this.PreviewWnd_Load);
			this.Resize += new System.EventHandler(this.PreviewWnd_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
