/*
 * A single numbered cell: a black inner panel framed by a 3-pixel border whose color shows
 * selected, hovered or plain, with a two-digit number label in the top-left corner. Presses on the
 * cell, its label or its panel all go through PerformMouseDown, which raises CellClick for an
 * unselected cell and CellDblClick for a selected one pressed twice. Hover is set on enter and
 * cleared by a 50 ms timer that polls the cursor position against the whole cell. Color and layout
 * work waits for Load, which m_bLoaded records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

namespace ClientInterface
{
  public class PreviewCell : UserControl
  {
    /// <summary>
    /// Raised with nParam1 set to the cell number and the second parameter 0, when the left button
    /// is pressed on an unselected cell.
    /// </summary>
    public event SimpleEventHandler CellClick;
    protected virtual void OnCellClick(SimpleEventArgs e)
    {
      if (this.CellClick != null)
        this.CellClick(this, e);
    }
    /// <summary>
    /// Raised only for a left double press on a cell that is already selected, so the first press
    /// of a pair selects the cell through the parent grid and the second one opens it.
    /// </summary>
    public event SimpleEventHandler CellDblClick;
    protected virtual void OnCellDblClick(SimpleEventArgs e)
    {
      if (this.CellDblClick != null)
        this.CellDblClick(this, e);
    }

    /// <summary>
    /// Set in Load; until then EnableControls and resize handling do nothing, so a number or
    /// selection set earlier is applied at Load.
    /// </summary>
    private bool m_bLoaded;
    private bool m_bCellSelected;
    /// <summary>
    /// The state colors: selection takes precedence over hover, and hover over the plain border.
    /// </summary>
    private Color m_oBorderColor = Color.FromArgb(192, 192, 192);
    private Color m_oFocusColor = GalraRoDefines.SkinColor.Highlight();
    private Color m_oHoverColor = Color.FromArgb(216, 216, 216);
    private int m_nCellNumber;
    private bool m_bMouseHover;
    /// <summary>
    /// DateTime ticks of the last single press on panel1; reset to 0 after a double press so that a
    /// third quick press counts as single again.
    /// </summary>
    private long m_nLastPanelClickTime;

    private IContainer components;
    private Label label1;
    private Timer timer1;
    private Panel panel1;

    public PreviewCell()
    {
      InitializeComponent();
      // Repaints the whole control on resize so the border fill covers the new client area.
      this.ResizeRedraw = true;
    }

    private void PreviewCell_Load(object sender, EventArgs e)
    {
      this.m_bLoaded = true;
      this.BackColor = Color.FromArgb(0, 0, 0);
      this.CellNumber = m_nCellNumber;
      ResizeInternal();
      EnableControls();
    }

    private void PreviewCell_Paint(object sender, PaintEventArgs e)
    {
      
    }

    /// <summary>
    /// Fills the whole client area with the state color; panel1 covers all but a 3-pixel margin
    /// (see ResizeInternal), so only that margin shows as the border.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      Pen oPen;

      if (this.m_bCellSelected)
        oPen = new Pen(this.m_oFocusColor, 3);
      else if (this.m_bMouseHover)
        oPen = new Pen(this.m_oHoverColor, 3);
      else
        oPen = new Pen(this.m_oBorderColor, 3);
      
      using (oPen)
      using (Brush oBrush = oPen.Brush)
        pevent.Graphics.FillRectangle(oBrush, this.ClientRectangle);
    }

    /// <summary>
    /// Colors the number label to match the border state: white text on the focus color, black text
    /// otherwise.
    /// </summary>
    private void EnableControls()
    {
      if (!this.m_bLoaded)
        return;

      if (this.m_bCellSelected)
      {
        this.label1.BackColor = this.m_oFocusColor;
        this.label1.ForeColor = Color.White;
      }
      else if (this.m_bMouseHover)
      {
        this.label1.BackColor = this.m_oHoverColor;
        this.label1.ForeColor = Color.Black;
      }
      else
      {
        this.label1.BackColor = this.m_oBorderColor;
        this.label1.ForeColor = Color.Black;
      }
    }

    private void label1_MouseDown(object sender, MouseEventArgs e)
    {
      PerformMouseDown(e);
    }

    private void PreviewCell_MouseDown(object sender, MouseEventArgs e)
    {
      PerformMouseDown(e);
    }

    /// <summary>
    /// Double presses on the panel are detected here by time rather than from e.Clicks. Ticks are
    /// 100 ns, so dividing by 10000 gives milliseconds. For example, presses at 0 and 250 ms give a
    /// single press and then a double one, and a press at 400 ms is single again. The first press
    /// ever compares against 0, so it is always single.
    /// </summary>
    private void panel1_MouseDown(object sender, MouseEventArgs e)
    {
      long nTimerNow = DateTime.Now.Ticks;
      long nElapsedTimeMs = (nTimerNow - m_nLastPanelClickTime) / 10000;

      if (nElapsedTimeMs > 300)
      {
        PerformMouseDown(e);
        this.m_nLastPanelClickTime = nTimerNow;
      }
      else
      {
        MouseEventArgs e2 = new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta);
        PerformMouseDown(e2);
        this.m_nLastPanelClickTime = 0;
      }
    }

    /// <summary>
    /// Only the left button counts. An unselected cell reports a click for any press count; a
    /// selected one reports only double presses and ignores single ones.
    /// </summary>
    private void PerformMouseDown(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        if (!this.m_bCellSelected)
        {
          SimpleEventArgs e2 = new SimpleEventArgs((long)this.m_nCellNumber, 0);
          OnCellClick(e2);
        }
        else
        {
          if (e.Clicks == 2)
          {
            SimpleEventArgs e2 = new SimpleEventArgs((long)this.m_nCellNumber, 0);
            this.OnCellDblClick(e2);
          }
        }
      }
    }

    /// <summary>
    /// The label shows the number padded to two digits, e.g. 7 becomes "07"; 123 stays "123".
    /// </summary>
    public int CellNumber
    {
      get => this.m_nCellNumber;
      set
      {
        this.m_nCellNumber = value;
        this.label1.Text = String.Format("{0:00}", this.m_nCellNumber);
      }
    }

    public bool CellSelected
    {
      get => this.m_bCellSelected;
      set
      {
        // bChanged holds the previous value here; colors and repaint are refreshed only when the
        // value actually flips.
        bool bChanged = this.m_bCellSelected;
        this.m_bCellSelected = value;

        if (bChanged != this.m_bCellSelected)
        {
          EnableControls();
          this.Invalidate();
        }
      }
    }

    private void PreviewCell_MouseEnter(object sender, EventArgs e)
    {
      PerformMouseEnter();
    }

    private void panel1_MouseEnter(object sender, EventArgs e)
    {
      PerformMouseEnter();
    }


    private void PreviewCell_MouseLeave(object sender, EventArgs e)
    {
      PerformMouseLeave();
    }

    private void label1_MouseEnter(object sender, EventArgs e)
    {
      PerformMouseEnter();
    }

    /// <summary>
    /// The label and the panel raise enter too. The screen-rectangle check and the false-to-true
    /// test make repeated enters harmless, and they start the timer only once.
    /// </summary>
    private void PerformMouseEnter()
    {
      Rectangle oRect = GetScreenRect();
      if (oRect.Contains(Cursor.Position))
      {
        bool bChanged = !this.m_bMouseHover;
        this.m_bMouseHover = true;

        if (bChanged)
        {
          EnableControls();
          this.Invalidate();

          // Starts the 50 ms poll, which clears hover once the cursor is outside the cell.
          this.timer1.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Clears hover and stops the timer only when the cursor is outside the whole cell on screen,
    /// so moving onto the label or the panel keeps the hover.
    /// </summary>
    private void PerformMouseLeave()
    {
      bool bChanged = this.m_bMouseHover;

      Rectangle oRect = GetScreenRect();
      if (!oRect.Contains(Cursor.Position))
      {
        this.m_bMouseHover = false;
        this.timer1.Enabled = false;
      }

      if (bChanged != this.m_bMouseHover)
      {
        EnableControls();
        this.Invalidate();
      }
    }

    private Rectangle GetScreenRect()
    {
      Rectangle oRect = new Rectangle(0, 0, this.Width, this.Height);
      oRect = this.RectangleToScreen(oRect);

      return oRect;
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      PerformMouseLeave();
    }

    /// <summary>
    /// Reading Handle creates the panel's window if it does not exist yet.
    /// </summary>
    public IntPtr GetHwnd()
    {
      return this.panel1.Handle;
    }

    private void PreviewCell_Resize(object sender, EventArgs e)
    {
      if (this.m_bLoaded)
        ResizeInternal();
    }

    /// <summary>
    /// Insets panel1 by 3 pixels on each side; e.g. a 60x50 cell gives a 54x44 panel at (3,3). The
    /// label stays at (0,0) and sits in front of the panel's corner because it was added first.
    /// </summary>
    private void ResizeInternal()
    {
      this.panel1.Location = new Point(3, 3);
      this.panel1.Size = new Size(this.Width - 6, this.Height - 6);
    }

    /// <summary>
    /// When the screen point lies inside the cell, writes this cell's number into nCellNumber;
    /// otherwise nCellNumber is left as it was and the method returns false.
    /// </summary>
    public bool MustDisplayScrollingPreviewOnGrid(Point oCursorPos, ref int nCellNumber)
    {
      if (!GetScreenRect().Contains(oCursorPos))
        return false;

      nCellNumber = this.m_nCellNumber;
      return true;

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.label1 = new Label();
      this.timer1 = new Timer(this.components);
      this.panel1 = new Panel();
      this.SuspendLayout();

      this.label1.BackColor = Color.Silver;
      this.label1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = Color.Black;
      this.label1.Location = new Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(20, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "00";
      this.label1.TextAlign = ContentAlignment.BottomRight;
      this.label1.MouseDown += new MouseEventHandler(this.label1_MouseDown);
      this.label1.MouseEnter += new EventHandler(this.label1_MouseEnter);

      this.timer1.Interval = 50;
      this.timer1.Tick += new EventHandler(this.timer1_Tick);

      this.panel1.Location = new Point(30, 40);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(82, 66);
      this.panel1.TabIndex = 1;
      this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
      this.panel1.MouseEnter += new EventHandler(this.panel1_MouseEnter);

      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.Black;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.Name = "PreviewCell";
      this.Load += new EventHandler(this.PreviewCell_Load);
      this.Paint += new PaintEventHandler(this.PreviewCell_Paint);
      this.MouseDown += new MouseEventHandler(this.PreviewCell_MouseDown);
      this.MouseEnter += new EventHandler(this.PreviewCell_MouseEnter);
      this.MouseLeave += new EventHandler(this.PreviewCell_MouseLeave);
      this.Resize += new EventHandler(this.PreviewCell_Resize);
      this.ResumeLayout(false);
    }
  }
}
