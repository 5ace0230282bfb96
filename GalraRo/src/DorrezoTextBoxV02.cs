/*
 * Dark TextBox that paints its own one-pixel light border in the non-client area, handling the
 * non-client paint message itself instead of passing it to the base. While disabled it switches to
 * UserPaint, so OnPaintBackground and OnPaint draw the background and text. The text is offset by
 * the border size and masked when a PasswordChar is set. Both constructors set font and colours
 * before InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace GalraRo
{
  public class DorrezoTextBoxV02 : System.Windows.Forms.TextBox
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Background used for the non-client fill while disabled, and for the client background
    /// whenever UserPaint is on.
    /// </summary>
    Color m_oDisabledBackColor = Color.FromArgb(66, 66, 66);
    private static int WM_NCPAINT = 0x0085;

    /// <summary>
    /// Gives a device context for the whole window, border included, which a client-area Graphics
    /// cannot reach.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern IntPtr GetWindowDC(IntPtr hWnd);
    [DllImport("user32.dll")]
    static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);

    public DorrezoTextBoxV02()
    {
      this.SetDefaultValues();

      InitializeComponent();
    }

    /// <summary>
    /// Overload used by the component designer; the container is expected to be non-null.
    /// </summary>
    public DorrezoTextBoxV02(System.ComponentModel.IContainer container)
    {
      this.SetDefaultValues();

      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
    }

    void SetDefaultValues()
    {
      this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
      this.BackColor = Color.FromArgb(66, 66, 66);
      this.ForeColor = Color.White;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      // UserPaint is on only while disabled, so the system draws the enabled box and this class
      // draws the disabled one.
      this.SetStyle(ControlStyles.UserPaint, !Enabled);
      base.OnEnabledChanged(e);
    }

    /// <summary>
    /// Fills the four strips between the window edge and the client area with the background, then
    /// draws a one-pixel border on the outer edge. For a 100x23 window with a 96x19 client area,
    /// xOffset and yOffset are both 1, so each strip is 1 pixel thick inside the border.
    /// </summary>
    protected void PaintNC(IntPtr hWnd)
    {
      //Get Device context 
      IntPtr hdc = GetWindowDC(hWnd);
      Graphics g = Graphics.FromHdc(hdc);

      //Get Coordinates
      Rectangle WindowRect = new Rectangle(0, 0, this.Width, this.Height);
      Rectangle ClientRect = this.ClientRectangle;
      int xOffset = (WindowRect.Width - ClientRect.Width) / 2 - 1;
      int yOffset = (WindowRect.Height - ClientRect.Height) / 2 - 1;
      Rectangle RT = new Rectangle(1, 1, WindowRect.Width - 2, yOffset);
      Rectangle RB = new Rectangle(1, WindowRect.Height - yOffset - 1, WindowRect.Width - 2, yOffset);
      Rectangle RL = new Rectangle(1, 1, xOffset, WindowRect.Height - 2);
      Rectangle RR = new Rectangle(WindowRect.Width - xOffset - 1, 1, xOffset, WindowRect.Height - 2);

      //Paint NonClient Area 
      Brush Brush_Bg = new SolidBrush(this.BackColor);
      if (!this.Enabled)
      {
        Brush_Bg.Dispose();
        Brush_Bg = new SolidBrush(m_oDisabledBackColor);
      }
      g.FillRectangle(Brush_Bg, RT);
      g.FillRectangle(Brush_Bg, RB);
      g.FillRectangle(Brush_Bg, RL);
      g.FillRectangle(Brush_Bg, RR);
      Brush_Bg.Dispose();

      Pen borderPen = new Pen(Color.FromArgb(221, 221, 221));

      g.DrawLine(borderPen, 0, 0, this.Width - 2, 0);
      g.DrawLine(borderPen, 0, 0, 0, this.Height - 2);
      g.DrawLine(borderPen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
      g.DrawLine(borderPen, this.Width - 1, 0, this.Width - 1, this.Height - 2);
      borderPen.Dispose();

      // The Graphics is disposed before its window DC is released.
      g.Dispose();
      ReleaseDC(hWnd, hdc);

    }

    /// <summary>
    /// Non-client paint is handled here and not passed to the base, so the system border is not
    /// drawn; a zero Result marks the message as processed.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WM_NCPAINT)
      {
        IntPtr hdc = GetWindowDC(m.HWnd);
        Graphics g = Graphics.FromHdc(hdc);
        this.PaintNC(m.HWnd);
        g.Dispose();
        ReleaseDC(m.HWnd, hdc);
        m.Result = System.IntPtr.Zero;
      }
      else
      {
        base.WndProc(ref m);
      }

    }
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      using (SolidBrush oBgBrush = new SolidBrush(m_oDisabledBackColor))
        e.Graphics.FillRectangle(oBgBrush, this.ClientRectangle);
    }

    /// <summary>
    /// Runs only while UserPaint is on. Shifts the text origin by half the window-to-client size
    /// difference minus 1, and widens the rectangle 100 times so the text is not wrapped.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      SolidBrush brush = new SolidBrush(Color.FromArgb(172, 168, 153));
      StringFormat oSF = new StringFormat(StringFormat.GenericTypographic);

      //Get Coordinates
      Rectangle WindowRect = new Rectangle(0, 0, this.Width, this.Height);
      Rectangle ClientRect = this.ClientRectangle;
      int dy = WindowRect.Height - ClientRect.Height;
      int dx = WindowRect.Width - ClientRect.Width;
      WindowRect.Y += dy / 2 - 1;
      WindowRect.X += dx / 2 - 1;
      WindowRect.Width *= 100;

      string pc = PasswordChar.ToString();
      string pc2 = "\0";
      if (pc != pc2)
      {
        string passwordText = "";
        for (int i = 0; i < this.Text.Length; i++)
        {
          passwordText += this.PasswordChar.ToString();
        }
        e.Graphics.DrawString(passwordText, this.Font, brush, WindowRect, oSF);
      }
      else
      {
        e.Graphics.DrawString(Text, this.Font, brush, WindowRect, oSF);
      }
      brush.Dispose();
      oSF.Dispose();
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }



}
