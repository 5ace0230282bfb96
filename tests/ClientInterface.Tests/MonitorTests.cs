/*
 * Checks that a secondary monitor window reports a click and a double click on one of its video
 * panes as view changes carrying its monitor number, view mode and camera.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace ClientInterface.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void SecondaryMonitorReportsSelectionAndDoubleClickViewWithItsNumber()
        {
            using (SecondaryMonitorForm oForm = new SecondaryMonitorForm())
            {
                oForm.SetMonitorNo(3);
                oForm.Show();
                Application.DoEvents();
                oForm.SetCameraCount(4);
                List<string> oViews = new List<string>();
                oForm.MonitorViewChanged += (s, e) => oViews.Add(e.MonitorNo + "/" + e.ViewMode + "/" + e.ForeCamera);

                VideoSplitWnd oSplit = Input.Find<VideoSplitWnd>(oForm, "videoSplitWnd1");
                // The pane is reached through its window handle: Control.FromHandle maps the
                // handle from GetVideoWnd back to the control.
                Control oVideo = Control.FromHandle(oSplit.GetVideoWnd(2));
                // A press and release select pane 2 in split view, and the double click then asks
                // for it maximised, so two events arrive in that order.
                Input.LeftClickAt(oVideo, 10, 10);
                Input.DoubleClick(oVideo);

                int nSplit = (int)VideoSplitWnd.SplitViewModeId.vstViewModeSplit;
                int nMax = (int)VideoSplitWnd.SplitViewModeId.vstViewModeMax;
                Assert.Equal(new[] { "3/" + nSplit + "/2", "3/" + nMax + "/2" }, oViews);
                Assert.Equal(2, oForm.GetSelectedCamera());
            }
        }
    }
}
