/*
 * A white form with no border and no taskbar entry that frames a black 180x120 panel with a
 * 3-pixel margin; GetHwnd hands out the panel's handle. It is shown without taking focus and is
 * created with the topmost extended style, so it stays above other windows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
  public class PreviewScrollingForm : Form
  {
    private const int WS_EX_NOACTIVATE = 0x8000000;
    private const int WS_EX_TOOLWINDOW = 0x80;
    private const int WS_EX_TOPMOST = 0x0008;

    private IContainer components;
    private Panel panel1;

    public PreviewScrollingForm()
    {
      InitializeComponent();
    }

    public IntPtr GetHwnd()
    {
      return this.panel1.Handle;
    }

    /// <summary>
    /// Showing without activation leaves keyboard focus in the window that had it.
    /// </summary>
    protected override bool ShowWithoutActivation => true;

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams oParams = base.CreateParams;
        // Adds the topmost style to whatever extended styles the base form computes, so those
        // styles are kept.
        oParams.ExStyle |= WS_EX_TOPMOST;
        return oParams;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.SuspendLayout();

      this.panel1.BackColor = Color.Black;
      this.panel1.Location = new Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(180, 120);
      this.panel1.TabIndex = 0;

      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.White;
      this.ClientSize = new Size(186, 126);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Font = new Font("Segoe UI", 9.75F);
      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PreviewScrollingForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.Text = "PreviewScrollingForm";
      this.ResumeLayout(false);
    }
  }
}
