/*
 * Remembers a form's normal and maximized geometry so it can switch the form to a borderless,
 * topmost full-screen window and back; it also places forms on a chosen monitor. Update must keep
 * being called while the form is not full screen, because it records the geometry that
 * LeaveFullScreen restores, and it stops recording once m_bFullscreen is set. EnterFullScreen and
 * LeaveFullScreen do nothing when called twice in a row, because both check that same flag.
 */
#nullable disable
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class CFormPositionManager
{
  protected bool m_bFullscreen;
  protected FormWindowState m_nWinStateBefore;
  protected bool m_bWinTopMostBefore;
  protected FormBorderStyle m_nBrdStyleNormal;
  /// <summary>
  /// Normal-state geometry is kept twice, as Bounds and as separate left, top, width and height
  /// values, and LeaveFullScreen applies both.
  /// </summary>
  protected Rectangle m_nBoundsNormal;
  protected int m_nLeftNormal;
  protected int m_nTopNormal;
  protected int m_nWidthNormal;
  protected int m_nHeightNormal;
  protected FormBorderStyle m_nBrdStyleMaximized;
  protected Rectangle m_nBoundsMaximized;

  public CFormPositionManager()
  {
    this.m_bWinTopMostBefore = false;
    this.m_bFullscreen = false;
    this.m_nWinStateBefore = FormWindowState.Normal;
  }

  public unsafe void EnterFullScreen(Form oForm)
  {
    if (this.m_bFullscreen)
      return;
    // Update runs before m_bFullscreen is set, because it returns early once the flag is true and
    // would otherwise skip capturing the current geometry.
    this.Update(oForm);
    this.m_bFullscreen = true;
    this.m_nWinStateBefore = oForm.WindowState;
    this.m_bWinTopMostBefore = oForm.TopMost;
    oForm.FormBorderStyle = FormBorderStyle.None;
    IntPtr handle = oForm.Handle;
    // Sizes the window from the origin to the same screen metrics that ScreenX and ScreenY read,
    // one pixel narrower, passing -1 as the insert-after argument where SetWinFullScreen passes 0.
    Module1.SetWindowPos((HWND__*) handle.ToPointer(), -1L, 0, 0, Module1.GetSystemMetrics(0) - 1, Module1.GetSystemMetrics(1), 64U);
  }

  public void LeaveFullScreen(Form oForm)
  {
    if (!this.m_bFullscreen)
      return;
    oForm.TopMost = this.m_bWinTopMostBefore;
    // A Minimized state matches neither case, so only TopMost is restored before the flag is
    // cleared.
    switch (this.m_nWinStateBefore)
    {
      case FormWindowState.Normal:
        oForm.FormBorderStyle = this.m_nBrdStyleNormal;
        oForm.Bounds = this.m_nBoundsNormal;
        oForm.Left = this.m_nLeftNormal;
        oForm.Top = this.m_nTopNormal;
        oForm.Width = this.m_nWidthNormal;
        oForm.Height = this.m_nHeightNormal;
        oForm.WindowState = this.m_nWinStateBefore;
        break;
      case FormWindowState.Maximized:
        oForm.Bounds = this.m_nBoundsMaximized;
        oForm.FormBorderStyle = this.m_nBrdStyleMaximized;
        oForm.Left = this.m_nLeftNormal;
        oForm.Top = this.m_nTopNormal;
        oForm.Width = this.m_nWidthNormal;
        oForm.Height = this.m_nHeightNormal;
        // Passing through Normal with the saved normal geometry makes that geometry the restore
        // size before the form is maximized again.
        oForm.WindowState = FormWindowState.Normal;
        oForm.WindowState = FormWindowState.Maximized;
        break;
    }
    this.m_bFullscreen = false;
  }

  public void Update(Form oForm)
  {
    if (this.m_bFullscreen)
      return;
    // Only the Normal and Maximized states are captured; a minimized form leaves the saved values
    // unchanged.
    if (oForm.WindowState == FormWindowState.Maximized)
    {
      this.m_nBrdStyleMaximized = oForm.FormBorderStyle;
      this.m_nBoundsMaximized = oForm.Bounds;
    }
    else if (oForm.WindowState == FormWindowState.Normal)
    {
      this.m_nBrdStyleNormal = oForm.FormBorderStyle;
      Rectangle bounds = oForm.Bounds;
      this.m_nBoundsNormal = bounds;
      this.m_nLeftNormal = oForm.Left;
      this.m_nTopNormal = oForm.Top;
      this.m_nWidthNormal = oForm.Width;
      this.m_nHeightNormal = oForm.Height;
    }
  }

  protected static int ScreenX() => Module1.GetSystemMetrics(0);

  protected static int ScreenY() => Module1.GetSystemMetrics(1);

  protected static unsafe void SetWinFullScreen(HWND__* hwnd)
  {
    int systemMetrics1 = Module1.GetSystemMetrics(0);
    int systemMetrics2 = Module1.GetSystemMetrics(1);
    Module1.SetWindowPos(hwnd, 0L, 0, 0, systemMetrics1, systemMetrics2, 64U);
  }

  public unsafe void RestoreWindowPositionning(
    Form oForm,
    sbyte* pSubFormName,
    CConfigSystemBase* pConfigSystemBase,
    ref int nCurrentSplitMode)
  {
    // Resets the caller's split mode to 0 before forwarding to the six-argument overload, and
    // discards the split total height, which starts at 0.
    nCurrentSplitMode = 0;
    int nSplitTotalHeight = 0;
    this.RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref nCurrentSplitMode, ref nSplitTotalHeight, false);
  }

  public unsafe void RestoreWindowPositionning(
    Form oForm,
    sbyte* pSubFormName,
    CConfigSystemBase* pConfigSystemBase)
  {
    int nCurrentSplitMode;
    int nSplitTotalHeight = nCurrentSplitMode = 0;
    this.RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref nCurrentSplitMode, ref nSplitTotalHeight, false);
  }

  public int PositionToPrimaryMonitor(
    Form oForm,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor1,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor2,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor3,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor4,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor5,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor6,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor7,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor8,
    [MarshalAs(UnmanagedType.U1)] bool bMonitor9)
  {
    int num1 = 0;
    // The chain runs from monitor 9 down to 1, so the lowest-numbered selected monitor wins: with
    // bMonitor3 and bMonitor5 set the result is 2, and with none set it is 0.
    int num2 = bMonitor9 ? 8 : num1;
    int num3 = bMonitor8 ? 7 : num2;
    int num4 = bMonitor7 ? 6 : num3;
    int num5 = bMonitor6 ? 5 : num4;
    int num6 = !bMonitor5 ? num5 : 4;
    int num7 = bMonitor4 ? 3 : num6;
    int num8 = bMonitor3 ? 2 : num7;
    int num9 = bMonitor2 ? 1 : num8;
    int num10 = bMonitor1 ? 0 : num9;
    int monitorCount = SystemInformation.MonitorCount;
    int primaryIndex = 0;
    // If several screens report Primary, the last one in AllScreens order is used.
    for (int index = 0; index < monitorCount; index++)
    {
      if (Screen.AllScreens[index].Primary)
        primaryIndex = index;
    }
    bool[] selectedMonitors = new bool[] { bMonitor1, bMonitor2, bMonitor3, bMonitor4, bMonitor5, bMonitor6, bMonitor7, bMonitor8, bMonitor9 };
    int number = num10;
    // A selected primary monitor overrides the lowest-numbered choice: with bMonitor2 and
    // bMonitor3 set and the primary at index 2, number becomes 2 instead of 1.
    if (primaryIndex < selectedMonitors.Length && selectedMonitors[primaryIndex])
    {
      number = primaryIndex;
    }
    // An index past the connected monitors skips placement, but that index is still returned.
    if (number < monitorCount)
    {
      // Only a form whose top-left corner lies outside the chosen working area is moved; otherwise
      // its position and state are kept.
      if (!Screen.AllScreens[number].WorkingArea.Contains(((Control) oForm).Location))
      {
        // The form is set to Normal first so the new location and size become its restore bounds.
        // With a working area at 1920,0 of size 1920 by 1040, the form goes to 1940,20 with size
        // 1880 by 1000 and is then maximized.
        oForm.WindowState = FormWindowState.Normal;
        Rectangle workingArea1 = Screen.AllScreens[number].WorkingArea;
        int left = workingArea1.Left + 20;
        Rectangle workingArea2 = Screen.AllScreens[number].WorkingArea;
        int top = workingArea2.Top + 20;
        Rectangle workingArea3 = Screen.AllScreens[number].WorkingArea;
        int right = workingArea3.Right - 20;
        Rectangle workingArea4 = Screen.AllScreens[number].WorkingArea;
        int bottom = workingArea4.Bottom - 20;
        Point location = new Point(left, top);
        oForm.Location = location;
        Size size = new Size(right - left, bottom - top);
        oForm.Size = size;
        oForm.WindowState = FormWindowState.Maximized;
      }
    }
    return number;
  }
}
