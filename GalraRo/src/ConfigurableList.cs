/*
 * One-column list on a VstGridV01 with a row of VstButtonV04 buttons under it: Add, Modify,
 * Delete, Custom1 and Custom2 on the left, Up and Down on the right. Each button only raises its
 * event with the selected row in nParam1 (-1 when none); Up and Down also give the row to swap
 * with in nParam2, and the host then moves the lines itself with SwapLines. Each line is an
 * optional index cell (the line number, or an ImageList image when IndiceColAsIcon) and a text
 * cell, editable by double-click when DoubleClickEditable. The first LockedRows rows can be
 * neither modified, deleted nor moved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class ConfigurableList : UserControl
    {
        private const int       LINE_HEIGHT             = 22;
        private const int       HEADER_HEIGHT           = 24;
        private const int       BTN_HEIGHT              = 38;
        private const int       BTN_HEIGHT_SMALL        = 26;
        private const int       BTN_SPACING             = 4;
        private const int       CELL_INDICE             = 0;
        private const int       CELL_TEXT               = 1;

        public event SimpleEventHandler ButtonAdd;
        public event SimpleEventHandler ButtonModify;
        public event SimpleEventHandler ButtonDelete;
        public event SimpleEventHandler ButtonUp;
        public event SimpleEventHandler ButtonDown;
        public event SimpleEventHandler ButtonCustom1;
        public event SimpleEventHandler ButtonCustom2;

        /// <summary>
        /// Raised when a click selects another line; nParam1 is the line. SelectLine is silent.
        /// </summary>
        public event SimpleEventHandler LineSelected;

        string              m_sHeader               = "Header";
        string              m_sIndiceHeader         = "#";
        bool                m_bHeaderVisible        = true;
        bool                m_bIndiceColVisible     = true;
        bool                m_bIndiceColAsIcon      = false;
        int                 m_nIndiceColWidth       = 50;
        bool                m_bDoubleClickEditable  = false;
        bool                m_bComboBoxMode         = false;
        bool                m_bGpsMode              = false;
        int                 m_nLockedRows           = 0;
        bool                m_bUseSmallButtons      = false;
        bool                m_bBtnAddAsIcon         = false;
        bool                m_bBtnDeleteAsIcon      = false;
        bool                m_bBtnAddVisible        = true;
        bool                m_bBtnModifyVisible     = true;
        bool                m_bBtnDeleteVisible     = true;
        bool                m_bBtnCustom1Visible    = false;
        bool                m_bBtnCustom2Visible    = false;
        bool                m_bBtnUpDownVisible     = true;
        int                 m_nBtnHorizontalPadding = 16;
        int                 m_nBtnVerticalPadding   = 2;
        ImageList           m_oImageList            = null;

        /// <summary>
        /// The grid header is built once, at Load, from the designer properties.
        /// </summary>
        bool                m_bHeaderCreated        = false;

        private VstGridV01  m_oGrid;
        private VstButtonV04 BtnAdd;
        private VstButtonV04 BtnModify;
        private VstButtonV04 BtnDelete;
        private VstButtonV04 BtnCustom1;
        private VstButtonV04 BtnCustom2;
        private VstButtonV04 BtnUp;
        private VstButtonV04 BtnDown;

        public ConfigurableList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_oGrid = new VstGridV01();
            this.BtnAdd = new VstButtonV04();
            this.BtnModify = new VstButtonV04();
            this.BtnDelete = new VstButtonV04();
            this.BtnCustom1 = new VstButtonV04();
            this.BtnCustom2 = new VstButtonV04();
            this.BtnUp = new VstButtonV04();
            this.BtnDown = new VstButtonV04();
            this.SuspendLayout();
            // 
            // m_oGrid
            // 
            this.m_oGrid.AutoAdjustLastColWidth = true;
            this.m_oGrid.HighlightBackground = true;
            this.m_oGrid.Location = new Point(0, 0);
            this.m_oGrid.Name = "m_oGrid";
            this.m_oGrid.Size = new Size(300, 160);
            this.m_oGrid.LineSelected += new SimpleEventHandler(this.m_oGrid_LineSelected);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Text = "Add...";
            this.BtnAdd.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // BtnModify
            // 
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Text = "Modify...";
            this.BtnModify.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnModify_ButtonClick);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnDelete_ButtonClick);
            // 
            // BtnCustom1
            // 
            this.BtnCustom1.Name = "BtnCustom1";
            this.BtnCustom1.Text = "Custom 1";
            this.BtnCustom1.Visible = false;
            this.BtnCustom1.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnCustom1_ButtonClick);
            // 
            // BtnCustom2
            // 
            this.BtnCustom2.Name = "BtnCustom2";
            this.BtnCustom2.Text = "Custom 2";
            this.BtnCustom2.Visible = false;
            this.BtnCustom2.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnCustom2_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Picture = Properties.Resources.arrow_up;
            this.BtnUp.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnDown
            // 
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Picture = Properties.Resources.arrow_down;
            this.BtnDown.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // ConfigurableList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.Controls.Add(this.m_oGrid);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnCustom1);
            this.Controls.Add(this.BtnCustom2);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnDown);
            this.Name = "ConfigurableList";
            this.Size = new Size(300, 200);
            this.ResumeLayout(false);
        }


        //
        // Lines
        //

        public void AddLine(string sText)
        {
            AddLine(sText, -1, -1);
        }

        /// <summary>
        /// With IndiceColAsIcon, the index cell shows ImageList image nImageIndex, and image
        /// nImageIndexSelected while the line is selected; -1 shows none.
        /// </summary>
        public void AddLine(string sText, int nImageIndex, int nImageIndexSelected)
        {
            int nLine = m_oGrid.GetLineCount();

            int nIndiceType = m_bIndiceColAsIcon ? (int)VstGridCellType.CELL_IMAGE : (int)VstGridCellType.CELL_LABEL;
            int nTextType   = m_bDoubleClickEditable ? (int)VstGridCellType.CELL_TEXT : (int)VstGridCellType.CELL_LABEL;

            m_oGrid.AddLine(LINE_HEIGHT);
            m_oGrid.AddCell(nLine, nIndiceType, IndiceWidth(), 1, false);
            m_oGrid.AddCell(nLine, nTextType, TextWidth(), 0, m_bDoubleClickEditable);

            m_oGrid.SetText(nLine, CELL_INDICE, (nLine + 1).ToString());
            m_oGrid.SetText(nLine, CELL_TEXT, sText);

            VstGridCellV01 oIndice = m_oGrid.GetCell(nLine, CELL_INDICE);
            oIndice.SetImage(GetImage(nImageIndex));
            oIndice.SetImageHighlighted(GetImage(nImageIndexSelected));
        }

        public void ModifyLine(int nLine, string sText)
        {
            m_oGrid.SetText(nLine, CELL_TEXT, sText);
        }

        /// <summary>
        /// The selection stays at the same position, or moves to the new last line.
        /// </summary>
        public void DeleteLine(int nLine)
        {
            m_oGrid.DeleteLine(nLine, true);

            int nCount = m_oGrid.GetLineCount();
            for (int i = Math.Max(0, nLine); i < nCount; i++)
                m_oGrid.SetText(i, CELL_INDICE, (i + 1).ToString());
        }

        /// <summary>
        /// Exchanges the texts and images of two lines; a selected line keeps the selection, so
        /// after SwapLines(2, 1) with line 2 selected, line 1 is.
        /// </summary>
        public void SwapLines(int nLine1, int nLine2)
        {
            VstGridCellV01 oIndice1 = m_oGrid.GetCell(nLine1, CELL_INDICE);
            VstGridCellV01 oIndice2 = m_oGrid.GetCell(nLine2, CELL_INDICE);
            if ((oIndice1 == null) || (oIndice2 == null))
                return;

            string sText1 = GetLine(nLine1);
            m_oGrid.SetText(nLine1, CELL_TEXT, GetLine(nLine2));
            m_oGrid.SetText(nLine2, CELL_TEXT, sText1);

            Image oImage1               = oIndice1.GetImage();
            Image oImageHighlighted1    = oIndice1.GetImageHighlighted();
            oIndice1.SetImage(oIndice2.GetImage());
            oIndice1.SetImageHighlighted(oIndice2.GetImageHighlighted());
            oIndice2.SetImage(oImage1);
            oIndice2.SetImageHighlighted(oImageHighlighted1);

            int nSelected = m_oGrid.GetSelectedLine();
            if (nSelected == nLine1)        m_oGrid.SelectLine(nLine2);
            else if (nSelected == nLine2)   m_oGrid.SelectLine(nLine1);
        }

        /// <summary>
        /// The line's text, as edited by the user; "" for a line that does not exist.
        /// </summary>
        public string GetLine(int nLine)
        {
            return m_oGrid.GetText(nLine, CELL_TEXT);
        }

        public int GetLineCount()
        {
            return m_oGrid.GetLineCount();
        }

        /// <summary>
        /// Selects the line (-1 for none) without raising LineSelected.
        /// </summary>
        public void SelectLine(int nLine)
        {
            m_oGrid.SelectLine(nLine);
        }

        public int GetSelectedIndex()
        {
            return m_oGrid.GetSelectedLine();
        }

        public void Clear()
        {
            m_oGrid.Clear();
        }


        //
        // Designer properties
        //

        /// <summary>
        /// Caption of the text column.
        /// </summary>
        public string Header
        {
            get { return m_sHeader; }
            set
            {
                m_sHeader = value;
                if (m_bHeaderCreated)
                    m_oGrid.SetHeaderText(CELL_TEXT, value);
            }
        }

        public bool HeaderVisible
        {
            get { return m_bHeaderVisible; }
            set { m_bHeaderVisible = value; m_oGrid.ShowHeaderLine(value, HEADER_HEIGHT); }
        }

        /// <summary>
        /// Caption of the index column.
        /// </summary>
        public string IndiceHeader
        {
            get { return m_sIndiceHeader; }
            set
            {
                m_sIndiceHeader = value;
                if (m_bHeaderCreated)
                    m_oGrid.SetHeaderText(CELL_INDICE, value);
            }
        }

        public bool IndiceColVisible
        {
            get { return m_bIndiceColVisible; }
            set { m_bIndiceColVisible = value; ResizeCells(); }
        }

        public int IndiceColWidth
        {
            get { return m_nIndiceColWidth; }
            set { m_nIndiceColWidth = value; ResizeCells(); }
        }

        /// <summary>
        /// Applies to the lines added afterwards: their index cell shows an ImageList image.
        /// </summary>
        public bool IndiceColAsIcon
        {
            get { return m_bIndiceColAsIcon; }
            set { m_bIndiceColAsIcon = value; }
        }

        public ImageList ImageList
        {
            get { return m_oImageList; }
            set { m_oImageList = value; }
        }

        /// <summary>
        /// Applies to the lines added afterwards: a double-click edits their text.
        /// </summary>
        public bool DoubleClickEditable
        {
            get { return m_bDoubleClickEditable; }
            set { m_bDoubleClickEditable = value; }
        }

        /// <summary>
        /// Kept for the designer; the list has no combo box column.
        /// </summary>
        public bool ComboBoxMode
        {
            get { return m_bComboBoxMode; }
            set { m_bComboBoxMode = value; }
        }

        /// <summary>
        /// Kept for the designer; the list has no GPS column.
        /// </summary>
        public bool GpsMode
        {
            get { return m_bGpsMode; }
            set { m_bGpsMode = value; }
        }

        /// <summary>
        /// Number of rows, from the top, that Modify, Delete, Up and Down leave alone.
        /// </summary>
        public int LockedRows
        {
            get { return m_nLockedRows; }
            set { m_nLockedRows = value; }
        }

        public Font GridFont
        {
            get { return m_oGrid.GridFont; }
            set { m_oGrid.GridFont = value; }
        }

        public bool AutoAdjustLastColWidth
        {
            get { return m_oGrid.AutoAdjustLastColWidth; }
            set { m_oGrid.AutoAdjustLastColWidth = value; }
        }

        public bool AutoHideScrollbar
        {
            get { return m_oGrid.AutoHideScrollbar; }
            set { m_oGrid.AutoHideScrollbar = value; }
        }

        /// <summary>
        /// Smaller buttons with half the horizontal padding.
        /// </summary>
        public bool UseSmallButtons
        {
            get { return m_bUseSmallButtons; }
            set { m_bUseSmallButtons = value; ResizeInternal(); }
        }

        /// <summary>
        /// Space on each side of a button caption.
        /// </summary>
        public int BtnHorizontalPadding
        {
            get { return m_nBtnHorizontalPadding; }
            set { m_nBtnHorizontalPadding = value; ResizeInternal(); }
        }

        /// <summary>
        /// Space between the list and the buttons.
        /// </summary>
        public int BtnVerticalPadding
        {
            get { return m_nBtnVerticalPadding; }
            set { m_nBtnVerticalPadding = value; ResizeInternal(); }
        }

        public bool BtnAddVisible
        {
            get { return m_bBtnAddVisible; }
            set { m_bBtnAddVisible = value; BtnAdd.Visible = value; ResizeInternal(); }
        }

        public bool BtnModifyVisible
        {
            get { return m_bBtnModifyVisible; }
            set { m_bBtnModifyVisible = value; BtnModify.Visible = value; ResizeInternal(); }
        }

        public bool BtnDeleteVisible
        {
            get { return m_bBtnDeleteVisible; }
            set { m_bBtnDeleteVisible = value; BtnDelete.Visible = value; ResizeInternal(); }
        }

        public bool BtnCustom1Visible
        {
            get { return m_bBtnCustom1Visible; }
            set { m_bBtnCustom1Visible = value; BtnCustom1.Visible = value; ResizeInternal(); }
        }

        public bool BtnCustom2Visible
        {
            get { return m_bBtnCustom2Visible; }
            set { m_bBtnCustom2Visible = value; BtnCustom2.Visible = value; ResizeInternal(); }
        }

        /// <summary>
        /// Shows both the Up and Down buttons.
        /// </summary>
        public bool BtnUpDownVisible
        {
            get { return m_bBtnUpDownVisible; }
            set
            {
                m_bBtnUpDownVisible = value;
                BtnUp.Visible       = value;
                BtnDown.Visible     = value;
                ResizeInternal();
            }
        }

        /// <summary>
        /// Shows the ListAdd icon instead of the caption.
        /// </summary>
        public bool BtnAddAsIcon
        {
            get { return m_bBtnAddAsIcon; }
            set
            {
                m_bBtnAddAsIcon     = value;
                BtnAdd.Icon         = value ? Properties.Resources.ListAdd : null;
                BtnAdd.IconDisabled = value ? Properties.Resources.ListAddDisabled : null;
                ResizeInternal();
            }
        }

        /// <summary>
        /// Shows the ListDelete icon instead of the caption.
        /// </summary>
        public bool BtnDeleteAsIcon
        {
            get { return m_bBtnDeleteAsIcon; }
            set
            {
                m_bBtnDeleteAsIcon      = value;
                BtnDelete.Icon          = value ? Properties.Resources.ListDelete : null;
                BtnDelete.IconDisabled  = value ? Properties.Resources.ListDeleteDisabled : null;
                ResizeInternal();
            }
        }

        public string TextBtnAdd        { get { return BtnAdd.Text; }       set { BtnAdd.Text = value;      ResizeInternal(); } }
        public string TextBtnModify     { get { return BtnModify.Text; }    set { BtnModify.Text = value;   ResizeInternal(); } }
        public string TextBtnDelete     { get { return BtnDelete.Text; }    set { BtnDelete.Text = value;   ResizeInternal(); } }
        public string TextBtnCustom1    { get { return BtnCustom1.Text; }   set { BtnCustom1.Text = value;  ResizeInternal(); } }
        public string TextBtnCustom2    { get { return BtnCustom2.Text; }   set { BtnCustom2.Text = value;  ResizeInternal(); } }

        /// <summary>
        /// Tags of the buttons, the keys their translated captions are looked up by.
        /// </summary>
        public string TagBtnAdd         { get { return (string)BtnAdd.Tag; }        set { BtnAdd.Tag = value; } }
        public string TagBtnModify      { get { return (string)BtnModify.Tag; }     set { BtnModify.Tag = value; } }
        public string TagBtnDelete      { get { return (string)BtnDelete.Tag; }     set { BtnDelete.Tag = value; } }
        public string TagBtnCustom1     { get { return (string)BtnCustom1.Tag; }    set { BtnCustom1.Tag = value; } }
        public string TagBtnCustom2     { get { return (string)BtnCustom2.Tag; }    set { BtnCustom2.Tag = value; } }


        //
        // Internals
        //

        Image GetImage(int nIndex)
        {
            if ((m_oImageList == null) || (nIndex < 0) || (nIndex >= m_oImageList.Images.Count))
                return null;

            return m_oImageList.Images[nIndex];
        }

        int IndiceWidth()
        {
            return m_bIndiceColVisible ? m_nIndiceColWidth : 0;
        }

        /// <summary>
        /// Used when AutoAdjustLastColWidth is off: what the index column and the scroll bar leave.
        /// </summary>
        int TextWidth()
        {
            int nSpacing = m_oGrid.GetColSpacing();
            return Math.Max(0, m_oGrid.Width - IndiceWidth() - (3 * nSpacing) - 19);
        }

        void ResizeCells()
        {
            int nCount = m_oGrid.GetLineCount();
            for (int i = 0; i < nCount; i++)
            {
                m_oGrid.SetWidth(i, CELL_INDICE, IndiceWidth());
                m_oGrid.SetWidth(i, CELL_TEXT, TextWidth());
            }
        }

        bool IsMovable(int nLine)
        {
            return (nLine >= m_nLockedRows) && (nLine < m_oGrid.GetLineCount());
        }

        /// <summary>
        /// Buttons left to right from the left edge, Up and Down at the right; the grid takes the
        /// height above them.
        /// </summary>
        void ResizeInternal()
        {
            int nBtnHeight  = m_bUseSmallButtons ? BTN_HEIGHT_SMALL : BTN_HEIGHT;
            int nPadding    = m_bUseSmallButtons ? (m_nBtnHorizontalPadding / 2) : m_nBtnHorizontalPadding;
            int nBtnTop     = this.ClientSize.Height - nBtnHeight;

            bool bAnyButton = false;
            int nX = 0;
            VstButtonV04[] oLeftButtons = { BtnAdd, BtnModify, BtnDelete, BtnCustom1, BtnCustom2 };
            bool[] bLeftVisibles = { m_bBtnAddVisible, m_bBtnModifyVisible, m_bBtnDeleteVisible, m_bBtnCustom1Visible, m_bBtnCustom2Visible };
            for (int i = 0; i < oLeftButtons.Length; i++)
            {
                VstButtonV04 oButton = oLeftButtons[i];
                if (bLeftVisibles[i] == false)
                    continue;

                bool bAsIcon = ((oButton == BtnAdd) && m_bBtnAddAsIcon) || ((oButton == BtnDelete) && m_bBtnDeleteAsIcon);
                int nWidth = bAsIcon ? nBtnHeight : TextRenderer.MeasureText(oButton.Text, oButton.Font).Width + (2 * nPadding);

                oButton.SetBounds(nX, nBtnTop, nWidth, nBtnHeight);
                nX += nWidth + BTN_SPACING;
                bAnyButton = true;
            }

            if (m_bBtnUpDownVisible)
            {
                BtnDown.SetBounds(this.ClientSize.Width - nBtnHeight, nBtnTop, nBtnHeight, nBtnHeight);
                BtnUp.SetBounds(BtnDown.Left - BTN_SPACING - nBtnHeight, nBtnTop, nBtnHeight, nBtnHeight);
                bAnyButton = true;
            }

            int nGridHeight = bAnyButton ? (nBtnTop - m_nBtnVerticalPadding) : this.ClientSize.Height;
            m_oGrid.SetBounds(0, 0, this.ClientSize.Width, Math.Max(0, nGridHeight));

            if (m_oGrid.AutoAdjustLastColWidth == false)
                ResizeCells();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (m_bHeaderCreated == false)
            {
                m_bHeaderCreated = true;

                m_oGrid.ShowHeaderLine(m_bHeaderVisible, HEADER_HEIGHT);
                m_oGrid.AddHeaderCell(IndiceWidth(), 1, m_sIndiceHeader);
                m_oGrid.AddHeaderCell(TextWidth(), 0, m_sHeader);
            }

            ResizeInternal();
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        private void m_oGrid_LineSelected(object sender, SimpleEventArgs e)
        {
            if (LineSelected != null)
                LineSelected(this, e);
        }

        private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonAdd != null)
                ButtonAdd(this, new SimpleEventArgs(GetSelectedIndex(), 0));
        }

        private void BtnModify_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelected = GetSelectedIndex();
            if ((nSelected >= 0) && (nSelected < m_nLockedRows))
                return;

            if (ButtonModify != null)
                ButtonModify(this, new SimpleEventArgs(nSelected, 0));
        }

        private void BtnDelete_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelected = GetSelectedIndex();
            if ((nSelected >= 0) && (nSelected < m_nLockedRows))
                return;

            if (ButtonDelete != null)
                ButtonDelete(this, new SimpleEventArgs(nSelected, 0));
        }

        private void BtnCustom1_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCustom1 != null)
                ButtonCustom1(this, new SimpleEventArgs(GetSelectedIndex(), 0));
        }

        private void BtnCustom2_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCustom2 != null)
                ButtonCustom2(this, new SimpleEventArgs(GetSelectedIndex(), 0));
        }

        /// <summary>
        /// Raised only when the selected row and the one above can both move: nParam1 is the
        /// selected row, nParam2 the row above.
        /// </summary>
        private void BtnUp_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelected = GetSelectedIndex();
            if (IsMovable(nSelected) && IsMovable(nSelected - 1) && (ButtonUp != null))
                ButtonUp(this, new SimpleEventArgs(nSelected, nSelected - 1));
        }

        /// <summary>
        /// Raised only when the selected row and the one below can both move: nParam1 is the
        /// selected row, nParam2 the row below.
        /// </summary>
        private void BtnDown_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelected = GetSelectedIndex();
            if (IsMovable(nSelected) && IsMovable(nSelected + 1) && (ButtonDown != null))
                ButtonDown(this, new SimpleEventArgs(nSelected, nSelected + 1));
        }
    }
}
