/*
 * Checks that the split, camera, zoom and player controls raise their events for user actions but
 * not when their state is set from code. Each test hooks a handler that stores nParam1 and, where
 * needed, counts calls. It then acts on a named child button through UiTools.Click, or on the
 * inner slider, and compares the event results with the control's getters. The count taken after
 * the setter call shows the setter raised nothing.
 */
using GalraRo;
using GarneNix;
using Xunit;

namespace GalraRo.Tests
{
    public class ControlButtonsTests
    {
        [Fact]
        public void SplitButtonClickRaisesModeAndSetSplitModeIsSilent()
        {
            using (SplitButtons oSplit = new SplitButtons())
            {
                // -1 stands until the handler runs, so a missing event cannot pass as mode 0 or 1.
                long nMode = -1;
                int nCount = 0;
                oSplit.SplitChanged += (s, e) => { nMode = e.nParam1; nCount++; };

                // The grid button is expected to report mode 1 through nParam1, and the same mode
                // through GetSplitMode.
                UiTools.Click(oSplit, "BtnGrid");
                Assert.Equal(1, nMode);
                Assert.Equal(1, oSplit.GetSplitMode());

                oSplit.SetSplitMode(0);
                Assert.Equal(0, oSplit.GetSplitMode());
                // The count is still 1 because SetSplitMode changed the mode without raising
                // SplitChanged.
                Assert.Equal(1, nCount);
            }
        }

        [Fact]
        public void CameraButtonClickRaisesItsIndexAndSelectCameraIsSilent()
        {
            using (CameraSelector oSelector = new CameraSelector())
            {
                // Four cameras are set up before the click, so the selector has a BtnCamera2 whose
                // index 2 the event should carry.
                oSelector.SelectCameraCount(4);
                long nCamera = -1;
                int nCount = 0;
                oSelector.ButtonCamera += (s, e) => { nCamera = e.nParam1; nCount++; };

                UiTools.Click(oSelector, "BtnCamera2");
                Assert.Equal(2, nCamera);
                Assert.Equal(2, oSelector.GetSelectedCamera());

                oSelector.SelectCamera(0);
                Assert.Equal(0, oSelector.GetSelectedCamera());
                Assert.Equal(1, nCount);
            }
        }

        [Fact]
        public void ZoomSliderReportsUserMovesOnly()
        {
            using (PtzControl oPtz = new PtzControl())
            {
                long nZoom = -1;
                int nCount = 0;
                oPtz.ZoomSliderChanged += (s, e) => { nZoom = e.nParam1; nCount++; };

                // A ZoomLevel set from code must leave the count at 0.
                oPtz.ZoomLevel = 30;
                Assert.Equal(0, nCount);

                ((VstSliderV01)oPtz.Controls.Find("m_oZoomSlider", true)[0]).Value = 70;
                // Setting Value on the inner slider, found by name, stands for a user move: the
                // event carries 70 and ZoomLevel follows it.
                Assert.Equal(70, nZoom);
                Assert.Equal(70, oPtz.ZoomLevel);
            }
        }

        [Fact]
        public void PauseIsSilentAndPlayPauseToggles()
        {
            using (PlayerButtons oPlayer = new PlayerButtons())
            {
                SimpleEventArgs oArgs = null;
                oPlayer.PlayerButton += (s, e) => oArgs = e;

                // The first click reports 1 and the second reports 0, so each click flips the
                // reported value.
                UiTools.Click(oPlayer, "BtnPlayPause");
                Assert.Equal(1, oArgs.nParam1);

                UiTools.Click(oPlayer, "BtnPlayPause");
                Assert.Equal(0, oArgs.nParam1);

                oArgs = null;
                // Pause raises no event, so oArgs stays null.
                oPlayer.Pause();
                Assert.Null(oArgs);
                UiTools.Click(oPlayer, "BtnPlayPause");
                // Without Pause the third click would report 1. It reports 0, so Pause changed the
                // toggle state without telling the handler.
                Assert.Equal(0, oArgs.nParam1);
            }
        }
    }
}
