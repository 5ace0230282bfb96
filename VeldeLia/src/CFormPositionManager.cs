/*
 * Switches a form between its saved normal or maximized layout and a borderless topmost window
 * covering the primary screen, and places a form on a chosen monitor. Update snapshots border
 * style and bounds for the current window state, but only outside full screen. EnterFullScreen
 * calls Update, records window state and TopMost, then sizes the window with SetWindowPos, and
 * LeaveFullScreen restores from those snapshots. PositionToPrimaryMonitor picks a monitor from
 * nine flags, prefers the primary one when its flag is set, and moves the form there if the form
 * is off that screen's working area.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

partial class CFormPositionManager
{
	// fullscreen:
    protected bool m_bFullscreen;
    /// <summary>
    /// Window state when full screen was entered; it selects which snapshot LeaveFullScreen
    /// restores.
    /// </summary>
    protected FormWindowState m_nWinStateBefore;
    protected bool m_bWinTopMostBefore;
	
    // Normal Bound:
    protected FormBorderStyle m_nBrdStyleNormal;
    /// <summary>
    /// Normal-state snapshot: the bounds plus left, top, width and height, all taken in the same
    /// Update call.
    /// </summary>
    protected System.Drawing.Rectangle m_nBoundsNormal;
    protected int m_nLeftNormal;
    protected int m_nTopNormal;
    protected int m_nWidthNormal; 
    protected int m_nHeightNormal;
 
    // Maximized Bounds:
    protected FormBorderStyle m_nBrdStyleMaximized;
    protected System.Drawing.Rectangle m_nBoundsMaximized;

	
	// Constructor:
	public CFormPositionManager()
	{
        this.m_bWinTopMostBefore = false;
		this.m_bFullscreen = false;
        this.m_nWinStateBefore = FormWindowState.Normal;
	}

    public unsafe void EnterFullScreen(System.Windows.Forms.Form oForm)
    {
        // Repeated calls while already full screen do nothing, so the saved state is not replaced
        // by full-screen values.
        if (!m_bFullscreen)
        {
            // The snapshot must come before the flag is set and the border removed, since Update
            // does nothing once m_bFullscreen is true.
            Update(oForm);

            m_bFullscreen = true;
            m_nWinStateBefore = oForm.WindowState;
            this.m_bWinTopMostBefore = oForm.TopMost;
            
            oForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            
            IntPtr pHandle = oForm.Handle;
            // HWND_TOPMOST (-1) raises the window above non-topmost windows. It is placed at the
            // origin with the primary screen's height and a width one pixel short of it, e.g.
            // 1919x1080 on a 1920x1080 primary.
            VCppToCSharp.SetWindowPos((HWND__*) pHandle.ToPointer(), (IntPtr) (-1), 0, 0, VCppToCSharp.GetSystemMetrics(0) - 1, VCppToCSharp.GetSystemMetrics(1), (int) VCppToCSharp.SetWindowPosFlags.SWP_SHOWWINDOW);
        }
    }

    public void LeaveFullScreen(System.Windows.Forms.Form oForm)
    {
        if (m_bFullscreen)
        {
            oForm.TopMost = this.m_bWinTopMostBefore;
            
            // A form that was minimized on entry matches neither case and only gets its TopMost
            // value back.
            switch (this.m_nWinStateBefore)
            {
                case FormWindowState.Normal:
                    {
                        oForm.Bounds = this.m_nBoundsNormal;
                        oForm.FormBorderStyle = this.m_nBrdStyleNormal;
                        // Coordinates are re-applied after the border style is restored, so the
                        // outer size ends as saved.
                        oForm.Left = this.m_nLeftNormal;
                        oForm.Top = this.m_nTopNormal;
                        oForm.Width = this.m_nWidthNormal;
                        oForm.Height = this.m_nHeightNormal;
                        oForm.WindowState = m_nWinStateBefore;
                        break;
                    }
                case FormWindowState.Maximized:
                    {
                        oForm.Bounds = this.m_nBoundsMaximized;
                        oForm.FormBorderStyle = this.m_nBrdStyleMaximized;
                        // Normal-state coordinates are applied here so the form has its last
                        // normal size when later un-maximized.
                        oForm.Left = this.m_nLeftNormal;
                        oForm.Top = this.m_nTopNormal;
                        oForm.Width = this.m_nWidthNormal;
                        oForm.Height = this.m_nHeightNormal;
                        
                        // Passing through Normal forces the maximize to be applied again after the
                        // window was moved and resized.
                        oForm.WindowState = FormWindowState.Normal;
                        oForm.WindowState = FormWindowState.Maximized;

                        break;
                    }
            }
            
            m_bFullscreen = false;
        }
    }
    
    public void Update(System.Windows.Forms.Form oForm)
    {
        // Skipped during full screen so the snapshots keep the pre-full-screen layout; a minimized
        // form changes nothing.
        if (!m_bFullscreen)
        {
            switch (oForm.WindowState)
            {
                case FormWindowState.Maximized:
                    {
                        m_nBrdStyleMaximized = oForm.FormBorderStyle;
                        System.Drawing.Rectangle oBoundsMaximized = oForm.Bounds;
                        m_nBoundsMaximized = oBoundsMaximized;
                        
                        break;
                    }
                case FormWindowState.Normal:
                    {
                        m_nBrdStyleNormal = oForm.FormBorderStyle;
                        System.Drawing.Rectangle oBoundsNormal = oForm.Bounds;
                        m_nBoundsNormal = oBoundsNormal;
                        m_nLeftNormal = oForm.Left;
                        m_nTopNormal = oForm.Top;
                        m_nWidthNormal = oForm.Width;
                        m_nHeightNormal = oForm.Height;
                        break;
                    }
            }
		}
    }

	public unsafe void RestoreWindowPositionning(System.Windows.Forms.Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase, ref int nCurrentSplitMode)
	{
        bool bFullscreen = false;
        // Resets the caller's split mode to 0, then delegates with monitor 0 and no full screen;
        // the monitor result is discarded.
        nCurrentSplitMode = 0;
        int nPrimaryMonitor = 0;
        RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref nCurrentSplitMode, ref nPrimaryMonitor, bFullscreen);
	}
	
	public unsafe void RestoreWindowPositionning(System.Windows.Forms.Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase)
	{
		int nCurrentSplitMode;
		int nPrimaryMonitor;
		bool bFullscreen = false;
		nCurrentSplitMode = 0;
		nPrimaryMonitor = 0;
		RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref nCurrentSplitMode, ref nPrimaryMonitor, bFullscreen);
	}

	public int PositionToPrimaryMonitor(System.Windows.Forms.Form oForm, [MarshalAs(UnmanagedType.U1)] bool bMonitor1, [MarshalAs(UnmanagedType.U1)] bool bMonitor2, [MarshalAs(UnmanagedType.U1)] bool bMonitor3, [MarshalAs(UnmanagedType.U1)] bool bMonitor4, [MarshalAs(UnmanagedType.U1)] bool bMonitor5, 
    [MarshalAs(UnmanagedType.U1)] bool bMonitor6, [MarshalAs(UnmanagedType.U1)] bool bMonitor7, [MarshalAs(UnmanagedType.U1)] bool bMonitor8, [MarshalAs(UnmanagedType.U1)] bool bMonitor9)

	{
        // Remember the last monitor in use or that we are using so we can restore the window position
        int nMonitorToUse = 0;
        
        // Assignments run from monitor 9 down to 1, so the lowest set flag wins: with bMonitor3
        // and bMonitor7 set the result is 2, and with none set it stays 0.
        nMonitorToUse = (bMonitor9 == true) ? 8 : nMonitorToUse;
        nMonitorToUse = (bMonitor8 == true) ? 7 : nMonitorToUse;
        nMonitorToUse = (bMonitor7 == true) ? 6 : nMonitorToUse;
        nMonitorToUse = (bMonitor6 == true) ? 5 : nMonitorToUse;
        nMonitorToUse = (bMonitor5 == true) ? 4 : nMonitorToUse;
        nMonitorToUse = (bMonitor4 == true) ? 3 : nMonitorToUse;
        nMonitorToUse = (bMonitor3 == true) ? 2 : nMonitorToUse;
        nMonitorToUse = (bMonitor2 == true) ? 1 : nMonitorToUse;
        nMonitorToUse = (bMonitor1 == true) ? 0 : nMonitorToUse;


        // Try to find the primary monitor #
        int nPrimaryMonitorAfter = 0;


        // Finds the primary screen's index in AllScreens; if no screen is marked primary it stays
        // 0.
        for (int nLoopMonitor = 0; nLoopMonitor < System.Windows.Forms.SystemInformation.MonitorCount; nLoopMonitor++)
        {
            nPrimaryMonitorAfter = System.Windows.Forms.Screen.AllScreens[nLoopMonitor].Primary ? nLoopMonitor : nPrimaryMonitorAfter;
        }

        // The primary screen overrides only if its own flag is set. With flags 3 and 7 set and the
        // primary at index 6 the result becomes 6; with the primary at index 4 it stays 2.
        switch (nPrimaryMonitorAfter)
        {
            case 0: { nMonitorToUse = bMonitor1 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 1: { nMonitorToUse = bMonitor2 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 2: { nMonitorToUse = bMonitor3 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 3: { nMonitorToUse = bMonitor4 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 4: { nMonitorToUse = bMonitor5 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 5: { nMonitorToUse = bMonitor6 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 6: { nMonitorToUse = bMonitor7 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 7: { nMonitorToUse = bMonitor8 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
            case 8: { nMonitorToUse = bMonitor9 ? nPrimaryMonitorAfter : nMonitorToUse; break; }
        }


        // Check if the selected monitor is available
        if (nMonitorToUse < System.Windows.Forms.SystemInformation.MonitorCount)
        {
            // Only the top-left corner is tested, so a form partly off screen with its corner
            // inside is not moved.
            if (!System.Windows.Forms.Screen.AllScreens[nMonitorToUse].WorkingArea.Contains(oForm.Location))
            {
                // Drops to Normal so the new location and size become the normal bounds, then
                // maximizes again on the chosen screen.
                oForm.WindowState = FormWindowState.Normal;

                // This the selected screen
                int nX1 = System.Windows.Forms.Screen.AllScreens[nMonitorToUse].WorkingArea.Left + 20;
                int nY1 = System.Windows.Forms.Screen.AllScreens[nMonitorToUse].WorkingArea.Top + 20;
                int nX2 = System.Windows.Forms.Screen.AllScreens[nMonitorToUse].WorkingArea.Right - 20;
                int nY2 = System.Windows.Forms.Screen.AllScreens[nMonitorToUse].WorkingArea.Bottom - 20;


                System.Drawing.Point oLocation = new System.Drawing.Point(nX1, nY1);
                oForm.Location = oLocation;

                
                System.Drawing.Size oSize = new System.Drawing.Size(nX2 - nX1, nY2 - nY1);
                oForm.Size = oSize;

                oForm.WindowState = FormWindowState.Maximized;
            }
        }

		return nMonitorToUse;
	}
	
    protected static int ScreenX()
    {
        // Width of the primary screen in pixels, from GetSystemMetrics.
        return VCppToCSharp.GetSystemMetrics(0);
    }
    
    protected static int ScreenY()
    {
        return VCppToCSharp.GetSystemMetrics(1);
    }
    
    protected static unsafe void SetWinFullScreen(HWND__* hwnd)
    {
        int nHeight = VCppToCSharp.GetSystemMetrics(1);
        int nWidth = VCppToCSharp.GetSystemMetrics(0);
        // Unlike EnterFullScreen, this uses HWND_TOP (0) and the full screen width, so the window
        // is brought to the top but not made topmost.
        VCppToCSharp.SetWindowPos(hwnd, (IntPtr)0, 0, 0, nWidth, nHeight, (int)VCppToCSharp.SetWindowPosFlags.SWP_SHOWWINDOW);
    }
}
