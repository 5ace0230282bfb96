/*
 * Drives the client's playback window from the test thread. Each test builds a Client, opens
 * playback with Open, moves it with GoTo or clicks, then reads back what the window shows.
 * Controls are found by name, and private fields are read through reflection or through emitted IL
 * for pointer fields. Mouse handlers are invoked directly. Every wait is done by pumping the
 * client's messages, either for a fixed time or with Until. Modal windows opened during a click
 * are answered from the message timer that Answering sets up.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The jobs of the client's playback, through the playback window the main window's Playback
    /// button opens, against the stand-in recorder's recordings of yesterday.
    /// </summary>
    public class PlaybackTests
    {
        /// <summary>
        /// Midnight of the day before the run started, taken once when the type is initialized, so
        /// every test in the class refers to the same day.
        /// </summary>
        private static readonly DateTime m_oYesterday = DateTime.Today.AddDays(-1);

        /// <summary>
        /// Reads an instance field, public or not, from the object's runtime type. A wrong name
        /// makes GetField return null, so the call throws NullReferenceException. A wrong T throws
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Pumps the client's messages in 20 ms steps until fnDone holds or nTimeout milliseconds
        /// have passed. It then asserts fnDone once more, so a timeout fails the test instead of
        /// returning quietly.
        /// </summary>
        internal static void Until(Func<bool> fnDone, int nTimeout = 5000)
        {
            DateTime oEnd = DateTime.Now.AddMilliseconds(nTimeout);
            while (!fnDone() && DateTime.Now < oEnd)
            {
                Client.Pump(20);
            }
            Assert.True(fnDone());
        }

        /// <summary>
        /// Every control lookup in these tests starts from this dialog, held in the form's
        /// UIPlaybackDlg1 field.
        /// </summary>
        internal static PlaybackDlg Dlg(PlaybackForm f)
        {
            return Field<PlaybackDlg>(f, "UIPlaybackDlg1");
        }

        /// <summary>
        /// After the click, it pumps 50 ms of messages before returning.
        /// </summary>
        internal static void Click(Control oParent, string sName)
        {
            Input.Click(Input.Find<Control>(oParent, sName));
            Client.Pump(50);
        }

        /// <summary>
        /// The title of a window position, which shows its camera and frame time.
        /// </summary>
        internal static VideoTitleWnd Tile(PlaybackForm f, int nPos)
        {
            // Climbs from the video window's control through its parents to the first
            // VideoTitleWnd. One must be an ancestor: reaching the top makes o null, and o.Parent
            // then throws.
            Control o = Control.FromHandle(Dlg(f).GetVideoWnd(nPos));
            while (!(o is VideoTitleWnd))
            {
                o = o.Parent;
            }
            return (VideoTitleWnd)o;
        }

        internal static DateTime Shown(PlaybackForm f, int nPos)
        {
            // The label must read exactly yyyy-MM-dd HH:mm:ss in the invariant culture; any other
            // text throws FormatException.
            return DateTime.ParseExact(Tile(f, nPos).LabelTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static Image Video(PlaybackForm f, int nPos)
        {
            // The tests take a null background image as no frame shown in that position.
            return Control.FromHandle(Dlg(f).GetVideoWnd(nPos)).BackgroundImage;
        }

        private static bool Downloading(PlaybackForm f)
        {
            // True while the playback form is fetching a day's event log. Open, GoTo and the
            // cancel tests wait for it to turn false.
            return Field<bool>(f, "m_bDownloadingLog");
        }

        private static string[] LogRows(PlaybackForm f)
        {
            EventLogWnd oLog = Input.Find<EventLogWnd>(Dlg(f), "eventLogWnd1");
            // Copies each printed line of the log window, from index 0 to PrintLineGetCount() - 1,
            // into an array. Later comparisons therefore see a snapshot, not the live window.
            return Enumerable.Range(0, (int)oLog.PrintLineGetCount()).Select(i => oLog.PrintLineGetAt(i)).ToArray();
        }

        /// <summary>
        /// A pointer field's value (Mono's reflection boxes pointers wrongly).
        /// </summary>
        private static IntPtr PointerField(object o, string sName)
        {
            // The method returns IntPtr, takes the object and skips visibility checks (last
            // argument true), so it can load a private field of a type from another assembly.
            DynamicMethod oGet = new DynamicMethod("", typeof(IntPtr), new[] { typeof(object) }, typeof(PlaybackTests).Module, true);
            ILGenerator il = oGet.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            // Casts to the runtime type so that ldfld applies to it. GetField must find a
            // non-public instance field there, or Emit receives null and throws.
            il.Emit(OpCodes.Castclass, o.GetType());
            il.Emit(OpCodes.Ldfld, o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic));
            il.Emit(OpCodes.Ret);
            // Invoke boxes the returned IntPtr, which is unboxed here; the method is static, so
            // its target is null.
            return (IntPtr)oGet.Invoke(null, new[] { o });
        }

        private static unsafe CScreenshotToolsWrapper* Tools(PlaybackForm f)
        {
            // The pointer addresses an object the form holds, and the tests read through it only
            // before closing the form.
            return (CScreenshotToolsWrapper*)PointerField(f, "m_pScreenshotTools").ToPointer();
        }

        /// <summary>
        /// Drags the left button over a window from one point to another.
        /// </summary>
        private static void Drag(Control o, int nX1, int nY1, int nX2, int nY2)
        {
            // The button goes down at the start point, and both the move and the release use the
            // end point. The control therefore sees a single step from one point to the other.
            MouseEventArgs oDown = new MouseEventArgs(MouseButtons.Left, 1, nX1, nY1, 0);
            MouseEventArgs oUp = new MouseEventArgs(MouseButtons.Left, 1, nX2, nY2, 0);
            // The protected handlers are called directly in down, move, up order, bypassing the
            // message queue. No pumping follows.
            foreach (string sMethod in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
                typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { sMethod == "OnMouseDown" ? oDown : oUp });
        }

        /// <summary>
        /// Logs in to the recorder (unless bConnected) and opens the playback, once its day's log
        /// is shown.
        /// </summary>
        private static PlaybackForm Open(Client c, bool bConnected = false)
        {
            // The guard test logs in with its own user first and passes bConnected true.
            if (!bConnected)
                c.Connect();
            Input.Click(Input.Find<Control>(c.Dlg, "BtnPlayback"));
            // The form is read from the client after the click. Until then waits for the first log
            // download, so callers start with that day's log shown.
            PlaybackForm f = c.Field<PlaybackForm>("m_pPlaybackForm");
            Until(() => !Downloading(f));
            return f;
        }

        /// <summary>
        /// Goes to a day and time with the log panel's Go, and waits for that day's log.
        /// </summary>
        private static void GoTo(PlaybackForm f, DateTime oTime)
        {
            // The date picker takes oTime's date, and the time picker takes oTime's time of day on
            // a fixed date. Example: yesterday at 12:15:42 sets the date to yesterday and the time
            // to 12:15:42.
            Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickDate").Value = oTime.Date;
            Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickTime").Value = new DateTime(2011, 1, 1) + oTime.TimeOfDay;
            Click(Dlg(f), "BtnGo");
            Until(() => !Downloading(f));
            // Another 400 ms of pumping follows the download before the caller reads the windows.
            Client.Pump(400);
        }

        /// <summary>
        /// Runs fnAnswer on each window open while fnRun runs (modal windows included).
        /// </summary>
        internal static void Answering(Action<Form> fnAnswer, Action fnRun)
        {
            // A Windows Forms timer ticks only while the UI thread pumps messages, so fnAnswer
            // runs from inside the modal loops that fnRun enters. The timer is disposed, and
            // stops, as soon as fnRun returns.
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    // The visible forms are copied first because fnAnswer may close some, which
                    // would change Application.OpenForms during the loop. Each tick passes every
                    // visible form again, so fnAnswer must cope with seeing the same form on
                    // several ticks.
                    foreach (Form o in Application.OpenForms.OfType<Form>().Where(o => o.Visible).ToArray())
                    {
                        fnAnswer(o);
                    }
                };
                oTimer.Start();
                fnRun();
            }
        }

        /// <summary>
        /// Answers the save dialog with a file name.
        /// </summary>
        internal static void SaveAs(Form f, string sFileName)
        {
            // Only the common file dialog's form, matched by its full type name, is answered;
            // other forms pass through untouched. The first editable (DropDown) combo box among
            // all its controls takes the name, then the accept button confirms it.
            if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
            {
                All(f).OfType<ComboBox>().First(o => o.DropDownStyle == ComboBoxStyle.DropDown).Text = sFileName;
                ((IButtonControl)f.AcceptButton).PerformClick();
            }
        }

        private static Control[] All(Control o)
        {
            // Returns every control below o, depth first, each parent before its children; o
            // itself is not included.
            return o.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        [Fact]
        public void PlaybackOpensFromTheMainWindowOnTheSelectedCameraOfThoseTheUserMayPlay()
        {
            using (Client c = new Client())
            {
                // The guard may play back the first two cameras.
                c.Connect(0, "guard", "guard");
                Input.Click(Input.Find<Control>(c.Dlg, "BtnViewModeRight"));
                Client.Pump(200);
                PlaybackForm f = Open(c, true);

                Assert.True(f.Visible);
                Assert.Equal("Lobby", Tile(f, 0).CameraName);
                // Controls.Find searches all descendants, so an empty result means the guard's
                // dialog has no BtnCamera2 anywhere.
                Assert.Empty(Dlg(f).Controls.Find("BtnCamera2", true));
                Assert.NotNull(Video(f, 0));
                // Playback opens in the past: the shown time must lie between six and four minutes
                // before now.
                Assert.InRange(Shown(f, 0), DateTime.Now.AddMinutes(-6), DateTime.Now.AddMinutes(-4));
                Assert.NotEmpty(LogRows(f));
                f.Close();
            }
        }

        [Fact]
        public void PlayerButtonsPauseAndSpeedUpThePlayback()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                // The first click pauses, and the shown time must not move over the next 1.5 s of
                // pumping.
                Click(Dlg(f), "BtnPlayPause");
                DateTime oPaused = Shown(f, 0);
                Client.Pump(1500);
                Assert.Equal(oPaused, Shown(f, 0));

                // Fast forward: 2, then 4, then 8 times.
                Click(Dlg(f), "BtnFastForward");
                Click(Dlg(f), "BtnFastForward");
                Click(Dlg(f), "BtnFastForward");
                Client.Pump(1000);
                // At eight times speed, one second of pumping covers about 8 s; the range of 5 to
                // 20 s leaves room for timing slack.
                Assert.InRange((Shown(f, 0) - oPaused).TotalSeconds, 5, 20);
                f.Close();
            }
        }

        [Fact]
        public void GoJumpsToThePickedDayAndTimeAndLoadsThatDaysLog()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                // The time picker carries the seconds, so the shown time must match to the second.
                GoTo(f, m_oYesterday.AddHours(12).AddMinutes(15).AddSeconds(42));

                Assert.Equal(m_oYesterday.AddHours(12).AddMinutes(15).AddSeconds(42), Shown(f, 0));
                Assert.NotNull(Video(f, 0));
                // Paused there, with the 24 hours of yesterday's log.
                Client.Pump(600);
                // The time is still the same after 600 ms, so Go leaves playback paused. A last
                // row starting with 23: shows that the whole day's log was loaded, not only the
                // rows up to the jump.
                Assert.Equal(m_oYesterday.AddHours(12).AddMinutes(15).AddSeconds(42), Shown(f, 0));
                Assert.StartsWith("23:", LogRows(f).Last());
                f.Close();
            }
        }

        [Fact]
        public void CameraBarSwitchesTheCameraAndTheGridPlaysFourWindows()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                // In the single view, BtnCamera2 puts Parking in window 0, and window 1 shows no
                // frame.
                Click(Dlg(f), "BtnCamera2");
                Client.Pump(300);
                Assert.Equal("Parking", Tile(f, 0).CameraName);
                Assert.Null(Video(f, 1));

                Click(Dlg(f), "BtnGrid");
                Client.Pump(400);
                // The grid fills positions 0 to 3, with Parking still at position 0. All four must
                // show a frame at exactly noon.
                Assert.Equal(new[] { "Parking", "Lobby", "Parking", "Loading dock" }, Enumerable.Range(0, 4).Select(i => Tile(f, i).CameraName));
                Assert.True(Enumerable.Range(0, 4).All(i => Video(f, i) != null && Shown(f, i) == m_oYesterday.AddHours(12)));
                f.Close();
            }
        }

        [Fact]
        public void PreviewCellsShowTheDayAndJumpToTheirHourAndMinute()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                Click(Dlg(f), "BtnPreview");
                Client.Pump(300);
                // Preview mode shows hour cells, and cell 10 must already hold a picture.
                Assert.NotNull(Control.FromHandle(Dlg(f).GetPreviewHourWnd(10)).BackgroundImage);

                // Clicking the 9 o'clock cell jumps to 09:00:00. The minute cell then keeps that
                // hour, so minute 45 gives 09:45:00.
                Input.LeftClickAt(Control.FromHandle(Dlg(f).GetPreviewHourWnd(9)), 5, 5);
                Client.Pump(300);
                Assert.Equal(m_oYesterday.AddHours(9), Shown(f, 0));
                Input.LeftClickAt(Control.FromHandle(Dlg(f).GetPreviewMinuteWnd(45)), 5, 5);
                Client.Pump(300);
                Assert.Equal(m_oYesterday.AddHours(9).AddMinutes(45), Shown(f, 0));
                f.Close();
            }
        }

        [Fact]
        public void HoveringAPreviewCellDrawsItsPictureForItsTime()
        {
            // The first camera recorded until a quarter past one: the 13 o'clock cell, drawn at
            // half past, shows nothing until the pointer is over it (1 p.m.).
            using (Client c = new Client(o => o.Set("recorder.ini", "Recordings", "Camera0", "00:00-13:15")))
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                Click(Dlg(f), "BtnPreview");
                Client.Pump(300);
                Control oCell = Control.FromHandle(Dlg(f).GetPreviewHourWnd(13));
                Assert.Null(oCell.BackgroundImage);

                // Moves the real pointer to the cell's centre in screen coordinates; the picture
                // must appear within 400 ms of pumping.
                Cursor.Position = oCell.PointToScreen(new Point(oCell.Width / 2, oCell.Height / 2));
                Client.Pump(400);
                Assert.NotNull(oCell.BackgroundImage);
                f.Close();
            }
        }

        [Fact]
        public void EventLogDownloadShowsProgressCanBeCancelledAndIsFiltered()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                // The rows before the refresh, to check that a cancelled refresh leaves them
                // unchanged.
                string[] oRows = LogRows(f);

                // While the refresh runs, the progress form is shown and the dialog is disabled.
                // Cancel must restore both and keep the old rows.
                Click(Dlg(f), "BtnRefresh");
                ProgressForm oProgress = Field<ProgressForm>(f, "m_pProgressForm");
                Assert.True(oProgress.Visible);
                Assert.False(Dlg(f).Enabled);
                Click(oProgress, "BtnCancel");
                Until(() => !Downloading(f));
                Assert.False(oProgress.Visible);
                Assert.True(Dlg(f).Enabled);
                Assert.Equal(oRows, LogRows(f));

                // Without the alarms and events, the recorder's start is left.
                Click(Dlg(f), "checkFilterEvent");
                // Toggling the event filter downloads the log again. Assert.Single requires
                // exactly one row, and that row must start at 00:00:00.
                Until(() => !Downloading(f));
                Assert.StartsWith("00:00:00", Assert.Single(LogRows(f)));
                f.Close();
            }
        }

        [Fact]
        public void ACancelledDayIsDownloadedWhenAskedForAgain()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                Assert.NotEmpty(LogRows(f));

                // Go to a day before the recordings, cancelled: today's rows stay.
                DateTime oDay = DateTime.Today.AddDays(-10);
                // Only the date picker is set, so the time picker keeps its current value.
                Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickDate").Value = oDay;
                Click(Dlg(f), "BtnGo");
                // Cancel is clicked at once, on the progress form that the download opened.
                Click(Field<ProgressForm>(f, "m_pProgressForm"), "BtnCancel");
                Until(() => !Downloading(f));
                Assert.NotEmpty(LogRows(f));

                // Go to that day again: its log, which is empty, is downloaded.
                GoTo(f, oDay.AddHours(1));
                // An empty list shows the second Go downloaded that day's log instead of keeping
                // the earlier rows.
                Assert.Empty(LogRows(f));
                f.Close();
            }
        }

        [Fact]
        public void LogRowJumpsToItsTimeAndADoubleClickToItsCamera()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                string[] oRows = LogRows(f);
                // Finds the first row in the 10 o'clock hour whose text contains three spaces
                // followed by 04. If none matches, nRow is -1 and oRows[nRow] below throws.
                int nRow = Array.FindIndex(oRows, s => s.StartsWith("10:") && s.Contains("   04"));
                // The wrapper exposes its inner ListBox as m_oListBox; selection and the double
                // click are applied to that inner list.
                ListBox oList = Input.Find<VstListBoxV01>(Dlg(f), "ListBox1").m_oListBox;

                oList.SelectedIndex = nRow;
                Client.Pump(300);
                // A row's first eight characters are its time. Example: a row starting 10:02:30
                // expects yesterday plus 10 h 2 min 30 s.
                Assert.Equal(m_oYesterday + TimeSpan.Parse(oRows[nRow].Substring(0, 8), CultureInfo.InvariantCulture), Shown(f, 0));
                // OnDoubleClick is protected, so it is invoked through reflection; window 0 must
                // then show the row's camera.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oList, new object[] { EventArgs.Empty });
                Client.Pump(300);
                Assert.Equal("Loading dock", Tile(f, 0).CameraName);
                f.Close();
            }
        }

        [Fact]
        public void PrintShowsTheLogInAPrintPreview()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                // Filled by the answer handler from the print form's own lines.
                string[] oPrinted = null;
                // The preview finds no printer here and says so in a message box, which is closed.
                Answering(o =>
                {
                    if (o is EventLogPrintForm)
                    {
                        // Each entry of m_oLines is read for its m_sText field through Field,
                        // which looks the field up on the entry's runtime type.
                        oPrinted = Field<System.Collections.IList>(o, "m_oLines").Cast<object>().Select(l => Field<string>(l, "m_sText")).ToArray();
                        // Other modal forms, such as the no-printer message box, are closed before
                        // the print form so that the Print click can return.
                        foreach (Form m in Application.OpenForms.OfType<Form>().Where(m => m.Modal && m != o).ToArray())
                            m.Close();
                        o.Close();
                    }
                }, () => Click(Dlg(f), "BtnPrint"));

                // The first two printed lines are skipped; the rest must equal the log rows line
                // for line.
                Assert.Equal(LogRows(f), oPrinted.Skip(2).ToArray());
                f.Close();
            }
        }

        [Fact]
        public void ExportWritesTheRangeIntoTheChosenFileWithProgress()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                string sFile = Path.Combine(c.m_sDir, "export.avi");
                Click(Dlg(f), "BtnExportTab");
                Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickStartDate").Value = m_oYesterday;
                // Start and end times are set on a fixed date. With both date pickers on
                // yesterday, 12:00:00 to 12:00:09 is a ten second range.
                Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickStartTime").Value = new DateTime(2008, 1, 1, 12, 0, 0);
                Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickEndDate").Value = m_oYesterday;
                Input.Find<VstDateTimePickerV01>(Dlg(f), "DTPickEndTime").Value = new DateTime(2008, 1, 1, 12, 0, 9);
                string sProgress = null;
                Answering(o =>
                {
                    SaveAs(o, sFile);
                    // The export form's Close button is checked on every tick, and once it is
                    // enabled the progress label is read and must say 100%. SaveAs answers the
                    // save dialog on the same ticks.
                    if (o is ExportForm && Input.Find<Control>(o, "BtnClose").Enabled)
                    {
                        sProgress = Input.Find<System.Windows.Forms.Label>(o, "LabelProgressValue").Text;
                        Click(o, "BtnClose");
                    }
                }, () => Click(Dlg(f), "BtnExport"));

                Assert.Equal("100%", sProgress);
                byte[] oAvi = File.ReadAllBytes(sFile);
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(oAvi, 0, 4));
                // avih: ten frames of 640 x 480, one a second.
                Assert.Equal(new[] { 10, 640, 480 }, new[] { 48, 64, 68 }.Select(n => BitConverter.ToInt32(oAvi, n)));
                f.Close();
            }
        }

        [Fact]
        public unsafe void ScreenshotZoomsIntoARectangleMovesAndExportsTheImage()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                string sFile = Path.Combine(c.m_sDir, "image.jpg");
                GoTo(f, m_oYesterday.AddHours(12));
                Click(Dlg(f), "BtnExportTab");
                Click(Dlg(f), "RadioBtnImage");
                VideoWnd oScreenshot = Input.Find<VideoWnd>(Dlg(f), "screenshotWnd");
                // Choosing Image fills the screenshot window from the selected window's frame.
                Assert.NotNull(oScreenshot.BackgroundImage);

                // A drag over the upper left quarter zooms into it; right moves it a quarter on.
                Drag(oScreenshot, 0, 0, oScreenshot.Width / 2, oScreenshot.Height / 2);
                // Traced on the 640 x 480 picture: the drag selects 320 x 240 at the origin, and
                // Right moves X by a quarter of 320, to 80. The ranges allow one pixel either way.
                Click(Dlg(f), "BtnRight");
                RectangleF oView = Tools(f)->GetView();
                Assert.InRange(oView.X, 79f, 81f);
                Assert.InRange(oView.Width, 319f, 321f);
                Assert.InRange(oView.Height, 239f, 241f);

                // The saved image's size must equal the view's size, with each side truncated to
                // an int.
                Answering(o => SaveAs(o, sFile), () => Click(Dlg(f), "BtnExport"));
                using (Image oImage = Image.FromFile(sFile))
                {
                    Assert.Equal(new Size((int)oView.Width, (int)oView.Height), oImage.Size);
                }
                f.Close();
            }
        }

        [Fact]
        public unsafe void TheScreenshotIsTheSelectedWindowsLastFrame()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                // BtnCamera1 picks a camera in the single view, which makes window 0 the selected
                // window.
                Click(Dlg(f), "BtnCamera1");
                Client.Pump(300);
                Click(Dlg(f), "BtnExportTab");
                Click(Dlg(f), "RadioBtnImage");

                // Window 0's frame is compared with the screenshot tools' picture on a 16-pixel
                // grid, at x and y of 0, 16, 32 and so on. The picture must therefore be at least
                // as large as the frame.
                Bitmap oFrame = (Bitmap)Video(f, 0);
                Bitmap oPicture = Tools(f)->Tools().m_oPicture;
                for (int y = 0; y < oFrame.Height; y += 16)
                    for (int x = 0; x < oFrame.Width; x += 16)
                        Assert.Equal(oFrame.GetPixel(x, y), oPicture.GetPixel(x, y));
                f.Close();
            }
        }

        [Fact]
        public unsafe void AWindowWithoutRecordingHasNoScreenshot()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                Click(Dlg(f), "BtnGrid");
                GoTo(f, m_oYesterday.AddHours(3.5));

                // Lobby (window 1) records at 03:30, Parking (window 2) from 06:00 only.
                Input.LeftClickAt(Control.FromHandle(Dlg(f).GetVideoWnd(1)), 5, 5);
                Client.Pump(300);
                // Clicking window 2 last makes it the selected window. Its missing frame must
                // leave the screenshot tools without a picture and the screenshot window empty.
                Input.LeftClickAt(Control.FromHandle(Dlg(f).GetVideoWnd(2)), 5, 5);
                Client.Pump(300);
                Click(Dlg(f), "BtnExportTab");
                Click(Dlg(f), "RadioBtnImage");
                Assert.Null(Video(f, 2));
                Assert.False(Tools(f)->HasPicture());
                Assert.Null(Input.Find<VideoWnd>(Dlg(f), "screenshotWnd").BackgroundImage);
                f.Close();
            }
        }

        [Fact]
        public unsafe void ZoomingOutUndoesARectangleZoom()
        {
            using (Client c = new Client())
            {
                PlaybackForm f = Open(c);
                GoTo(f, m_oYesterday.AddHours(12));
                Click(Dlg(f), "BtnExportTab");
                Click(Dlg(f), "RadioBtnImage");
                VideoWnd oScreenshot = Input.Find<VideoWnd>(Dlg(f), "screenshotWnd");

                // A flat band under half the picture's width: two steps out show it whole again.
                Drag(oScreenshot, 10, oScreenshot.Height / 2, oScreenshot.Width / 2, oScreenshot.Height / 2 + 10);
                // Two zoom-out steps from the band's zoom must give back the whole picture: 640 x
                // 480 at the origin, exactly.
                Click(Dlg(f), "BtnZoomOut");
                Click(Dlg(f), "BtnZoomOut");
                Assert.Equal(new RectangleF(0, 0, 640, 480), Tools(f)->GetView());
                f.Close();
            }
        }
    }
}
