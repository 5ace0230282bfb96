/*
 * Wraps the skinned export dialog in a fixed-size dialog window and forwards progress, status,
 * start and stop times and button enabling to it. On load Abort is enabled and Close disabled.
 * Whichever of the two the user presses closes the window and sets m_bAborted, which the caller
 * reads through bWasAborted afterwards. The form also owns a 260-byte native buffer for the
 * installed path, allocated in the constructor and freed in Dispose.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElsaLix;

namespace ElsaLix;

public partial class ExportForm : Form
{
  protected ClientInterface.ExportDlg exportDlg1;
  protected bool m_bAborted;
  protected unsafe sbyte* m_pInstalledPath;
  private Container components;

  /// <summary>
  /// The native path buffer is freed before the components, and base.Dispose runs in finally even
  /// if either release throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        sbyte* installedPath = this.m_pInstalledPath;
        Module1.strdel((void*) installedPath);
        Container components = this.components;
        components?.Dispose();
        GC.KeepAlive((object) this);
      }
      finally
      {
        base.Dispose(true);
      }
    }
    else
    {
      base.Dispose(false);
    }
  }

  /// <summary>
  /// In embedded mode the title-bar control box is hidden, so the window closes only through the
  /// dialog's own buttons or from code. The path buffer starts as an empty string, so it holds a
  /// valid value before SetInstalledPath is called.
  /// </summary>
  public unsafe ExportForm([MarshalAs(UnmanagedType.U1)] bool bEmbeddedMode)
  {
    bool flag = false;
    try
    {
      this.InitializeComponent();
      ((Form) this).ControlBox = !bEmbeddedMode;
      sbyte* numPtr = (sbyte*) Module1.ntdll_malloc(260UL);
      this.m_pInstalledPath = numPtr;
      *numPtr = (sbyte) 0;
      flag = true;
    }
    finally
    {
      if (!flag)
      {
        base.Dispose(true);
      }
    }
  }

  public unsafe void SetInstalledPath(sbyte* pPath)
  {
    // The copy is bounded by the 260-byte size the constructor allocated, and the source must be
    // null-terminated.
    Module1.strcpy_s(this.m_pInstalledPath, 260UL, pPath);
    GC.KeepAlive((object) this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool bWasAborted() => this.m_bAborted;

  public void SetProgress(
    int nPercent,
    int nKbCount,
    int nYear,
    int nMonth,
    int nDay,
    int nHour,
    int nMinute,
    int nSecond,
    int nMilliseconds)
  {
    int nPercent1 = nPercent;
    int nKbCount1 = nKbCount;
    int nYear1 = nYear;
    int nMonth1 = nMonth;
    int nDay1 = nDay;
    int nHour1 = nHour;
    int nMinute1 = nMinute;
    int nSecond1 = nSecond;
    int nMilliseconds1 = nMilliseconds;
    // Percent and KB count are widened to long for the dialog's SetProgress; the date and time
    // parts pass through unchanged.
    long nPercent2 = (long) nPercent1;
    long nKbCount2 = (long) nKbCount1;
    int nYear2 = nYear1;
    int nMonth2 = nMonth1;
    int nDay2 = nDay1;
    int nHour2 = nHour1;
    int nMinute2 = nMinute1;
    int nSecond2 = nSecond1;
    int nMilliseconds2 = nMilliseconds1;
    this.exportDlg1.SetProgress(nPercent2, nKbCount2, nYear2, nMonth2, nDay2, nHour2, nMinute2, nSecond2, nMilliseconds2);
    GC.KeepAlive((object) this);
  }

  public void SetProgressPercent(int nPercent)
  {
    this.exportDlg1.SetProgressPercent((long) nPercent);
    GC.KeepAlive((object) this);
  }

  public void SetStatus(int nStatus)
  {
    this.exportDlg1.SetStatus(nStatus);
    GC.KeepAlive((object) this);
  }

  public void SetStartTime(
    int nYear,
    int nMonth,
    int nDay,
    int nHour,
    int nMinute,
    int nSecond,
    int nMilliseconds)
  {
    int nYear1 = nYear;
    int nMonth1 = nMonth;
    int nDay1 = nDay;
    int nHour1 = nHour;
    int nMinute1 = nMinute;
    int nSecond1 = nSecond;
    int nMilliseconds1 = nMilliseconds;
    int nYear2 = nYear1;
    int nMonth2 = nMonth1;
    int nDay2 = nDay1;
    int nHour2 = nHour1;
    int nMinute2 = nMinute1;
    int nSecond2 = nSecond1;
    int nMilliseconds2 = nMilliseconds1;
    this.exportDlg1.SetStartTime(nYear2, nMonth2, nDay2, nHour2, nMinute2, nSecond2, nMilliseconds2);
    GC.KeepAlive((object) this);
  }

  public void SetStopTime(
    int nYear,
    int nMonth,
    int nDay,
    int nHour,
    int nMinute,
    int nSecond,
    int nMilliseconds)
  {
    int nYear1 = nYear;
    int nMonth1 = nMonth;
    int nDay1 = nDay;
    int nHour1 = nHour;
    int nMinute1 = nMinute;
    int nSecond1 = nSecond;
    int nMilliseconds1 = nMilliseconds;
    int nYear2 = nYear1;
    int nMonth2 = nMonth1;
    int nDay2 = nDay1;
    int nHour2 = nHour1;
    int nMinute2 = nMinute1;
    int nSecond2 = nSecond1;
    int nMilliseconds2 = nMilliseconds1;
    this.exportDlg1.SetStopTime(nYear2, nMonth2, nDay2, nHour2, nMinute2, nSecond2, nMilliseconds2);
    GC.KeepAlive((object) this);
  }

  public void EnableAbortButton([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    this.exportDlg1.EnableAbortButton(bEnable);
    GC.KeepAlive((object) this);
  }

  public void EnableCloseButton([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    this.exportDlg1.EnableCloseButton(bEnable);
    GC.KeepAlive((object) this);
  }

  private void InitializeComponent()
  {
    this.exportDlg1 = new ClientInterface.ExportDlg();
    ((Control) this).SuspendLayout();
    ((Control) this.exportDlg1).BackColor = GalraRoDefines.SkinColor.Bkg;
    ((Control) this.exportDlg1).Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    ((Control) this.exportDlg1).Location = new Point(7, 6);
    ((Control) this.exportDlg1).Name = "exportDlg1";
    ((Control) this.exportDlg1).Size = new Size(320, 291);
    ((Control) this.exportDlg1).TabIndex = 0;
    ((UserControl) this.exportDlg1).Load += new EventHandler(this.exportDlg1_Load);
    this.exportDlg1.ButtonAbort += new EventHandler(this.exportDlg1_ButtonAbort);
    this.exportDlg1.ButtonClose += new EventHandler(this.exportDlg1_ButtonClose);
    this.AutoScaleDimensions = new SizeF(96f, 96f);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    ((Form) this).BackColor = GalraRoDefines.SkinColor.Bkg;
    ((Form) this).ClientSize = new Size(334, 293);
    ((Control) this).Controls.Add((Control) this.exportDlg1);
    ((Control) this).Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    ((Form) this).FormBorderStyle = FormBorderStyle.FixedDialog;
    ((Form) this).MaximizeBox = false;
    ((Form) this).MinimizeBox = false;
    ((Control) this).Name = "ExportForm";
    ((Form) this).StartPosition = FormStartPosition.CenterParent;
    ((Control) this).Text = "ExportForm";
    this.Load += new EventHandler(this.ExportForm_Load);
    ((Control) this).ResumeLayout(false);
  }

  private void ExportForm_Load(object sender, EventArgs e)
  {
    // Resetting the flag on every load makes bWasAborted reflect only this showing. Close starts
    // disabled and Abort enabled, so Abort is the only button that ends the dialog until
    // EnableCloseButton(true) is called.
    this.m_bAborted = false;
    this.LoadOemSkin();
    this.EnableCloseButton(false);
    this.EnableAbortButton(true);
  }

  private void exportDlg1_Load(object sender, EventArgs e)
  {
  }

  private void exportDlg1_ButtonClose(object sender, EventArgs e)
  {
    // Close counts as a normal finish and clears the flag, whereas Abort sets it; both then close
    // the form.
    this.m_bAborted = false;
    ((Form) this).Close();
  }

  private void exportDlg1_ButtonAbort(object sender, EventArgs e)
  {
    this.m_bAborted = true;
    ((Form) this).Close();
  }
}
