/*
 * Drives VideoSplitWnd and VideoWnd by calling their protected mouse handlers through reflection,
 * as window messages would. The tests check the tile layout in each view mode, selection by click
 * and a camera drag from one tile's title to another. They also check that a left drag reports a
 * selection rectangle, or steers the camera once mouse PTZ is on. ShowSplit gives the form and the
 * split the same 400x300 size, so tile bounds can be compared with exact rectangles.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace GalraRo.Tests
{
    public class VideoWndTests
    {
        /// <summary>
        /// Mouse input as the window system delivers it to a control.
        /// </summary>
        private static void Mouse(Control oControl, string sMethod, MouseButtons nButton, int nX, int nY)
        {
            MouseEventArgs e = new MouseEventArgs(nButton, 1, nX, nY, 0);
            // The lookup asks for the overload that takes MouseEventArgs, so sMethod must name a
            // handler with that parameter.
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(oControl, new object[] { e });
        }

        private static void LeftDrag(Control oControl, int nX1, int nY1, int nX2, int nY2)
        {
            // A drag is one press at the start, one move to the end and a release there.
            Mouse(oControl, "OnMouseDown", MouseButtons.Left, nX1, nY1);
            Mouse(oControl, "OnMouseMove", MouseButtons.Left, nX2, nY2);
            Mouse(oControl, "OnMouseUp", MouseButtons.Left, nX2, nY2);
        }

        /// <summary>
        /// Four cameras on a shown 400x300 split window.
        /// </summary>
        private static VideoSplitWnd ShowSplit(Form oForm)
        {
            VideoSplitWnd oSplit = new VideoSplitWnd();
            oSplit.Size = new Size(400, 300);
            oForm.ClientSize = new Size(400, 300);
            oForm.Controls.Add(oSplit);
            oSplit.SetCameraCount(4);
            oForm.Show();
            // DoEvents lets the shown form handle its pending messages before the tests read the
            // layout.
            Application.DoEvents();
            return oSplit;
        }

        /// <summary>
        /// The tile around a camera's video surface.
        /// </summary>
        private static Control Tile(VideoSplitWnd oSplit, int nCamera)
        {
            // GetVideoWnd returns a handle. Control.FromHandle turns it into the video control,
            // and its parent is the tile.
            return Control.FromHandle(oSplit.GetVideoWnd(nCamera)).Parent;
        }

        [Fact]
        public void ViewModesLayOutTheTiles()
        {
            using (Form oForm = new Form())
            {
                VideoSplitWnd oSplit = ShowSplit(oForm);

                oSplit.SetViewMode((int)VideoSplitWnd.SplitViewModeId.vstViewModeSplit);
                Assert.All(Enumerable.Range(0, 4), i => Assert.True(Tile(oSplit, i).Visible));
                // In split mode the four cameras tile 2x2 at 200x150 each, so camera 3 sits at
                // (200, 150), bottom right.
                Assert.Equal(new Rectangle(200, 150, 200, 150), Tile(oSplit, 3).Bounds);

                oSplit.SelectCamera(2);
                oSplit.SetViewMode((int)VideoSplitWnd.SplitViewModeId.vstViewModeMax);
                // Max mode shows only the selected camera 2, and its tile fills the whole 400x300.
                Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => Tile(oSplit, i).Visible).ToArray());
                Assert.Equal(new Rectangle(0, 0, 400, 300), Tile(oSplit, 2).Bounds);

                oSplit.SetViewMode((int)VideoSplitWnd.SplitViewModeId.vstViewModePlusVertical);
                Assert.True(Control.FromHandle(oSplit.GetDuplicateVideoWnd()).Visible);
                // Plus-vertical shows the duplicate window. Camera 1's tile is 100x75 at (300,
                // 75): a column a quarter as wide as the window, with quarter-height tiles, camera
                // 1 in the second slot.
                Assert.Equal(new Rectangle(300, 75, 100, 75), Tile(oSplit, 1).Bounds);
            }
        }

        [Fact]
        public void ClickOnAVideoSelectsItsCamera()
        {
            using (Form oForm = new Form())
            {
                VideoSplitWnd oSplit = ShowSplit(oForm);
                long nClicked = -1;
                oSplit.CameraClickEvent += (s, e) => nClicked = e.nParam1;

                Control oVideo = Control.FromHandle(oSplit.GetVideoWnd(2));
                Mouse(oVideo, "OnMouseDown", MouseButtons.Left, 20, 20);
                // A press and release at the same point on camera 2's video count as a click,
                // which reports 2 and selects that camera.
                Mouse(oVideo, "OnMouseUp", MouseButtons.Left, 20, 20);

                Assert.Equal(2, nClicked);
                Assert.Equal(2, oSplit.GetSelectedCamera());
            }
        }

        [Fact]
        public void DraggingATitleOntoAnotherTileRaisesCameraDragged()
        {
            using (Form oForm = new Form())
            {
                VideoSplitWnd oSplit = ShowSplit(oForm);
                CameraDraggedEventArgs oDragged = null;
                oSplit.CameraDraggedEvent += (s, e) => oDragged = e;

                // The title is the first Panel among tile 0's direct children.
                Control oTitle = Tile(oSplit, 0).Controls.OfType<Panel>().First();
                // The drag starts in tile 0's title and ends at (250, 200), past the 200x150
                // middle of the 2x2 layout, so the drop falls on camera 3's tile.
                LeftDrag(oTitle, 10, 5, 250, 200);

                Assert.NotNull(oDragged);
                Assert.Equal(0, oDragged.nSrcCam);
                Assert.Equal(3, oDragged.nDstCam);
            }
        }

        [Fact]
        public void LeftDragDrawsTheSelectionRectangle()
        {
            using (VideoWnd oVideo = new VideoWnd())
            {
                oVideo.Size = new Size(320, 240);
                oVideo.EnableSelectionRect(true);
                bool bBegun = false;
                PositionEventArgs oDone = null;
                oVideo.SelectionRectBegin += (s, e) => bBegun = true;
                oVideo.SelectionRectDone += (s, e) => oDone = e;

                // The drag runs up and to the left, from (60, 40) to (10, 10). The reported
                // rectangle still lists (10, 10) first and (60, 40) second.
                LeftDrag(oVideo, 60, 40, 10, 10);

                Assert.True(bBegun);
                Assert.Equal(new[] { 10.0, 10.0, 60.0, 40.0 }, new[] { oDone.nX1, oDone.nY1, oDone.nX2, oDone.nY2 });
            }
        }

        [Fact]
        public void WithMousePtzOnALeftDragSteersTheCameraInstead()
        {
            using (VideoWnd oVideo = new VideoWnd())
            {
                oVideo.Size = new Size(320, 240);
                oVideo.EnableSelectionRect(true);
                oVideo.EnableMousePtz(true);
                PositionEventArgs oBegin = null;
                bool bDone = false, bSelection = false;
                oVideo.MousePtzBegin += (s, e) => oBegin = e;
                oVideo.MousePtzDone += (s, e) => bDone = true;
                oVideo.SelectionRectDone += (s, e) => bSelection = true;

                // With mouse PTZ on, the press point (60, 40) and the window width 320 go to
                // MousePtzBegin. The drag ends with MousePtzDone, and no selection rectangle is
                // reported.
                LeftDrag(oVideo, 60, 40, 100, 90);

                Assert.Equal(new[] { 60.0, 40.0 }, new[] { oBegin.nX1, oBegin.nY1 });
                Assert.Equal(320, oBegin.nWidth);
                Assert.True(bDone);
                Assert.False(bSelection);
            }
        }
    }
}
