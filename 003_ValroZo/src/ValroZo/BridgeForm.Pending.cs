/*
 * Members of BridgeForm that the bridge work fills in (the cameras, video windows and threads,
 * the bridge points and the checks that gate the form and the bridge editing). They are here in
 * the smallest form that compiles: the checks do not pass (the form does not open and editing
 * stays off), the rest does nothing yet.
 */
namespace ValroZo
{
    using System;
    using GarneNix;

    public partial class BridgeForm
    {
        private void ButtonCancelInternal()
        {
        }

        private void CreateVideoWindows()
        {
        }

        private void DeleteVideoWindows()
        {
        }

        private void FillGUI()
        {
        }

        private void LeaveFixedCamera(bool bKeepData)
        {
        }

        private void LeavePtzCamera(bool bKeepData)
        {
        }

        private void LockUnavailableCameras()
        {
        }

        private void ResizeGUI()
        {
        }

        private bool ValidatePrerequisite()
        {
            return false;
        }

        private bool ValidateSinglePtzPerFixed()
        {
            return false;
        }

        private void VideoThread(object oForm)
        {
        }

        private void bridgeDlg1_ButtonAccept(object sender, EventArgs e)
        {
        }

        private void bridgeDlg1_FixedWndMouseDown(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_FixedWndMouseMove(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_FixedWndMouseUp(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_FixedWndRectDrawn(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_FixedWndRightClick(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_PointAdded(object sender, StringEventArgs e)
        {
        }

        private void bridgeDlg1_PointCall(object sender, SimpleEventArgs e)
        {
        }

        private void bridgeDlg1_PointDeleted(object sender, SimpleEventArgs e)
        {
        }

        private void bridgeDlg1_PointSelected(object sender, SimpleEventArgs e)
        {
        }

        private void bridgeDlg1_PointSet(object sender, SimpleEventArgs e)
        {
        }

        private void bridgeDlg1_PtzWndRectDrawn(object sender, PositionEventArgs e)
        {
        }

        private void bridgeDlg1_PtzWndRightClick(object sender, PositionEventArgs e)
        {
        }
    }
}
