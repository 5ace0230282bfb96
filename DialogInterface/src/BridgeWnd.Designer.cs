using System.Drawing;
using System.Windows.Forms;
using VciBaseTypeLib100;
using Vst;
using GalraRo;
using VstPublicDefines;
using GarneNix;

namespace DialogInterface
{
partial class BridgeWnd
{
	/// <summary> 
	/// Erforderliche Designervariable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary> 
	/// Verwendete Ressourcen bereinigen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Vom Komponenten-Designer generierter Code

	/// <summary> 
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
			this.SmallWndPtz = new GalraRo.VideoTitleBorderWnd();
			this.SmallWndFixed = new GalraRo.VideoTitleBorderWnd();
			this.BigWndPtz = new GalraRo.VideoTitleBorderWnd();
			this.BigWndFixed = new GalraRo.VideoTitleBorderWnd();
			this.SuspendLayout();
			//
			//SmallWndPtz
			//
			this.SmallWndPtz.ActionIconVisible = false;
			this.SmallWndPtz.BackColor = System.Drawing.Color.Silver;
			this.SmallWndPtz.CameraName = "Camera PTZ";
			this.SmallWndPtz.CameraType = VciCameraType.VCI_CAMERA_TYPE_PTZ;
			this.SmallWndPtz.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmallWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SmallWndPtz.IconToolTip = "";
			this.SmallWndPtz.LabelLiveVisible = false;
			this.SmallWndPtz.LabelTime = "";
			this.SmallWndPtz.LabelTimeVisible = true;
			this.SmallWndPtz.Location = new Point(243, 401);
			this.SmallWndPtz.Margin = new System.Windows.Forms.Padding(4);
			this.SmallWndPtz.MousePtzMode = 0;  // do not move camera with mouse (on event)
			this.SmallWndPtz.Name = "SmallWndPtz";
			this.SmallWndPtz.PlaybackIconNo = 0;
			this.SmallWndPtz.PlaybackIconVisible = false;
			this.SmallWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
			this.SmallWndPtz.ServerName = "";
			this.SmallWndPtz.Size = new Size(243, 154);
			this.SmallWndPtz.Speed = "25X";
			this.SmallWndPtz.SpeedVisible = false;
			this.SmallWndPtz.TabIndex = 3;
			this.SmallWndPtz.WarningIconVisible = false;
			this.SmallWndPtz.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(this.SmallWndPtz_BorderClickEvent);
			this.SmallWndPtz.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.SmallWndPtz_TitleClickEvent);
			this.SmallWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.SmallWndPtz_VideoWndRightClickEvent);
			this.SmallWndPtz.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.SmallWndPtz_VideoWndClickEvent);
			//
			//SmallWndFixed
			//
			this.SmallWndFixed.ActionIconVisible = false;
			this.SmallWndFixed.BackColor = System.Drawing.Color.Silver;
			this.SmallWndFixed.CameraName = "Camera Fixed";
			this.SmallWndFixed.CameraType = VciCameraType.VCI_CAMERA_TYPE_STATIC;
			this.SmallWndFixed.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmallWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SmallWndFixed.IconToolTip = "";
			this.SmallWndFixed.LabelLiveVisible = false;
			this.SmallWndFixed.LabelTime = "";
			this.SmallWndFixed.LabelTimeVisible = true;
			this.SmallWndFixed.Location = new Point(0, 401);
			this.SmallWndFixed.Margin = new System.Windows.Forms.Padding(4);
			this.SmallWndFixed.MousePtzMode = 0;  // no mouse ptz in fixed wnd!
			this.SmallWndFixed.Name = "SmallWndFixed";
			this.SmallWndFixed.PlaybackIconNo = 0;
			this.SmallWndFixed.PlaybackIconVisible = false;
			this.SmallWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
			this.SmallWndFixed.ServerName = "";
			this.SmallWndFixed.Size = new Size(243, 154);
			this.SmallWndFixed.Speed = "25X";
			this.SmallWndFixed.SpeedVisible = false;
			this.SmallWndFixed.TabIndex = 2;
			this.SmallWndFixed.WarningIconVisible = false;
			this.SmallWndFixed.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(this.SmallWndFixed_BorderClickEvent);
			this.SmallWndFixed.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.SmallWndFixed_TitleClickEvent);
			this.SmallWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.SmallWndFixed_VideoWndRightClickEvent);
			this.SmallWndFixed.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.SmallWndFixed_VideoWndClickEvent);
			//
			//BigWndPtz
			//
			this.BigWndPtz.ActionIconVisible = false;
			this.BigWndPtz.BackColor = System.Drawing.Color.Silver;
			this.BigWndPtz.CameraName = "Camera PTZ";
			this.BigWndPtz.CameraType = VciCameraType.VCI_CAMERA_TYPE_PTZ;
			this.BigWndPtz.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.BigWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BigWndPtz.IconToolTip = "";
			this.BigWndPtz.LabelLiveVisible = false;
			this.BigWndPtz.LabelTime = "";
			this.BigWndPtz.LabelTimeVisible = true;
			this.BigWndPtz.Location = new Point(0, 20);
			this.BigWndPtz.Margin = new System.Windows.Forms.Padding(4);
			this.BigWndPtz.MousePtzMode = 0;  // do not move camera with mouse (on event)
			this.BigWndPtz.Name = "BigWndPtz";
			this.BigWndPtz.PlaybackIconNo = 0;
			this.BigWndPtz.PlaybackIconVisible = false;
			this.BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectAlwaysDraw;
			this.BigWndPtz.ServerName = "";
			this.BigWndPtz.Size = new Size(486, 381);
			this.BigWndPtz.Speed = "25X";
			this.BigWndPtz.SpeedVisible = false;
			this.BigWndPtz.TabIndex = 0;
			this.BigWndPtz.WarningIconVisible = false;
			this.BigWndPtz.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(BigWndPtz_SelectionRectDoneEvent);
			this.BigWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.BigWndPtz_VideoWndRightClickEvent);
			this.BigWndPtz.MousePtzBeginEvent += new GalraRo.VideoTitleBorderWnd.MousePtzBeginHandler(this.BigWndPtz_MousePtzBeginEvent);
			this.BigWndPtz.MousePtzMoveEvent += new GalraRo.VideoTitleBorderWnd.MousePtzMoveHandler(this.BigWndPtz_MousePtzMoveEvent);
			this.BigWndPtz.MousePtzDoneEvent += new GalraRo.VideoTitleBorderWnd.MousePtzDoneHandler(this.BigWndPtz_MousePtzDoneEvent);
			this.BigWndPtz.MousePtzWheelEvent += new GalraRo.VideoTitleBorderWnd.MousePtzWheelHandler(this.BigWndPtz_MousePtzWheelEvent);
			//
			//BigWndFixed
			//
			this.BigWndFixed.ActionIconVisible = false;
			this.BigWndFixed.BackColor = System.Drawing.Color.Silver;
			this.BigWndFixed.CameraName = "Camera Fixed";
			this.BigWndFixed.CameraType = VciCameraType.VCI_CAMERA_TYPE_STATIC;
			this.BigWndFixed.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.BigWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BigWndFixed.IconToolTip = "";
			this.BigWndFixed.LabelLiveVisible = false;
			this.BigWndFixed.LabelTime = "";
			this.BigWndFixed.LabelTimeVisible = true;
			this.BigWndFixed.Location = new Point(0, 20);
			this.BigWndFixed.Margin = new System.Windows.Forms.Padding(4);
			this.BigWndFixed.MousePtzMode = 0;  // do not move camera with mouse (on event)
			this.BigWndFixed.Name = "BigWndFixed";
			this.BigWndFixed.PlaybackIconNo = 0;
			this.BigWndFixed.PlaybackIconVisible = false;
			this.BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
			this.BigWndFixed.ServerName = "";
			this.BigWndFixed.Size = new Size(486, 381);
			this.BigWndFixed.Speed = "25X";
			this.BigWndFixed.SpeedVisible = false;
			this.BigWndFixed.TabIndex = 1;
			this.BigWndFixed.WarningIconVisible = false;
			this.BigWndFixed.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(BigWndFixed_SelectionRectDoneEvent);
			this.BigWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.BigWndFixed_VideoWndRightClickEvent);
			this.BigWndFixed.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.BigWndFixed_VideoWndMouseDown);
			this.BigWndFixed.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.BigWndFixed_VideoWndMouseMove);
			this.BigWndFixed.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.BigWndFixed_VideoWndMouseUp);
			//
			//BridgeWnd
			//
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(66, 66, 66);
			this.Controls.Add(this.SmallWndPtz);
			this.Controls.Add(this.SmallWndFixed);
			this.Controls.Add(this.BigWndFixed);
			this.Controls.Add(this.BigWndPtz);
			this.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = "BridgeWnd";
			this.Size = new Size(564, 577);
			this.Load += new System.EventHandler(this.BridgeWnd_Load);
			this.SizeChanged += new System.EventHandler(this.BridgeWnd_SizeChanged);
			this.ResumeLayout(false);
	}

	#endregion

	//-----------------------------------------------------------------------------
	private GalraRo.VideoTitleBorderWnd BigWndPtz;
	private GalraRo.VideoTitleBorderWnd BigWndFixed;
	private GalraRo.VideoTitleBorderWnd SmallWndFixed;
	private GalraRo.VideoTitleBorderWnd SmallWndPtz;
}
}
