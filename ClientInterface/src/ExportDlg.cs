/*
 * Implements a panel that shows the progress of an export and lets the user abort it or close the
 * panel. The host sets the start and stop times, then pushes progress, file size, current time and
 * a status code while the export runs. It also switches the Abort and Close buttons on and off.
 * LoadOemSkin reads the captions and the five status texts from a per-language ini file through
 * m_oIniFile. The status code is kept in m_nStatus, so loading captions again re-renders the
 * current status in the new language. Each button click records which button was pressed in
 * m_bSelectedAbort and then raises ButtonAbort or ButtonClose to the host.
 */
using System;

namespace ClientInterface
{

   public class ExportDlg : System.Windows.Forms.UserControl
   {
      public event System.EventHandler ButtonAbort;
      protected virtual void OnButtonAbort(System.EventArgs e)
      {
         // The null check lets the control raise the event when no handler is attached, without
         // throwing.
         if(this.ButtonAbort != null)
            ButtonAbort(this, e);
      }
      public event System.EventHandler ButtonClose;
      protected virtual void OnButtonClose(System.EventArgs e)
      {
         if(this.ButtonClose != null)
            ButtonClose(this, e);
      }
      // supportive local variables
      protected bool m_bSelectedAbort;

      private GalraRo.VstGroupBoxV01 groupBox1;
      VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
      /// <summary>
      /// Starts at 1, so a caption load that happens before any SetStatus call shows the exporting
      /// text.
      /// </summary>
      int m_nStatus = 1;
      private System.Windows.Forms.Label LabelStartTime;
      private System.Windows.Forms.Label LabelStartTimeValue;
      private System.Windows.Forms.Label LabelEndTimeValue;
      private System.Windows.Forms.Label LabelEndTime;
      private System.Windows.Forms.Label LabelCurrentTimeValue;
      private System.Windows.Forms.Label LabelCurrentTime;
      private System.Windows.Forms.Label LabelFileSizeValue;
      private System.Windows.Forms.Label LabelFileSize;
      private System.Windows.Forms.Label LabelStatusValue;
      private System.Windows.Forms.Label LabelStatus;
      private System.Windows.Forms.Label LabelProgressValue;
      private System.Windows.Forms.Label LabelProgress;
      private GalraRo.VstButtonV04 BtnAbort;
      private GalraRo.VstButtonV04 BtnClose;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// class constructor
      /// </summary>
      public ExportDlg()
      {
         InitializeComponent();

         // This must run after InitializeComponent, because the buttons are created there. The
         // panel starts with Abort available and Close disabled until the host switches them.
         m_bSelectedAbort = false;
         EnableCloseButton(false);
         EnableAbortButton(true);
      }
      private void ExportDlg_Load(object sender, System.EventArgs e)
      {

      }
      /// <summary> 
      /// Set the progress of the exporting
      /// </summary>
      /// <param name="nPercent">Progress in %</param>
      /// <param name="nKbCount">Current Kilobyte count</param>
      /// <param name="nYear">Current Year-Component</param>
      /// <param name="nMonth">Current Month-Component</param>
      /// <param name="nDay">Current Day-Component</param>
      /// <param name="nHour">Current Hour-Component</param>
      /// <param name="nMinute">Current Minute-Component</param>
      /// <param name="nSecond">Current Second-Component</param>
      /// <param name="nMilliseconds">Current Milliseconds-Component</param>
      public void SetProgress(long nPercent, long nKbCount, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
      {
         // progress display
         LabelProgressValue.Text = nPercent.ToString() + "%";

         // checking the file size for better unit display
         float fKb = 0;
         string sKb = "";
         // The threshold is 1024*1024 KB, or 1 GB. For example, 512 KB shows "0.500MB" and 2097152
         // KB shows "2.000GB". The decimal separator follows the current culture.
         if(nKbCount < 1024 * 1024) // 1 GB
         {
            fKb = nKbCount / 1024f;
            sKb = fKb.ToString("0.000") + "MB";
         }
         else
         {
            fKb = nKbCount / 1024f / 1024f;
            sKb = fKb.ToString("0.000") + "GB";
         }
         LabelFileSizeValue.Text = sKb;

         // current stop time display
         LabelCurrentTimeValue.Text = nYear.ToString("D4") + "-" +
                                      nMonth.ToString("D2") + "-" +
                                      nDay.ToString("D2") + " " +
                                      nHour.ToString("D2") + ":" +
                                      nMinute.ToString("D2") + ":" +
                                      nSecond.ToString("D2") + "." +
                                      nMilliseconds.ToString("D3");

      }
      // set only the progress
      public void SetProgressPercent(long nPercent)
      {
         // progress display
         LabelProgressValue.Text = nPercent.ToString() + "%";
      }
      /// <summary> 
      /// Set the status of the exporting
      /// </summary>
      /// <param name="nStatus">Status (1-5)</param>
      public void SetStatus(int nStatus)
      {
         // The code is stored before it is mapped, so LoadOemSkin can re-apply it after the texts
         // change. Until LoadOemSkin succeeds, the five text fields are still null, and codes 1 to
         // 5 leave the label empty.
         m_nStatus = nStatus;

         string sText = "";
         switch(nStatus)
         {
         case 1:
            sText = m_oOemExportStatusExporting;
            break;
         case 2:
            sText = m_oOemExportStatusCompleted;
            break;
         case 3:
            sText = m_oOemExportStatusEmpty;
            break;
         case 4:
            sText = m_oOemExportStatusMaxSize;
            break;
         case 5:
            sText = m_oOemExportStatusDiskFull;
            break;
         // Any code outside 1 to 5 shows this fixed English text, which the ini file never
         // overrides.
         default:
            sText = "Invalid Status";
            break;
         }
         LabelStatusValue.Text = sText;
      }
      public void SetStartTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
      {
         // Produces "yyyy-MM-dd HH:mm:ss.fff", for example 2008,3,7,9,5,2,45 gives "2008-03-07
         // 09:05:02.045". The D formats only pad with zeros: larger values are shown in full and
         // negative values keep their minus sign. SetProgress builds the current time the same
         // way.
         LabelStartTimeValue.Text = nYear.ToString("D4") + "-" +
                                 nMonth.ToString("D2") + "-" +
                                 nDay.ToString("D2") + " " +
                                 nHour.ToString("D2") + ":" +
                                 nMinute.ToString("D2") + ":" +
                                 nSecond.ToString("D2") + "." +
                                 nMilliseconds.ToString("D3");
      }
       /// <summary>
       /// Uses the same layout as SetStartTime, so the start, stop and current values line up in
       /// the panel.
       /// </summary>
       public void SetStopTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
      {
         LabelEndTimeValue.Text = nYear.ToString("D4") + "-" +
                                 nMonth.ToString("D2") + "-" +
                                 nDay.ToString("D2") + " " +
                                 nHour.ToString("D2") + ":" +
                                 nMinute.ToString("D2") + ":" +
                                 nSecond.ToString("D2") + "." +
                                 nMilliseconds.ToString("D3");
      }
      // en-/disabling of the buttons
      public void EnableAbortButton(bool bEnable)
      {
         BtnAbort.Enabled = bEnable;
      }
      public void EnableCloseButton(bool bEnable)
      {
         BtnClose.Enabled = bEnable;
      }
      private string m_oOemExportStatusExporting;
      private string m_oOemExportStatusCompleted;
      private string m_oOemExportStatusEmpty;
      private string m_oOemExportStatusMaxSize;
      private string m_oOemExportStatusDiskFull;
      /// <summary>
      /// The ini helper is given oPath, a Captions folder for sLang and Playback.ini. Only when
      /// SetNewPathAndFileName returns true are the control captions and status texts replaced.
      /// Otherwise every text keeps its earlier value.
      /// </summary>
      public void LoadOemSkin(string oPath, string sLang)
      {
         // set the new path and filename
         if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
         {
            // function call
            m_oIniFile.LoadOemStringsFromTag(this.Controls);

            // Each status text is read from the MESSAGES section, and the third argument is the
            // text used as its default.
            m_oOemExportStatusExporting = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_EXPORTING", "Exporting...");
            m_oOemExportStatusCompleted = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_COMPLETED", "Completed");
            m_oOemExportStatusEmpty = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_EMPTY", "Failed: Empty Selection");
            m_oOemExportStatusMaxSize = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_MAX_SIZE", "Aborted: Maximum File Size");
            m_oOemExportStatusDiskFull = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_DISK_FULL", "Aborted: Disk Full");

            // status update
            SetStatus(m_nStatus);

         }

      }
      #region Window event methods
      #region Button events
      private void BtnClose_Click(object sender, System.EventArgs e)
      {
         // The flag is written before the event is raised, so handlers and derived classes can
         // read which button ended the dialog.
         m_bSelectedAbort = false;
         OnButtonClose(e);
      }
      private void BtnAbort_Click(object sender, System.EventArgs e)
      {
         m_bSelectedAbort = true;
         OnButtonAbort(e);
      }
      #endregion
      #endregion

      /// <summary>
      /// Releases the components container when disposing is true, then lets the base class free
      /// the control and its children.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Caption labels and buttons carry caption keys in their Tag, such as LB_EXPORT_STATUS. The
      /// value labels have no Tag, so their designer texts are replaced only by the Set methods.
      /// </summary>
      private void InitializeComponent()
      {
         groupBox1 = new GalraRo.VstGroupBoxV01();
         this.LabelStartTime = new System.Windows.Forms.Label();
         this.LabelStartTimeValue = new System.Windows.Forms.Label();
         this.LabelEndTimeValue = new System.Windows.Forms.Label();
         this.LabelEndTime = new System.Windows.Forms.Label();
         this.LabelCurrentTimeValue = new System.Windows.Forms.Label();
         this.LabelCurrentTime = new System.Windows.Forms.Label();
         this.LabelFileSizeValue = new System.Windows.Forms.Label();
         this.LabelFileSize = new System.Windows.Forms.Label();
         this.LabelStatusValue = new System.Windows.Forms.Label();
         this.LabelStatus = new System.Windows.Forms.Label();
         this.LabelProgressValue = new System.Windows.Forms.Label();
         this.LabelProgress = new System.Windows.Forms.Label();
         BtnAbort = new GalraRo.VstButtonV04();
         BtnClose = new GalraRo.VstButtonV04();
         groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         groupBox1.CheckBoxMode = false;
         groupBox1.Checked = false;
         groupBox1.Controls.Add(this.LabelStatusValue);
         groupBox1.Controls.Add(this.LabelStatus);
         groupBox1.Controls.Add(this.LabelProgressValue);
         groupBox1.Controls.Add(this.LabelProgress);
         groupBox1.Controls.Add(this.LabelFileSizeValue);
         groupBox1.Controls.Add(this.LabelFileSize);
         groupBox1.Controls.Add(this.LabelCurrentTimeValue);
         groupBox1.Controls.Add(this.LabelCurrentTime);
         groupBox1.Controls.Add(this.LabelEndTimeValue);
         groupBox1.Controls.Add(this.LabelEndTime);
         groupBox1.Controls.Add(this.LabelStartTimeValue);
         groupBox1.Controls.Add(this.LabelStartTime);
         groupBox1.ForeColor = System.Drawing.Color.White;
         groupBox1.Location = new System.Drawing.Point(3, 3);
         groupBox1.Name = "groupBox1";
         groupBox1.RadioButtonMode = false;
         groupBox1.Size = new System.Drawing.Size(313, 229);
         groupBox1.TabIndex = 0;
         groupBox1.TabStop = false;
         groupBox1.Tag = "LB_EXPORT_DETAILS";
         groupBox1.Text = "Details";
         groupBox1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         // 
         // LabelStatusValue
         // 
         this.LabelStatusValue.AutoSize = true;
         this.LabelStatusValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelStatusValue.Location = new System.Drawing.Point(136, 192);
         this.LabelStatusValue.Name = "LabelStatusValue";
         this.LabelStatusValue.Size = new System.Drawing.Size(20, 16);
         this.LabelStatusValue.TabIndex = 11;
         this.LabelStatusValue.Text = "...";
         // 
         // LabelStatus
         // 
         this.LabelStatus.AutoSize = true;
         this.LabelStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelStatus.Location = new System.Drawing.Point(27, 192);
         this.LabelStatus.Name = "LabelStatus";
         this.LabelStatus.Size = new System.Drawing.Size(49, 16);
         this.LabelStatus.TabIndex = 10;
         this.LabelStatus.Tag = "LB_EXPORT_STATUS";
         this.LabelStatus.Text = "Status:";
         // 
         // LabelProgressValue
         // 
         this.LabelProgressValue.AutoSize = true;
         this.LabelProgressValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelProgressValue.Location = new System.Drawing.Point(136, 160);
         this.LabelProgressValue.Name = "LabelProgressValue";
         this.LabelProgressValue.Size = new System.Drawing.Size(27, 16);
         this.LabelProgressValue.TabIndex = 9;
         this.LabelProgressValue.Text = "0%";
         // 
         // LabelProgress
         // 
         this.LabelProgress.AutoSize = true;
         this.LabelProgress.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelProgress.Location = new System.Drawing.Point(27, 160);
         this.LabelProgress.Name = "LabelProgress";
         this.LabelProgress.Size = new System.Drawing.Size(63, 16);
         this.LabelProgress.TabIndex = 8;
         this.LabelProgress.Tag = "LB_EXPORT_PROGRESS";
         this.LabelProgress.Text = "Progress:";
         // 
         // LabelFileSizeValue
         // 
         this.LabelFileSizeValue.AutoSize = true;
         this.LabelFileSizeValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelFileSizeValue.Location = new System.Drawing.Point(136, 128);
         this.LabelFileSizeValue.Name = "LabelFileSizeValue";
         this.LabelFileSizeValue.Size = new System.Drawing.Size(36, 16);
         this.LabelFileSizeValue.TabIndex = 7;
         this.LabelFileSizeValue.Text = "0 MB";
         // 
         // LabelFileSize
         // 
         this.LabelFileSize.AutoSize = true;
         this.LabelFileSize.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelFileSize.Location = new System.Drawing.Point(27, 128);
         this.LabelFileSize.Name = "LabelFileSize";
         this.LabelFileSize.Size = new System.Drawing.Size(61, 16);
         this.LabelFileSize.TabIndex = 6;
         this.LabelFileSize.Tag = "LB_EXPORT_FILE_SIZE";
         this.LabelFileSize.Text = "File Size:";
         // 
         // LabelCurrentTimeValue
         // 
         this.LabelCurrentTimeValue.AutoSize = true;
         this.LabelCurrentTimeValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelCurrentTimeValue.Location = new System.Drawing.Point(136, 96);
         this.LabelCurrentTimeValue.Name = "LabelCurrentTimeValue";
         this.LabelCurrentTimeValue.Size = new System.Drawing.Size(155, 16);
         this.LabelCurrentTimeValue.TabIndex = 5;
         this.LabelCurrentTimeValue.Text = "2008-03-27 13:12:33.345";
         // 
         // LabelCurrentTime
         // 
         this.LabelCurrentTime.AutoSize = true;
         this.LabelCurrentTime.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelCurrentTime.Location = new System.Drawing.Point(27, 96);
         this.LabelCurrentTime.Name = "LabelCurrentTime";
         this.LabelCurrentTime.Size = new System.Drawing.Size(89, 16);
         this.LabelCurrentTime.TabIndex = 4;
         this.LabelCurrentTime.Tag = "LB_EXPORT_CURRENT_TIME";
         this.LabelCurrentTime.Text = "Current Time:";
         // 
         // LabelEndTimeValue
         // 
         this.LabelEndTimeValue.AutoSize = true;
         this.LabelEndTimeValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelEndTimeValue.Location = new System.Drawing.Point(136, 64);
         this.LabelEndTimeValue.Name = "LabelEndTimeValue";
         this.LabelEndTimeValue.Size = new System.Drawing.Size(155, 16);
         this.LabelEndTimeValue.TabIndex = 3;
         this.LabelEndTimeValue.Text = "2008-03-27 13:12:33.345";
         // 
         // LabelEndTime
         // 
         this.LabelEndTime.AutoSize = true;
         this.LabelEndTime.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelEndTime.Location = new System.Drawing.Point(27, 64);
         this.LabelEndTime.Name = "LabelEndTime";
         this.LabelEndTime.Size = new System.Drawing.Size(67, 16);
         this.LabelEndTime.TabIndex = 2;
         this.LabelEndTime.Tag = "LB_EXPORT_STOP_TIME";
         this.LabelEndTime.Text = "Stop Time:";
         // 
         // LabelStartTimeValue
         // 
         this.LabelStartTimeValue.AutoSize = true;
         this.LabelStartTimeValue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelStartTimeValue.Location = new System.Drawing.Point(136, 32);
         this.LabelStartTimeValue.Name = "LabelStartTimeValue";
         this.LabelStartTimeValue.Size = new System.Drawing.Size(155, 16);
         this.LabelStartTimeValue.TabIndex = 1;
         this.LabelStartTimeValue.Text = "2008-03-27 13:12:33.345";
         // 
         // LabelStartTime
         // 
         this.LabelStartTime.AutoSize = true;
         this.LabelStartTime.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.LabelStartTime.Location = new System.Drawing.Point(27, 32);
         this.LabelStartTime.Name = "LabelStartTime";
         this.LabelStartTime.Size = new System.Drawing.Size(74, 16);
         this.LabelStartTime.TabIndex = 0;
         this.LabelStartTime.Tag = "LB_EXPORT_START_TIME";
         this.LabelStartTime.Text = "Start Time:";
         // 
         // BtnAbort
         // 
         BtnAbort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
         BtnAbort.CustomInt1 = 0;
         BtnAbort.CustomInt2 = 0;
         BtnAbort.CustomInt3 = 0;
         BtnAbort.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         BtnAbort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         BtnAbort.Location = new System.Drawing.Point(2, 245);
         BtnAbort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         BtnAbort.Name = "BtnAbort";
         BtnAbort.Size = new System.Drawing.Size(90, 38);
         BtnAbort.TabIndex = 23;
         BtnAbort.Tag = "BTN_ABORT";
         BtnAbort.Text = "Abort";
         BtnAbort.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
         BtnAbort.Click += new System.EventHandler(this.BtnAbort_Click);
         // 
         // BtnClose
         // 
         BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
         BtnClose.CustomInt1 = 0;
         BtnClose.CustomInt2 = 0;
         BtnClose.CustomInt3 = 0;
         BtnClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         BtnClose.Location = new System.Drawing.Point(229, 245);
         BtnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         BtnClose.Name = "BtnClose";
         BtnClose.Size = new System.Drawing.Size(90, 38);
         BtnClose.TabIndex = 24;
         BtnClose.Tag = "BTN_CLOSE";
         BtnClose.Text = "Close";
         BtnClose.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
         BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
         // 
         // ExportDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
         this.Controls.Add(BtnClose);
         this.Controls.Add(BtnAbort);
         this.Controls.Add(groupBox1);
         this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "ExportDlg";
         this.Size = new System.Drawing.Size(405, 330);
         this.Load += new System.EventHandler(this.ExportDlg_Load);
         groupBox1.ResumeLayout(false);
         groupBox1.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
