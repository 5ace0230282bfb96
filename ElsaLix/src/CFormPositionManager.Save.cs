/*
 * Saving and restoring a window's place through the program's configuration record
 * (CConfigSystemBase): its normal bounds, whether it was maximized, and the caller's split mode
 * and split height. While the window is full screen, the geometry it had before is the one saved.
 * A saved place that lies on no screen any more is not applied. This file is the same in the
 * client (ElsaLix) and the notification station (VeldeLia), whose project includes it.
 */
using System.Drawing;
using System.Windows.Forms;

partial class CFormPositionManager
{
    /// <summary>
    /// Records the window's place for pSubFormName (the address of a zero-ended ANSI name, 0 for
    /// the program's main window) and writes the configuration to its file.
    /// </summary>
    public unsafe void SaveWindowPositionning(Form oForm, long pSubFormName, CConfigSystemBase* pConfigSystemBase, int nCurrentSplitMode, int nSplitTotalHeight)
    {
        if (pConfigSystemBase == null)
        {
            return;
        }
        // Update records nothing while full screen, so the geometry from before full screen is
        // the one kept.
        Update(oForm);
        FormWindowState nState = m_bFullscreen ? m_nWinStateBefore : oForm.WindowState;
        if (nState != FormWindowState.Maximized)
        {
            nState = FormWindowState.Normal;
        }
        Rectangle oBounds = new Rectangle(m_nLeftNormal, m_nTopNormal, m_nWidthNormal, m_nHeightNormal);
        if (oBounds.Width <= 0 || oBounds.Height <= 0)
        {
            oBounds = oForm.Bounds;
        }
        pConfigSystemBase->vSetWindowPosition((sbyte*)pSubFormName, oBounds.Left, oBounds.Top, oBounds.Width, oBounds.Height, (int)nState, nCurrentSplitMode, nSplitTotalHeight);
        pConfigSystemBase->vSave();
    }

    /// <summary>
    /// Puts the window back where SaveWindowPositionning left it and returns the saved split
    /// mode and split height (both unchanged when nothing was saved); with bFullscreen the window
    /// then goes full screen from there.
    /// </summary>
    public unsafe void RestoreWindowPositionning(Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase, ref int nCurrentSplitMode, ref int nSplitTotalHeight, bool bFullscreen)
    {
        int nLeft, nTop, nWidth, nHeight, nState, nSplitMode, nSplitHeight;
        if (pConfigSystemBase != null && pConfigSystemBase->bGetWindowPosition(pSubFormName, &nLeft, &nTop, &nWidth, &nHeight, &nState, &nSplitMode, &nSplitHeight))
        {
            Rectangle oBounds = new Rectangle(nLeft, nTop, nWidth, nHeight);
            bool bOnScreen = false;
            foreach (Screen oScreen in Screen.AllScreens)
            {
                if (oScreen.WorkingArea.IntersectsWith(oBounds))
                {
                    bOnScreen = true;
                }
            }
            if (bOnScreen && nWidth > 0 && nHeight > 0)
            {
                oForm.StartPosition = FormStartPosition.Manual;
                oForm.WindowState = FormWindowState.Normal;
                oForm.Bounds = oBounds;
                if (nState == (int)FormWindowState.Maximized)
                {
                    oForm.WindowState = FormWindowState.Maximized;
                }
            }
            nCurrentSplitMode = nSplitMode;
            nSplitTotalHeight = nSplitHeight;
        }
        Update(oForm);
        if (bFullscreen)
        {
            EnterFullScreen(oForm);
        }
    }
}
