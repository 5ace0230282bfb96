/*
 * Grid of VstGridCellV01 cells: lines of cells of any cell type under an optional header line,
 * with a vertical VstScrollbarV01 that scrolls by whole lines. Cells are addressed by line and
 * cell number. A cell's CellChanged is raised again as the grid's CellChanged with the line and
 * cell numbers filled in, for changes the user makes only: the grid's own Set* calls stay silent.
 * A click on a line selects it and raises LineSelected when line click selection is on. Cells sit
 * ColSpacing apart from the left edge and lines RowSpacing apart from the top; a zero-width cell
 * or a hidden line takes no room. Layout runs once the current batch of calls is done (or at once
 * on Resize and Refresh), so building hundreds of cells costs one layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class VstGridV01 : UserControl
    {
        /// <summary>
        /// One line: its cells, height and visibility; m_nTop is set by the layout (-1 when not
        /// shown) and read by the paint of the bottom borders.
        /// </summary>
        private class GridLine
        {
            public int                      m_nHeight;
            public bool                     m_bVisible;
            public bool                     m_bBottomBorder;
            public int                      m_nTop              = -1;
            public List<VstGridCellV01>     m_oCells            = new List<VstGridCellV01>();
        }

        /// <summary>
        /// Raised when the user changes a list selection or a check box; nLineNo and nCellNo give
        /// the cell.
        /// </summary>
        public event GridEventHandler CellChanged;
        protected virtual void OnCellChanged(GridEventArgs e)
        {
            if (CellChanged != null)
                CellChanged(this, e);
        }

        /// <summary>
        /// Raised when a click selects another line; nParam1 is the line. SelectLine is silent.
        /// </summary>
        public event SimpleEventHandler LineSelected;
        protected virtual void OnLineSelected(SimpleEventArgs e)
        {
            if (LineSelected != null)
                LineSelected(this, e);
        }

        List<GridLine>          m_oLines                    = new List<GridLine>();
        List<VstGridCellV01>    m_oHeaderCells              = new List<VstGridCellV01>();

        int                     m_nColSpacing               = 4;
        int                     m_nRowSpacing               = 4;
        bool                    m_bHeaderVisible            = false;
        int                     m_nHeaderHeight             = 20;

        int                     m_nSelectedLine             = -1;
        int                     m_nHotLine                  = -1;
        bool                    m_bLineClickSelection       = true;

        /// <summary>
        /// Number of shown lines scrolled out above the view; the scroll bar's Value.
        /// </summary>
        int                     m_nFirstLine                = 0;

        bool                    m_bAutoAdjustLastColWidth   = false;
        bool                    m_bAutoAdjustLineHeight     = true;
        bool                    m_bAutoHideScrollbar        = true;
        bool                    m_bHighlightBackground      = false;
        bool                    m_bHotTrack                 = false;
        int                     m_nBorderSize               = 0;

        Color                   m_oGridBackColor            = SkinColor.Bkg;
        Color                   m_oLineBackColor            = SkinColor.Bkg;
        Color                   m_oHeaderBackColor          = SkinColor.Bkg;
        Color                   m_oHeaderForeColor          = SkinColor.Text;
        Font                    m_oGridFont                 = new Font("Segoe UI", 9.75f);

        /// <summary>
        /// Above zero while the grid itself changes a cell, so the cell's CellChanged is not
        /// passed on.
        /// </summary>
        int                     m_nSilent                   = 0;
        bool                    m_bLayoutPending            = false;

        private Panel           m_oHeaderPanel;
        private Panel           m_oLinePanel;
        private VstScrollbarV01 m_oScrollbar;

        public VstGridV01()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_oHeaderPanel = new Panel();
            this.m_oLinePanel = new Panel();
            this.m_oScrollbar = new VstScrollbarV01();
            this.SuspendLayout();
            // 
            // m_oHeaderPanel
            // 
            this.m_oHeaderPanel.BackColor = SkinColor.Bkg;
            this.m_oHeaderPanel.Location = new Point(0, 0);
            this.m_oHeaderPanel.Name = "m_oHeaderPanel";
            this.m_oHeaderPanel.Size = new Size(131, 20);
            this.m_oHeaderPanel.Visible = false;
            // 
            // m_oLinePanel
            // 
            this.m_oLinePanel.BackColor = SkinColor.Bkg;
            this.m_oLinePanel.Location = new Point(0, 0);
            this.m_oLinePanel.Name = "m_oLinePanel";
            this.m_oLinePanel.Size = new Size(131, 150);
            this.m_oLinePanel.Paint += new PaintEventHandler(this.m_oLinePanel_Paint);
            // 
            // m_oScrollbar
            // 
            this.m_oScrollbar.Location = new Point(131, 0);
            this.m_oScrollbar.Name = "m_oScrollbar";
            this.m_oScrollbar.Size = new Size(19, 150);
            this.m_oScrollbar.Maximum = 0;
            this.m_oScrollbar.Visible = false;
            this.m_oScrollbar.Scroll += new SimpleEventHandler(this.m_oScrollbar_Scroll);
            // 
            // VstGridV01
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.ForeColor = SkinColor.Text;
            this.Controls.Add(this.m_oLinePanel);
            this.Controls.Add(this.m_oHeaderPanel);
            this.Controls.Add(this.m_oScrollbar);
            this.Name = "VstGridV01";
            this.Size = new Size(150, 150);
            this.ResumeLayout(false);
        }


        //
        // Structure
        //

        public void AddLine(int nHeight)
        {
            AddLine(nHeight, true);
        }

        public void AddLine(int nHeight, bool bVisible)
        {
            GridLine oLine = new GridLine();
            oLine.m_nHeight     = nHeight;
            oLine.m_bVisible    = bVisible;
            m_oLines.Add(oLine);

            RequestLayout();
        }

        /// <summary>
        /// Appends a cell of the VstGridCellType nType to the line; the last argument is the
        /// cell's double-click editing (VstGridCellV01.SetType).
        /// </summary>
        public void AddCell(int nLine, int nType, int nWidth, int nAlignment, bool bDoubleClickEditable)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                return;

            VstGridCellV01 oCell = CreateCell(nType, nWidth, nAlignment, bDoubleClickEditable, m_oLineBackColor, this.ForeColor);

            oCell.CellChanged += new GridEventHandler(this.cell_CellChanged);
            oCell.Click += new EventHandler(this.cell_Click);
            oCell.MouseEnter += new EventHandler(this.cell_MouseEnter);
            oCell.MouseLeave += new EventHandler(this.cell_MouseLeave);

            if ((m_bHighlightBackground == true) && (nLine == m_nSelectedLine))
                oCell.Highlight(true);

            m_oLines[nLine].m_oCells.Add(oCell);
            m_oLinePanel.Controls.Add(oCell);

            RequestLayout();
        }

        /// <summary>
        /// Shows or hides the header line; nHeight is its height.
        /// </summary>
        public void ShowHeaderLine(bool bShow, int nHeight)
        {
            m_bHeaderVisible    = bShow;
            m_nHeaderHeight     = nHeight;

            RequestLayout();
        }

        /// <summary>
        /// Appends a label cell to the header; nAlignment is 0 left, 1 center, 2 right.
        /// </summary>
        public void AddHeaderCell(int nWidth, int nAlignment, string sText)
        {
            VstGridCellV01 oCell = CreateCell((int)VstGridCellType.CELL_LABEL, nWidth, nAlignment, false, m_oHeaderBackColor, m_oHeaderForeColor);
            oCell.SetText(sText);

            m_oHeaderCells.Add(oCell);
            m_oHeaderPanel.Controls.Add(oCell);

            RequestLayout();
        }

        public void SetHeaderText(int nCell, string sText)
        {
            if ((nCell >= 0) && (nCell < m_oHeaderCells.Count))
                m_oHeaderCells[nCell].SetText(sText);
        }

        public void ShowLine(int nLine, bool bShow)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                return;

            ShowLine(nLine, bShow, m_oLines[nLine].m_bBottomBorder);
        }

        /// <summary>
        /// bBottomBorder draws a one-pixel separator under the line.
        /// </summary>
        public void ShowLine(int nLine, bool bShow, bool bBottomBorder)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                return;

            GridLine oLine = m_oLines[nLine];
            if ((oLine.m_bVisible == bShow) && (oLine.m_bBottomBorder == bBottomBorder))
                return;

            oLine.m_bVisible        = bShow;
            oLine.m_bBottomBorder   = bBottomBorder;

            RequestLayout();
        }

        /// <summary>
        /// Removes the line; the lines below move up by one. A selected line passes the selection
        /// to the line now at its place, or to the new last line; bRefresh lays the grid out at
        /// once.
        /// </summary>
        public void DeleteLine(int nLine, bool bRefresh)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                return;

            foreach (VstGridCellV01 oCell in m_oLines[nLine].m_oCells)
            {
                m_oLinePanel.Controls.Remove(oCell);
                oCell.Dispose();
            }
            m_oLines.RemoveAt(nLine);

            if (m_nHotLine == nLine)        m_nHotLine = -1;
            else if (m_nHotLine > nLine)    m_nHotLine--;

            if (m_nSelectedLine > nLine)
                m_nSelectedLine--;
            if (m_nSelectedLine >= m_oLines.Count)
                m_nSelectedLine = m_oLines.Count - 1;
            HighlightSelectedLine();

            if (bRefresh)   LayoutGrid();
            else            RequestLayout();
        }

        /// <summary>
        /// Removes every line; the header stays.
        /// </summary>
        public void Clear()
        {
            m_oLinePanel.SuspendLayout();
            foreach (GridLine oLine in m_oLines)
            {
                foreach (VstGridCellV01 oCell in oLine.m_oCells)
                {
                    m_oLinePanel.Controls.Remove(oCell);
                    oCell.Dispose();
                }
            }
            m_oLinePanel.ResumeLayout(false);

            m_oLines.Clear();
            m_nSelectedLine     = -1;
            m_nHotLine          = -1;
            m_nFirstLine        = 0;

            RequestLayout();
        }

        public int GetLineCount()
        {
            return m_oLines.Count;
        }


        //
        // Cell content; the grid's own changes raise no CellChanged.
        //

        public void SetText(int nLine, int nCell, string sText)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell != null)
                oCell.SetText(sText);
        }

        public string GetText(int nLine, int nCell)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return "";

            return oCell.GetText();
        }

        public void SetCheck(int nLine, int nCell, bool bChecked)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.SetCheck(bChecked);
            m_nSilent--;
        }

        public bool GetCheck(int nLine, int nCell)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return false;

            return oCell.GetCheck();
        }

        public void SetCheckState(int nLine, int nCell, CheckState nState)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.SetCheckState(nState);
            m_nSilent--;
        }

        public void SetChecks(int nLine, int nCell, ulong nChecks)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.SetChecks(nChecks);
            m_nSilent--;
        }

        public ulong GetChecks(int nLine, int nCell)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return 0;

            return oCell.GetChecks();
        }

        public void SetEnableds(int nLine, int nCell, ulong nEnableds)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.SetEnableds(nEnableds);
            m_nSilent--;
        }

        public void ListClear(int nLine, int nCell)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.ListClear();
            m_nSilent--;
        }

        public void ListAdd(int nLine, int nCell, string sText)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.ListAdd(sText);
            m_nSilent--;
        }

        public void SetSelectedIndex(int nLine, int nCell, int nIndex)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return;

            m_nSilent++;
            oCell.SetSelectedIndex(nIndex);
            m_nSilent--;
        }

        /// <summary>
        /// Returns -1 for a cell that does not exist.
        /// </summary>
        public int GetSelectedIndex(int nLine, int nCell)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell == null)
                return -1;

            return oCell.GetSelectedIndex();
        }

        public void SetNoneString(int nLine, int nCell, string sNoneString)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell != null)
                oCell.SetNoneString(sNoneString);
        }

        public void SetReadOnly(int nLine, int nCell, bool bReadOnly)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell != null)
                oCell.SetReadOnly(bReadOnly);
        }

        /// <summary>
        /// A disabled cell keeps its content.
        /// </summary>
        public void EnableCell(int nLine, int nCell, bool bEnable)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if (oCell != null)
                oCell.Enabled = bEnable;
        }

        /// <summary>
        /// Sets the width the cell asks for; 0 hides it.
        /// </summary>
        public void SetWidth(int nLine, int nCell, int nWidth)
        {
            VstGridCellV01 oCell = GetCell(nLine, nCell);
            if ((oCell == null) || (oCell.OriginalWidth == nWidth))
                return;

            oCell.OriginalWidth = nWidth;
            RequestLayout();
        }

        public void SetColSpacing(int nColSpacing)
        {
            m_nColSpacing = nColSpacing;
            RequestLayout();
        }

        public int GetColSpacing()
        {
            return m_nColSpacing;
        }

        public void SetRowSpacing(int nRowSpacing)
        {
            m_nRowSpacing = nRowSpacing;
            RequestLayout();
        }


        //
        // Selection
        //

        /// <summary>
        /// When off, clicks select no line; SelectLine still works.
        /// </summary>
        public void EnableLineClickSelection(bool bEnable)
        {
            m_bLineClickSelection = bEnable;
        }

        /// <summary>
        /// Selects the line (-1 for none) without raising LineSelected.
        /// </summary>
        public void SelectLine(int nLine)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                nLine = -1;

            m_nSelectedLine = nLine;
            HighlightSelectedLine();
        }

        public int GetSelectedLine()
        {
            return m_nSelectedLine;
        }


        //
        // Designer properties
        //

        /// <summary>
        /// The last cell of each line (and of the header) takes the width left in the view.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoAdjustLastColWidth
        {
            get { return m_bAutoAdjustLastColWidth; }
            set { m_bAutoAdjustLastColWidth = value; RequestLayout(); }
        }

        /// <summary>
        /// Kept for the designer; lines always have the height given to AddLine.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoAdjustLineHeight
        {
            get { return m_bAutoAdjustLineHeight; }
            set { m_bAutoAdjustLineHeight = value; }
        }

        /// <summary>
        /// When set, the scroll bar is hidden while all lines fit; otherwise it stays, disabled.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoHideScrollbar
        {
            get { return m_bAutoHideScrollbar; }
            set { m_bAutoHideScrollbar = value; RequestLayout(); }
        }

        /// <summary>
        /// Margin in pixels around the header, lines and scroll bar, showing BackColor.
        /// </summary>
        [DefaultValue(0)]
        public int BorderSize
        {
            get { return m_nBorderSize; }
            set { m_nBorderSize = Math.Max(0, value); RequestLayout(); }
        }

        /// <summary>
        /// Colour between the cells.
        /// </summary>
        public Color GridBackColor
        {
            get { return m_oGridBackColor; }
            set
            {
                m_oGridBackColor = value;
                m_oLinePanel.BackColor = value;
                m_oHeaderPanel.BackColor = value;
            }
        }

        public Color LineBackColor
        {
            get { return m_oLineBackColor; }
            set
            {
                m_oLineBackColor = value;
                foreach (GridLine oLine in m_oLines)
                    foreach (VstGridCellV01 oCell in oLine.m_oCells)
                        oCell.CellBackColor = value;
            }
        }

        public Color HeaderBackColor
        {
            get { return m_oHeaderBackColor; }
            set
            {
                m_oHeaderBackColor = value;
                foreach (VstGridCellV01 oCell in m_oHeaderCells)
                    oCell.CellBackColor = value;
            }
        }

        public Color HeaderForeColor
        {
            get { return m_oHeaderForeColor; }
            set
            {
                m_oHeaderForeColor = value;
                foreach (VstGridCellV01 oCell in m_oHeaderCells)
                    oCell.ForeColor = value;
            }
        }

        public Font GridFont
        {
            get { return m_oGridFont; }
            set
            {
                m_oGridFont = value;
                foreach (VstGridCellV01 oCell in m_oHeaderCells)
                    oCell.CellFont = value;
                foreach (GridLine oLine in m_oLines)
                    foreach (VstGridCellV01 oCell in oLine.m_oCells)
                        oCell.CellFont = value;
            }
        }

        /// <summary>
        /// Paints the selected line's cells in the highlight colour.
        /// </summary>
        [DefaultValue(false)]
        public bool HighlightBackground
        {
            get { return m_bHighlightBackground; }
            set { m_bHighlightBackground = value; HighlightSelectedLine(); }
        }

        /// <summary>
        /// Paints the cells of the line under the mouse in the hot-track colour.
        /// </summary>
        [DefaultValue(false)]
        public bool HotTrack
        {
            get { return m_bHotTrack; }
            set
            {
                m_bHotTrack = value;
                if (!value)
                    SetHotLine(-1);
            }
        }


        //
        // Internals
        //

        /// <summary>
        /// The cell at the line and cell numbers, or null; ConfigurableList reaches cell members
        /// the grid does not wrap through it.
        /// </summary>
        internal VstGridCellV01 GetCell(int nLine, int nCell)
        {
            if ((nLine < 0) || (nLine >= m_oLines.Count))
                return null;

            List<VstGridCellV01> oCells = m_oLines[nLine].m_oCells;
            if ((nCell < 0) || (nCell >= oCells.Count))
                return null;

            return oCells[nCell];
        }

        VstGridCellV01 CreateCell(int nType, int nWidth, int nAlignment, bool bDoubleClickEditable, Color oBackColor, Color oForeColor)
        {
            VstGridCellV01 oCell = new VstGridCellV01();
            oCell.Visible           = false;
            oCell.ForeColor         = oForeColor;
            oCell.CellBackColor     = oBackColor;
            oCell.CellFont          = m_oGridFont;
            oCell.OriginalWidth     = nWidth;
            oCell.SetAlignment(nAlignment);
            oCell.SetType(nType, bDoubleClickEditable);

            return oCell;
        }

        bool FindCell(VstGridCellV01 oCell, out int nLine, out int nCell)
        {
            for (nLine = 0; nLine < m_oLines.Count; nLine++)
            {
                nCell = m_oLines[nLine].m_oCells.IndexOf(oCell);
                if (nCell >= 0)
                    return true;
            }

            nLine = -1;
            nCell = -1;
            return false;
        }

        void HighlightSelectedLine()
        {
            for (int i = 0; i < m_oLines.Count; i++)
            {
                bool bHighlight = m_bHighlightBackground && (i == m_nSelectedLine);
                foreach (VstGridCellV01 oCell in m_oLines[i].m_oCells)
                    oCell.Highlight(bHighlight);
            }
        }

        void SetHotLine(int nLine)
        {
            if (nLine == m_nHotLine)
                return;

            if ((m_nHotLine >= 0) && (m_nHotLine < m_oLines.Count))
                foreach (VstGridCellV01 oCell in m_oLines[m_nHotLine].m_oCells)
                    oCell.SetHotTrack(false);

            m_nHotLine = nLine;

            if (m_nHotLine >= 0)
                foreach (VstGridCellV01 oCell in m_oLines[m_nHotLine].m_oCells)
                    oCell.SetHotTrack(true);
        }

        /// <summary>
        /// Asks for one layout once the calls in progress are done; before the handle exists the
        /// request waits for OnHandleCreated.
        /// </summary>
        void RequestLayout()
        {
            if (m_bLayoutPending)
                return;

            m_bLayoutPending = true;

            if (this.IsHandleCreated)
                BeginInvoke(new MethodInvoker(this.LayoutIfPending));
        }

        void LayoutIfPending()
        {
            if (m_bLayoutPending)
                LayoutGrid();
        }

        int LineExtent(GridLine oLine)
        {
            return oLine.m_nHeight + (oLine.m_bBottomBorder ? 1 : 0) + m_nRowSpacing;
        }

        /// <summary>
        /// Places the header, the lines from m_nFirstLine on and the scroll bar. The scroll bar's
        /// Maximum is the first shown line that lets the rest fit in the view.
        /// </summary>
        void LayoutGrid()
        {
            m_bLayoutPending = false;

            int nBorder         = m_nBorderSize;
            int nHeader         = m_bHeaderVisible ? m_nHeaderHeight : 0;
            int nViewHeight     = Math.Max(0, this.ClientSize.Height - (2 * nBorder) - nHeader);

            int nShownCount     = 0;
            int nTotal          = m_nRowSpacing;
            foreach (GridLine oLine in m_oLines)
            {
                if (oLine.m_bVisible)
                {
                    nShownCount++;
                    nTotal += LineExtent(oLine);
                }
            }

            int nMaxFirst = 0;
            foreach (GridLine oLine in m_oLines)
            {
                if (nTotal <= nViewHeight)
                    break;
                if (oLine.m_bVisible)
                {
                    nTotal -= LineExtent(oLine);
                    nMaxFirst++;
                }
            }

            bool bShowBar       = (nMaxFirst > 0) || (m_bAutoHideScrollbar == false);
            int nBarWidth       = bShowBar ? m_oScrollbar.Width : 0;
            int nViewWidth      = Math.Max(0, this.ClientSize.Width - (2 * nBorder) - nBarWidth);

            if (m_nFirstLine > nMaxFirst)
                m_nFirstLine = nMaxFirst;

            this.SuspendLayout();
            m_oHeaderPanel.SetBounds(nBorder, nBorder, nViewWidth, nHeader);
            m_oHeaderPanel.Visible = m_bHeaderVisible;
            m_oLinePanel.SetBounds(nBorder, nBorder + nHeader, nViewWidth, nViewHeight);
            m_oScrollbar.SetBounds(nBorder + nViewWidth, nBorder + nHeader, m_oScrollbar.Width, nViewHeight);
            m_oScrollbar.Maximum        = nMaxFirst;
            m_oScrollbar.ViewPortMax    = Math.Max(1, nShownCount - nMaxFirst);
            m_oScrollbar.Value          = m_nFirstLine;
            m_oScrollbar.Enabled        = nMaxFirst > 0;
            m_oScrollbar.Visible        = bShowBar;

            m_oHeaderPanel.SuspendLayout();
            LayoutCells(m_oHeaderCells, 0, nHeader, nViewWidth, true);
            m_oHeaderPanel.ResumeLayout(false);

            m_oLinePanel.SuspendLayout();
            int nY      = m_nRowSpacing;
            int nShown  = 0;
            foreach (GridLine oLine in m_oLines)
            {
                bool bInView = oLine.m_bVisible && (nShown >= m_nFirstLine);
                if (oLine.m_bVisible)
                    nShown++;

                LayoutCells(oLine.m_oCells, nY, oLine.m_nHeight, nViewWidth, bInView);

                if (bInView)
                {
                    oLine.m_nTop = nY;
                    nY += LineExtent(oLine);
                }
                else
                {
                    oLine.m_nTop = -1;
                }
            }
            m_oLinePanel.ResumeLayout(false);
            this.ResumeLayout(false);

            m_oLinePanel.Invalidate();
        }

        void LayoutCells(List<VstGridCellV01> oCells, int nY, int nHeight, int nViewWidth, bool bShow)
        {
            int nX = m_nColSpacing;
            for (int i = 0; i < oCells.Count; i++)
            {
                VstGridCellV01 oCell = oCells[i];

                int nWidth = oCell.OriginalWidth;
                if (m_bAutoAdjustLastColWidth && (i == oCells.Count - 1))
                    nWidth = nViewWidth - nX - m_nColSpacing;

                if ((bShow == false) || (nWidth <= 0))
                {
                    oCell.Visible = false;
                    continue;
                }

                oCell.SetBounds(nX, nY, nWidth, nHeight);
                oCell.Visible = true;
                nX += nWidth + m_nColSpacing;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (m_bLayoutPending)
                BeginInvoke(new MethodInvoker(this.LayoutIfPending));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutGrid();
        }

        /// <summary>
        /// Lays out any pending change first, so a Refresh after SetWidth shows the new widths.
        /// </summary>
        public override void Refresh()
        {
            LayoutIfPending();
            base.Refresh();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);

            foreach (GridLine oLine in m_oLines)
                foreach (VstGridCellV01 oCell in oLine.m_oCells)
                    oCell.ForeColor = this.ForeColor;
        }

        private void m_oLinePanel_Paint(object sender, PaintEventArgs e)
        {
            using (Pen oPen = new Pen(SkinColor.GroupBox))
            {
                foreach (GridLine oLine in m_oLines)
                {
                    if (oLine.m_bBottomBorder && (oLine.m_nTop >= 0))
                    {
                        int nY = oLine.m_nTop + oLine.m_nHeight;
                        e.Graphics.DrawLine(oPen, 0, nY, m_oLinePanel.Width, nY);
                    }
                }
            }
        }

        private void m_oScrollbar_Scroll(object sender, SimpleEventArgs e)
        {
            m_nFirstLine = (int)e.nParam1;
            LayoutGrid();
        }

        private void cell_CellChanged(object sender, GridEventArgs e)
        {
            if (m_nSilent > 0)
                return;

            int nLine, nCell;
            if (FindCell((VstGridCellV01)sender, out nLine, out nCell))
                OnCellChanged(new GridEventArgs(e.nParam1, e.nParam2, nLine, nCell, e.nCellType));
        }

        private void cell_Click(object sender, EventArgs e)
        {
            if (m_bLineClickSelection == false)
                return;

            int nLine, nCell;
            if (FindCell((VstGridCellV01)sender, out nLine, out nCell) && (nLine != m_nSelectedLine))
            {
                SelectLine(nLine);
                OnLineSelected(new SimpleEventArgs(nLine, 0));
            }
        }

        private void cell_MouseEnter(object sender, EventArgs e)
        {
            if (m_bHotTrack == false)
                return;

            int nLine, nCell;
            if (FindCell((VstGridCellV01)sender, out nLine, out nCell))
                SetHotLine(nLine);
        }

        private void cell_MouseLeave(object sender, EventArgs e)
        {
            if (m_bHotTrack)
                SetHotLine(-1);
        }
    }
}
