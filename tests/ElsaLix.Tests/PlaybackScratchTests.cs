using System;
using System.Drawing;
using System.Windows.Forms;
using ClientInterface;
using Xunit;

namespace ElsaLix.Tests
{
    public class PlaybackScratchTests
    {
        public static void Save(Control f, string sPath)
        {
            using (Bitmap b = new Bitmap(Math.Max(1, f.Width), Math.Max(1, f.Height)))
            {
                using (Graphics g = Graphics.FromImage(b)) Draw(f, g, Point.Empty);
                b.Save(sPath);
            }
        }

        static void Draw(Control c, Graphics g, Point o)
        {
            if (!c.Visible || c.Width <= 0 || c.Height <= 0) return;
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                g.DrawImage(b, o);
            }
            for (int i = c.Controls.Count - 1; i >= 0; i--)
            {
                Control k = c.Controls[i];
                Point p = c is Form ? ((Form)c).PointToScreen(Point.Empty) : Point.Empty;
                Draw(k, g, new Point(o.X + k.Left + (c is Form ? (p.X - ((Form)c).Left) : 0), o.Y + k.Top + (c is Form ? (p.Y - ((Form)c).Top) : 0)));
            }
        }

        static void Dump(Control c, string ind)
        {
            foreach (Control k in c.Controls) { Console.WriteLine(ind + k.GetType() + " name=" + k.Name + " text=" + k.Text + " vis=" + k.Visible); Dump(k, ind + "  "); }
        }

        [Fact]
        public void Dialog()
        {
            Timer t = new Timer(); t.Interval = 300;
            t.Tick += delegate {
                foreach (Form o in Application.OpenForms) if (o.Visible) { Console.WriteLine("FORM " + o.GetType() + " accept=" + (o.AcceptButton as Control)?.Text); Dump(o, "  "); }
                t.Stop();
                foreach (Form o in Application.OpenForms) if (o.Visible && o.GetType().Name.Contains("Dialog")) {
                    foreach (Control k in All(o)) if (k is ComboBox && ((ComboBox)k).DropDownStyle == ComboBoxStyle.DropDown) k.Text = "/tmp/shots/x.avi";
                    ((IButtonControl)o.AcceptButton).PerformClick();
                }
            };
            t.Start();
            using (SaveFileDialog d = new SaveFileDialog()) { d.Filter = "AVI (*.avi)|*.avi"; d.FileName = "Entrance 2026.avi"; Console.WriteLine("result " + d.ShowDialog() + " " + d.FileName); }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control j in All(k)) yield return j; }
        }

        [Fact]
        public void Shot()
        {
            using (Client c = new Client())
            {
                c.Connect();
                Input.Click(Input.Find<Control>(c.Dlg, "BtnPlayback"));
                PlaybackForm f = c.Field<PlaybackForm>("m_pPlaybackForm");
                Assert.NotNull(f);
                Client.Pump(2500);
                Save(f, "/tmp/shots/playback.png");
                foreach (Form o in Application.OpenForms) Console.WriteLine("open " + o.GetType() + " " + o.Visible + " " + o.Text);
                f.Close();
                Client.Pump(300);
            }
        }
    }
}
