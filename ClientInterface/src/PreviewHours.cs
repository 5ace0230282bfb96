/*
 * Lays out 24 cells as two rows of 12, numbered 0–11 and 12–23, and keeps at most one cell
 * selected across both rows. A click in either row selects that number in both rows, which clears
 * the other row, and then raises CellClick with the same args. Handle and selection lookups try
 * the first row and then the second.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
  public class PreviewHours : UserControl
  {
    public event GarneNix.SimpleEventHandler CellClick;
    protected virtual void OnCellClick(GarneNix.SimpleEventArgs e)
    {
      if (this.CellClick != null)
        this.CellClick(this, e);
    }
    
    private bool m_bLoaded;

    private IContainer components;
    private PreviewGridLine previewGridLine1;
    private PreviewGridLine previewGridLine2;

    public PreviewHours()
    {
      InitializeComponent();
      this.ResizeRedraw = true;
    }

    private void PreviewHours_Load(object sender, EventArgs e)
    {
      this.m_bLoaded = true;
      EnableControls();
    }

    private void PreviewHours_Resize(object sender, EventArgs e)
    {
      EnableControls();
    }

    /// <summary>
    /// Gives each row half the height and starts the second row 3 pixels higher so the row borders
    /// overlap; e.g. a height of 200 gives 100-pixel rows at y=0 and y=97.
    /// </summary>
    private void EnableControls()
    {
      if (!m_bLoaded)
        return;

      int nHeight = this.Height;
      Size oSize = new Size(this.Width, nHeight / 2);

      this.previewGridLine1.Size = oSize;
      this.previewGridLine2.Size = oSize;

      this.previewGridLine1.Location = new Point(0, 0);
      this.previewGridLine2.Location = new Point(0, oSize.Height - 3);
    }

    /// <summary>
    /// Both rows hold 12 cells at the same width, so the first row's width stands for the grid's.
    /// </summary>
    public int GetActualWidth()
    {
      return this.previewGridLine1.GetActualWidth();
    }

    private void previewGridLine1_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine2_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    /// <summary>
    /// The selection changes before the event is raised, so handlers that call GetSelectedCell see
    /// the new cell.
    /// </summary>
    private void PerformCellClick(GarneNix.SimpleEventArgs e)
    {
      int nCellNumber = (int)(e.nParam1);

      SelectCell(nCellNumber);

      OnCellClick(e);
    }

    /// <summary>
    /// Calling SelectCell on both rows deselects the row that lacks the number. The row that holds
    /// it comes to the front, so its selected cell's border draws over the overlapped edge of the
    /// other row.
    /// </summary>
    public void SelectCell(int nCellNumber)
    {
      if (this.previewGridLine1.SelectCell(nCellNumber))
        this.previewGridLine1.BringToFront();

      if (this.previewGridLine2.SelectCell(nCellNumber))
        this.previewGridLine2.BringToFront();
    }

    public IntPtr GetHwnd(int nCellNumber)
    {
      IntPtr hWnd;

      hWnd = this.previewGridLine1.GetHwnd(nCellNumber);
      if (hWnd != IntPtr.Zero)
        return hWnd;

      hWnd = this.previewGridLine2.GetHwnd(nCellNumber);
      return hWnd;
    }

    public int GetSelectedCell()
    {
      int nCellNumber;

      nCellNumber = this.previewGridLine1.GetSelectedCell();
      if (nCellNumber != -1)
        return nCellNumber;

      nCellNumber = this.previewGridLine2.GetSelectedCell();
      return nCellNumber;
    }

    /// <summary>
    /// Writes the number of the cell under the screen point into nCellNumber, checking the first
    /// row before the second where they overlap.
    /// </summary>
    public bool MustDisplayScrollingPreviewOnGrid(Point oCursorPos, ref int nCellNumber)
    {
      if (this.previewGridLine1.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;

      if (this.previewGridLine2.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;

      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.previewGridLine2 = new PreviewGridLine();
      this.previewGridLine1 = new PreviewGridLine();
      this.SuspendLayout();

      this.previewGridLine2.BaseCellNumber = 12;
      this.previewGridLine2.CellCount = 12;
      this.previewGridLine2.Location = new Point(0, 84);
      this.previewGridLine2.Name = "previewGridLine2";
      this.previewGridLine2.Size = new Size(530, 71);
      this.previewGridLine2.TabIndex = 1;
      this.previewGridLine2.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine2_CellClick);

      this.previewGridLine1.BaseCellNumber = 0;
      this.previewGridLine1.CellCount = 12;
      this.previewGridLine1.Location = new Point(0, 0);
      this.previewGridLine1.Name = "previewGridLine1";
      this.previewGridLine1.Size = new Size(530, 78);
      this.previewGridLine1.TabIndex = 0;
      this.previewGridLine1.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine1_CellClick);

      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.previewGridLine2);
      this.Controls.Add(this.previewGridLine1);
      this.Name = "PreviewHours";
      this.Size = new Size(554, 200);
      this.Load += new EventHandler(this.PreviewHours_Load);
      this.Resize += new EventHandler(this.PreviewHours_Resize);
      this.ResumeLayout(false);
    }
  }
}
