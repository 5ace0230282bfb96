/*
 * Lays out 60 cells as six rows of 10, numbered 0–9, 10–19 and so on up to 50–59, and keeps at
 * most one cell selected across all rows. Clicks from any row select that number in every row and
 * are raised again as CellClick. Double clicks are raised again as CellDblClick and leave the
 * selection as it is. GetLine maps a row index from 0 to 5 to its row field, so the layout,
 * selection and lookup loops treat all rows alike. Layout waits for Load and is redone on every
 * resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
  public class PreviewMinutes : UserControl
  {
    public event GarneNix.SimpleEventHandler CellClick;
    protected virtual void OnCellClick(GarneNix.SimpleEventArgs e)
    {
      if (this.CellClick != null)
        this.CellClick(this, e);
    }
    public event GarneNix.SimpleEventHandler CellDblClick;
    protected virtual void OnCellDblClick(GarneNix.SimpleEventArgs e)
    {
      if (this.CellDblClick != null)
        this.CellDblClick(this, e);
    }

    private bool m_bLoaded;

    private IContainer components;
    private PreviewGridLine previewGridLine1;
    private PreviewGridLine previewGridLine2;
    private PreviewGridLine previewGridLine3;
    private PreviewGridLine previewGridLine4;
    private PreviewGridLine previewGridLine5;
    private PreviewGridLine previewGridLine6;

    public PreviewMinutes()
    {
      InitializeComponent();
      this.ResizeRedraw = true;
    }

    private void PreviewMinutes_Load(object sender, EventArgs e)
    {
      this.m_bLoaded = true;
      EnableControls();
    }

    private void PreviewMinutes_Resize(object sender, EventArgs e)
    {
      EnableControls();
    }

    private void EnableControls()
    {
      if (!m_bLoaded)
        return;

      int nHeight = this.Height;
      // Each row gets a sixth of the height, and rows step by that height minus 3 so their borders
      // overlap. For example, a height of 417 gives 69-pixel rows at y = 0, 66, 132, 198, 264 and
      // 330, and the last row ends at 399.
      Size oSize = new Size(this.Width, nHeight / 6);
      int nY = 0;
      
      for (int i = 0; i < 6; i++)
      {
        PreviewGridLine oLine = GetLine(i);
        oLine.Size = oSize;
        oLine.Location = new Point(0, nY);

        nY += oSize.Height - 3;
      }
    }

    /// <summary>
    /// Returns null for any index outside 0–5; every caller loops only from 0 to 5.
    /// </summary>
    private PreviewGridLine GetLine(int nIndex)
    {
      switch(nIndex)
      {
        case 0:
          return previewGridLine1;
        case 1:
          return previewGridLine2;
        case 2:
          return previewGridLine3;
        case 3:
          return previewGridLine4;
        case 4:
          return previewGridLine5;
        case 5:
          return previewGridLine6;
      }

      return null;
    }

    private void previewGridLine1_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine2_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine3_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine4_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine5_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    private void previewGridLine6_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellClick(e);
    }

    /// <summary>
    /// Selects first and then raises the event, so handlers see the new selection through
    /// GetSelectedCell.
    /// </summary>
    private void PerformCellClick(GarneNix.SimpleEventArgs e)
    {
      int nCellNumber = (int)(e.nParam1);

      SelectCell(nCellNumber);

      OnCellClick(e);
    }

    private void previewGridLine1_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }

    private void previewGridLine2_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }

    private void previewGridLine3_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }
    private void previewGridLine4_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }


    private void previewGridLine5_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }


    private void previewGridLine6_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      PerformCellDblClick(e);
    }

    /// <summary>
    /// Passes the args through unchanged and leaves the selection alone, because a cell raises a
    /// double click only when it is already selected.
    /// </summary>
    private void PerformCellDblClick(GarneNix.SimpleEventArgs e)
    {
      int nCellNumber = (int)(e.nParam1);

      OnCellDblClick(e);
    }

    /// <summary>
    /// Every row is asked. The row that holds the number selects it, and all other rows clear their
    /// selection. That row is then brought in front of its overlapping neighbours.
    /// </summary>
    public void SelectCell(int nCellNumber)
    {
      for (int i = 0; i < 6; i++)
      {
        if (GetLine(i).SelectCell(nCellNumber))
          GetLine(i).BringToFront();
      }
    }

    /// <summary>
    /// Returns the first nonzero handle. Rows return IntPtr.Zero for numbers they do not hold, so a
    /// number outside 0–59 yields IntPtr.Zero.
    /// </summary>
    public IntPtr GetHwnd(int nCellNumber)
    {
      IntPtr hWnd;

      for(int i = 0;i < 6;i++)
      {
        hWnd = GetLine(i).GetHwnd(nCellNumber);
        if (hWnd != IntPtr.Zero)
          return hWnd;
      }

      return IntPtr.Zero;
    }

    /// <summary>
    /// Returns -1 when no cell in any row is selected.
    /// </summary>
    public int GetSelectedCell()
    {
      int nCellNumber;

      for (int i = 0; i < 6; i++)
      {
        nCellNumber = GetLine(i).GetSelectedCell();
        if (nCellNumber != -1)
          return nCellNumber;
      }

      return -1;
    }

    /// <summary>
    /// The whole-grid rectangle test rejects outside points early; among overlapping rows the upper
    /// one wins.
    /// </summary>
    public bool MustDisplayScrollingPreviewOnGrid(Point oCursorPos, ref int nCellNumber)
    {
      if (!GetScreenRect().Contains(oCursorPos))
        return false;

      if (this.previewGridLine1.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;
      if (this.previewGridLine2.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;
      if (this.previewGridLine3.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;
      if (this.previewGridLine4.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;
      if (this.previewGridLine5.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;
      if (this.previewGridLine6.MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
        return true;

      return false;
    }

    private Rectangle GetScreenRect()
    {
      Rectangle oRect = new Rectangle(0, 0, this.Width, this.Height);
      oRect = this.RectangleToScreen(oRect);

      return oRect;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.previewGridLine1 = new PreviewGridLine();
      this.previewGridLine2 = new PreviewGridLine();
      this.previewGridLine3 = new PreviewGridLine();
      this.previewGridLine4 = new PreviewGridLine();
      this.previewGridLine5 = new PreviewGridLine();
      this.previewGridLine6 = new PreviewGridLine();
      this.SuspendLayout();

      this.previewGridLine1.BaseCellNumber = 0;
      this.previewGridLine1.CellCount = 10;
      this.previewGridLine1.Location = new Point(45, 22);
      this.previewGridLine1.Name = "previewGridLine1";
      this.previewGridLine1.Size = new Size(594, 57);
      this.previewGridLine1.TabIndex = 0;
      this.previewGridLine1.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine1_CellClick);
      this.previewGridLine1.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine1_CellDblClick);

      this.previewGridLine2.BaseCellNumber = 10;
      this.previewGridLine2.CellCount = 10;
      this.previewGridLine2.Location = new Point(45, 85);
      this.previewGridLine2.Name = "previewGridLine2";
      this.previewGridLine2.Size = new Size(594, 57);
      this.previewGridLine2.TabIndex = 1;
      this.previewGridLine2.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine2_CellClick);
      this.previewGridLine2.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine2_CellDblClick);

      this.previewGridLine3.BaseCellNumber = 20;
      this.previewGridLine3.CellCount = 10;
      this.previewGridLine3.Location = new Point(45, 148);
      this.previewGridLine3.Name = "previewGridLine3";
      this.previewGridLine3.Size = new Size(594, 57);
      this.previewGridLine3.TabIndex = 2;
      this.previewGridLine3.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine3_CellClick);
      this.previewGridLine3.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine3_CellDblClick);

      this.previewGridLine4.BaseCellNumber = 30;
      this.previewGridLine4.CellCount = 10;
      this.previewGridLine4.Location = new Point(45, 211);
      this.previewGridLine4.Name = "previewGridLine4";
      this.previewGridLine4.Size = new Size(594, 57);
      this.previewGridLine4.TabIndex = 3;
      this.previewGridLine4.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine4_CellClick);
      this.previewGridLine4.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine4_CellDblClick);

      this.previewGridLine5.BaseCellNumber = 40;
      this.previewGridLine5.CellCount = 10;
      this.previewGridLine5.Location = new Point(45, 274);
      this.previewGridLine5.Name = "previewGridLine5";
      this.previewGridLine5.Size = new Size(594, 57);
      this.previewGridLine5.TabIndex = 4;
      this.previewGridLine5.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine5_CellClick);
      this.previewGridLine5.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine5_CellDblClick);

      this.previewGridLine6.BaseCellNumber = 50;
      this.previewGridLine6.CellCount = 10;
      this.previewGridLine6.Location = new Point(45, 337);
      this.previewGridLine6.Name = "previewGridLine6";
      this.previewGridLine6.Size = new Size(594, 57);
      this.previewGridLine6.TabIndex = 5;
      this.previewGridLine6.CellClick += new GarneNix.SimpleEventHandler(this.previewGridLine6_CellClick);
      this.previewGridLine6.CellDblClick += new GarneNix.SimpleEventHandler(this.previewGridLine6_CellDblClick);

      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.previewGridLine6);
      this.Controls.Add(this.previewGridLine5);
      this.Controls.Add(this.previewGridLine4);
      this.Controls.Add(this.previewGridLine3);
      this.Controls.Add(this.previewGridLine2);
      this.Controls.Add(this.previewGridLine1);
      this.Name = "PreviewMinutes";
      this.Size = new Size(742, 417);
      this.Load += new EventHandler(this.PreviewMinutes_Load);
      this.Resize += new EventHandler(this.PreviewMinutes_Resize);
      this.ResumeLayout(false);
    }
  }
}
