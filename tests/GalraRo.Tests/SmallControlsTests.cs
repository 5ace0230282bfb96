/*
 * Checks several small controls. Radio buttons that clear each other in their handlers must keep
 * the clicked one. The slider keeps Value in its range, and the alarm lamp's click asks for a
 * state without setting it. A usage meter threshold of -1 means no threshold, and the time
 * picker's Up key wraps within the day.
 */
using System;
using System.Drawing;
using GalraRo;
using GarneNix;
using Xunit;

namespace GalraRo.Tests
{
    public class SmallControlsTests
    {
        [Fact]
        public void RadioPairUncheckingEachOtherInTheirHandlersKeepsTheClickedOne()
        {
            using (VstRadioButtonV01 oFirst = new VstRadioButtonV01())
            using (VstRadioButtonV01 oSecond = new VstRadioButtonV01())
            {
                oFirst.Checked = true;
                // Each handler clears the other button, so one click sets off a chain of
                // CheckedChanged calls. The asserts require the clicked button to end checked.
                oFirst.CheckedChanged += (s, e) => oSecond.Checked = false;
                oSecond.CheckedChanged += (s, e) => oFirst.Checked = false;

                Input.Click(oSecond);
                Assert.True(oSecond.Checked);
                Assert.False(oFirst.Checked);
            }
        }

        [Fact]
        public void SliderKeepsValueWithinItsRange()
        {
            using (VstSliderV01 oSlider = new VstSliderV01())
            {
                oSlider.Minimum = 1;
                // 0 is below Minimum 1 and becomes 1. 150 becomes 100, the Maximum the slider has
                // when none is set.
                oSlider.Value = 0;
                Assert.Equal(1, oSlider.Value);
                oSlider.Value = 150;
                Assert.Equal(100, oSlider.Value);
            }
        }

        [Fact]
        public void AlarmLampClickAsksForTheOppositeStateOnlyWhenClickable()
        {
            using (VstAlarmButtonV01 oLamp = new VstAlarmButtonV01())
            {
                SimpleEventArgs oArgs = null;
                oLamp.ButtonClick += (s, e) => oArgs = e;

                oLamp.State = false;
                Input.Click(oLamp);
                // With State false the click asks for 1, the opposite state, but State itself
                // stays false.
                Assert.Equal(1L, oArgs.nParam1);
                Assert.False(oLamp.State);

                oArgs = null;
                // Once Clickable is false a click raises no ButtonClick.
                oLamp.Clickable = false;
                Input.Click(oLamp);
                Assert.Null(oArgs);
            }
        }

        [Fact]
        public void UsageMeterThresholdOfMinusOneIsNone()
        {
            using (UsageMeter oMeter = new UsageMeter())
            using (Bitmap oBitmap = new Bitmap(oMeter.Width, oMeter.Height))
            {
                // At 100% with thresholds 60 and 80 the bar's middle pixel is sampled as the color
                // above the red threshold.
                oMeter.Percent = 100;
                oMeter.YellowThreshold = 60;
                oMeter.RedThreshold = 80;
                oMeter.DrawToBitmap(oBitmap, new Rectangle(Point.Empty, oMeter.Size));
                Color oRed = oBitmap.GetPixel(oMeter.Width / 2, oMeter.Height / 2);

                // With both thresholds at -1 the full bar must not draw that color.
                oMeter.YellowThreshold = -1;
                oMeter.RedThreshold = -1;
                oMeter.DrawToBitmap(oBitmap, new Rectangle(Point.Empty, oMeter.Size));
                Color oNone = oBitmap.GetPixel(oMeter.Width / 2, oMeter.Height / 2);

                oMeter.Percent = 10;
                oMeter.DrawToBitmap(oBitmap, new Rectangle(Point.Empty, oMeter.Size));
                // For the 10% bar the sample comes from the bottom row, Height - 1.
                Color oLow = oBitmap.GetPixel(oMeter.Width / 2, oMeter.Height - 1);

                Assert.NotEqual(oRed.ToArgb(), oNone.ToArgb());
                // The full bar with no thresholds draws the same color as the low 10% bar.
                Assert.Equal(oLow.ToArgb(), oNone.ToArgb());
            }
        }

        [Fact]
        public void TimePickerStepWrapsWithinTheDayAndReportsTheValue()
        {
            using (VstDateTimePickerV01 oPicker = new VstDateTimePickerV01())
            {
                oPicker.TimeMode = true;
                oPicker.Value = new DateTime(2011, 2, 2, 23, 30, 15);
                DateTime? oReported = null;
                oPicker.ValueChanged += (s, e) => oReported = e.Value;

                // Up on 23:30:15 gives 0:30:15 on the same day, not the next day, and ValueChanged
                // reports that value.
                Input.KeyDown(oPicker, System.Windows.Forms.Keys.Up);
                Assert.Equal(new DateTime(2011, 2, 2, 0, 30, 15), oPicker.Value);
                Assert.Equal(oPicker.Value, oReported);
            }
        }
    }
}
