/*
 * A horizontal row of up to 12 PreviewCell controls numbered from BaseCellNumber, of which the
 * first CellCount are shown. All 12 cells are created in the constructor and their click events
 * are wired to pass straight up, but the cells become child controls only at Load. EnableControls
 * is the one place that renumbers, hides and lays out cells. It runs on Load, on resize and on any
 * change of BaseCellNumber or CellCount. Lookups turn a cell number into an index by subtracting
 * BaseCellNumber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
  public class PreviewGridLine : UserControl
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
    private int m_nBaseCellNumber;
    /// <summary>
    /// Always holds exactly 12 cells; those at or past m_nCellCount are hidden but kept.
    /// </summary>
    private List<PreviewCell> m_oList = new List<PreviewCell>(12);
    private int m_nCellCount = 12;
    /// <summary>
    /// Width the laid-out cells actually cover, updated by EnableControls; it is 300 until the
    /// first layout.
    /// </summary>
    private int m_nActualWidth = 300;

    private IContainer components;

    public PreviewGridLine()
    {
      InitializeComponent();
      this.ResizeRedraw = true;

      for (int i = 0; i < 12; i++)
      {
        m_oList.Add(new PreviewCell());
        m_oList[i].CellClick += PreviewGridLine_CellClick;
        m_oList[i].CellDblClick += PreviewGridLine_CellDblClick;
      }
    }

    /// <summary>
    /// Re-raises with this row as sender and the same args, so the cell number in nParam1 is kept.
    /// </summary>
    private void PreviewGridLine_CellClick(object sender, GarneNix.SimpleEventArgs e)
    {
      OnCellClick(e);
    }

    private void PreviewGridLine_CellDblClick(object sender, GarneNix.SimpleEventArgs e)
    {
      OnCellDblClick(e);
    }

    private void PreviewGridLine_Load(object sender, EventArgs e)
    {
      for (int i = 0; i < 12; i++)
      {
        this.Controls.Add(m_oList[i]);
      }

      this.m_bLoaded = true;
      EnableControls();
    }

    public int BaseCellNumber
    {
      get => this.m_nBaseCellNumber;
      set
      {
        this.m_nBaseCellNumber = value;
        EnableControls();
      }
    }

    /// <summary>
    /// Clamped to 0..12 because only 12 cells exist; e.g. 15 becomes 12 and -2 becomes 0.
    /// </summary>
    public int CellCount
    {
      get => this.m_nCellCount;
      set
      {
        int nValue = value;
        if (nValue < 0)
          nValue = 0;
        if (nValue > 12)
          nValue = 12;

        this.m_nCellCount = nValue;
        EnableControls();
      }
    }

    private void PreviewGridLine_Resize(object sender, EventArgs e)
    {
      EnableControls();
    }

    private void EnableControls()
    {
      if (!m_bLoaded)
        return;

      // All 12 cells are renumbered, hidden ones included.
      for (int i = 0; i < 12; i++)
      {
        m_oList[i].Visible = i < m_nCellCount;
        m_oList[i].CellNumber = m_nBaseCellNumber + i;
      }

      // With no visible cells the layout is skipped, which also avoids dividing by zero below.
      if (m_nCellCount <= 0)
        return;

      int nWidth = this.Width;

      // Each cell starts 3 pixels before the previous one ends, so the 3-pixel borders of
      // neighbours overlap into one.
      int nOverlap = 3;
      // For example, a width of 594 and 10 cells gives 59-pixel cells at x = 0, 56, 112 and so on,
      // and m_nActualWidth becomes 560. The last cell starts at 504 and ends at 563.
      Size oSize = new Size(nWidth / m_nCellCount, this.Height);

      int nX = 0;
      for (int i = 0; i < m_nCellCount; i++)
      {
        m_oList[i].Location = new Point(nX, 0);
        m_oList[i].Size = oSize;

        nX += (oSize.Width - nOverlap);
      }

      this.m_nActualWidth = nX;
    }

    public int GetActualWidth()
    {
      return this.m_nActualWidth;
    }

    /// <summary>
    /// Selects the matching cell and deselects every other visible one. If the number is not in
    /// this row it returns false and all the row's cells end up deselected. BringToFront puts the
    /// selected cell above its overlapping neighbours so its full border shows.
    /// </summary>
    public bool SelectCell(int nCellNumber)
    {
      bool bFound = false;
      int nCellIndex = nCellNumber - this.m_nBaseCellNumber;
      for (int i = 0; i < this.m_nCellCount; i++)
      {
        if (i == nCellIndex)
        {
          m_oList[i].CellSelected = true;

          m_oList[i].BringToFront();
          
          bFound = true;
        }
        else
          m_oList[i].CellSelected = false;
      }
      return bFound;
    }

    /// <summary>
    /// Returns IntPtr.Zero for numbers outside the visible range, which tells the parent grids to
    /// move on to the next row.
    /// </summary>
    public IntPtr GetHwnd(int nCellNumber)
    {
      int nIndex = nCellNumber - this.m_nBaseCellNumber;
      if (nIndex >= 0 && nIndex < this.m_nCellCount)
        return m_oList[nIndex].GetHwnd();
      else
        return IntPtr.Zero;
    }

    /// <summary>
    /// Returns the number of the first selected visible cell, or -1 if none is selected.
    /// </summary>
    public int GetSelectedCell()
    {
      for (int i = 0; i < this.m_nCellCount; i++)
      {
        if (m_oList[i].CellSelected)
          return i + this.m_nBaseCellNumber;
      }

      return -1;
    }

    /// <summary>
    /// Checks the row's own screen rectangle first to skip rows early. Where two overlapping cells
    /// both contain the point, the lower index wins.
    /// </summary>
    public bool MustDisplayScrollingPreviewOnGrid(Point oCursorPos, ref int nCellNumber)
    {
      if (!GetScreenRect().Contains(oCursorPos))
        return false;

      for (int i = 0; i < this.m_nCellCount; i++)
      {
        if (m_oList[i].MustDisplayScrollingPreviewOnGrid(oCursorPos, ref nCellNumber))
          return true;
      }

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
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Name = "PreviewGridLine";
      this.Size = new Size(594, 150);
      this.Load += new EventHandler(this.PreviewGridLine_Load);
      this.Resize += new EventHandler(this.PreviewGridLine_Resize);
      this.ResumeLayout(false);
    }
  }
}
