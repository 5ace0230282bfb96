/*
 * Implements one grid cell that hosts a single child control chosen by cell type: a label, a text
 * box, a list box with or without check boxes, a check box or a picture box. Every public setter
 * stores its value in a field first and pushes it to the child only if one exists, and CreateCell
 * replays all stored values after building a new child, so values can be set before or after
 * SetType. Getters pull the child's live state back into the fields through RefreshValues. In
 * double-click-editable text and list cells, a read-only label is shown and the editor appears
 * only while editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public partial class VstGridCellV01 : UserControl
    {
        /// <summary>
        /// Raised only when a list control's selection changes or a check box's state changes,
        /// never for text edits.
        /// </summary>
        public event GridEventHandler CellChanged;
        /// <summary>
        /// Raises CellChanged with this cell as sender; the check for null keeps a cell with no
        /// listeners from throwing.
        /// </summary>
        protected virtual void OnCellChanged(GridEventArgs e)
        {
            if (CellChanged != null)
                CellChanged(this, e);
        }

        /// <summary>
        /// Current cell type as an int form of VstGridCellType; DeleteCell resets it to CELL_LABEL
        /// and CreateCell overwrites it.
        /// </summary>
        int                 m_nType                 = (int)VstGridCellType.CELL_LABEL;

        /// <summary>
        /// When true, text and list cells get a separate display label, and their editor is shown
        /// only on double-click or EnterEditable.
        /// </summary>
        bool                m_bDoubleClickEditable  = true;

        /// <summary>
        /// True from the start of CreateCell until DeleteCell; setters check it before touching
        /// m_oControl.
        /// </summary>
        bool                m_bCreated              = false;

        /// <summary>
        /// The active child control for the current type; disposed and replaced whenever the type
        /// or editability changes.
        /// </summary>
        Control             m_oControl              = null;
        /// <summary>
        /// Label that stands in for the editor in double-click-editable text and list cells; null
        /// for every other cell.
        /// </summary>
        Control             m_oDisplayControl       = null;

        Font                m_oFont                 = new Font("Segoe UI Semibold", 10);

        string              m_sText                 = "";

        /// <summary>
        /// Cached check state; GetCheck reads any state except Unchecked, including Indeterminate,
        /// as true.
        /// </summary>
        CheckState          m_nCheckState;

        /// <summary>
        /// Cached list entries; FillList rebuilds the list control from these when a list cell is
        /// created.
        /// </summary>
        List<string>        m_oStringList           = new List<string>();

        /// <summary>
        /// Cached list selection; -1 is the starting value.
        /// </summary>
        int                 m_nSelectedIndex       = -1;

        /// <summary>
        /// 64-bit check mask passed unchanged to the list control's SetChecks; in check-list cells
        /// RefreshValues refreshes it from the control.
        /// </summary>
        ulong               m_nChecks              = 0;

        /// <summary>
        /// 64-bit mask passed unchanged to the list control's SetEnableds; it starts with every bit
        /// set and is never read back from the control.
        /// </summary>
        ulong               m_nEnableds            = 0xFFFFFFFFFFFFFFFF;

        /// <summary>
        /// Alignment code kept in the range 0 to 2 by SetAlignment: 0 left, 1 center, 2 right.
        /// </summary>
        int                 m_nAlignment            = 0;

        /// <summary>
        /// Highlight wins over hot tracking in OnPaintBackground when both are set.
        /// </summary>
        bool                m_bHighlighted          = false;
        bool                m_bHotTracked           = false;

        /// <summary>
        /// Fill colours used by OnPaintBackground, in priority order highlight, hot track, plain
        /// cell.
        /// </summary>
        Color               m_oHighlightBackColor   = SkinColor.Highlight();
        Color               m_oHotTrackBackColor    = Color.FromArgb(110, 110, 110);
        Color               m_oCellBackColor        = Color.FromArgb(66, 66, 66);

        Image               m_oImage                = null;
        Image               m_oImageHighlighted     = null;

        string              m_sNoneString           = "None";

        bool                m_bLabelMode            = false;
        bool                m_bReadOnly             = false;

        /// <summary>
        /// Only stored and returned through OriginalWidth in this class.
        /// </summary>
        int                 m_nOriginalWidth        = 10;

        public VstGridCellV01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the Load handler; CellBackColor ignores children and skips repainting until it is
        /// true.
        /// </summary>
        bool m_bLoaded  = false;

        /// <summary>
        /// Reassigns the stored back colour so the setter, now that m_bLoaded is true, repaints and
        /// pushes it to any child created before Load, then lays out children for the current size.
        /// </summary>
        private void VstGridCellV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            CellBackColor = m_oCellBackColor;
            ResizeInternal();
        }



        /// <summary>
        /// Clamps the type into the CELL_LABEL to CELL_TEXT_REJECT range and rebuilds the child
        /// only when nothing exists yet or the type or editability differs; calling it again with
        /// the same arguments keeps the existing child and its state.
        /// </summary>
        public void SetType(int nCellType, bool bDoubleClickEditable)
        {
            if (nCellType < (int)VstGridCellType.CELL_LABEL)                nCellType = (int)VstGridCellType.CELL_LABEL;
            if (nCellType > (int)VstGridCellType.CELL_TEXT_REJECT)          nCellType = (int)VstGridCellType.CELL_TEXT_REJECT;

            // Rebuilding disposes the old child, so skipping it when nothing changed keeps the
            // live control and any focus it holds.
            if ((!m_bCreated) || (m_nType != nCellType) || (m_bDoubleClickEditable != bDoubleClickEditable))
            {
                CreateCell(nCellType, bDoubleClickEditable);
            }


            // Labels and images take no input, so only the other types are reached with Tab.
            if ((nCellType == (int)VstGridCellType.CELL_LABEL) || (nCellType == (int)VstGridCellType.CELL_IMAGE))    this.TabStop = false;
            else                                                                                                    this.TabStop = true;
        }


        /// <summary>
        /// Stores the text, then writes it to the child when the type shows text; list and image
        /// cells only keep it in the field, apart from a display label if one exists.
        /// </summary>
        public void SetText(string sText)
        {
            m_sText = sText;

            if (m_bCreated == false)
                return;

            if      (m_nType == (int)VstGridCellType.CELL_LABEL)        ((VstLabelV01)m_oControl).Text          = m_sText;
            else if (m_nType == (int)VstGridCellType.CELL_TEXT)         ((VstTextBoxV01)m_oControl).Text        = m_sText;
            else if (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT)  ((VstTextBoxV01)m_oControl).Text        = m_sText;
            else if (m_nType == (int)VstGridCellType.CELL_CHECK)        ((VstCheckBoxV01)m_oControl).Text       = m_sText;


            if (m_oDisplayControl != null)
                ((VstLabelV01)m_oDisplayControl).Text = m_sText;
        }

        /// <summary>
        /// Reads the live text first, so an edit still open in a text box is returned rather than
        /// the last committed value.
        /// </summary>
        public string GetText()
        {
            RefreshValues();

            return m_sText;
        }


        /// <summary>
        /// Image cells have no Highlighted property, so the picture box gets the highlight back
        /// colour and the highlighted image, falling back to the base image when none is set.
        /// </summary>
        public void Highlight(bool bHighlight)
        {
            m_bHighlighted = bHighlight;


            if (m_bCreated == false)
                return;


            if      (m_nType == (int)VstGridCellType.CELL_LABEL)    ((VstLabelV01)m_oControl).Highlighted           = bHighlight;
            else if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))     ((VstComboBoxV03)m_oControl).Highlighted        = bHighlight;
            else if (m_nType == (int)VstGridCellType.CELL_CHECK)    ((VstCheckBoxV01)m_oControl).Highlighted        = bHighlight;
            else if (m_nType == (int)VstGridCellType.CELL_IMAGE)
            {
                if (bHighlight == true)
                {
                    ((PictureBox)m_oControl).BackColor = m_oHighlightBackColor;

                    if (m_oImageHighlighted != null)    ((PictureBox)m_oControl).BackgroundImage    = m_oImageHighlighted;
                    else                                ((PictureBox)m_oControl).BackgroundImage    = m_oImage;
                }
                else
                {
                    ((PictureBox)m_oControl).BackColor = m_oCellBackColor;
                    ((PictureBox)m_oControl).BackgroundImage    = m_oImage;
                }
            }

            if (m_oDisplayControl != null)
                ((VstLabelV01)m_oDisplayControl).Highlighted = bHighlight;


            // Repaints this control's own background, which OnPaintBackground draws from
            // m_bHighlighted.
            Invalidate();
        }

        /// <summary>
        /// Only label children and the display label support hot tracking; for other types the
        /// effect comes only from the background painted by OnPaintBackground.
        /// </summary>
        public void SetHotTrack(bool bHotTrack)
        {
            m_bHotTracked = bHotTrack;


            if (m_bCreated == false)
                return;


            if      (m_nType == (int)VstGridCellType.CELL_LABEL)    ((VstLabelV01)m_oControl).HotTracked = bHotTrack;

            if (m_oDisplayControl != null)
                ((VstLabelV01)m_oDisplayControl).HotTracked = bHotTrack;


            Invalidate();
        }

        /// <summary>
        /// Reaches only check-list cells; the value is replayed by CreateCell when the type changes
        /// to that.
        /// </summary>
        public void SetNoneString(string sNoneString)
        {
            m_sNoneString = sNoneString;

            if (m_bCreated == false)
                return;

            if (m_nType == (int)VstGridCellType.CELL_LIST_CHECK)
                ((VstComboBoxV03)m_oControl).NoneString = m_sNoneString;
        }


        /// <summary>
        /// Reaches only the two text types; the value is kept for later cells of other types.
        /// </summary>
        public void SetLabelMode(bool bLabelMode)
        {
            m_bLabelMode = bLabelMode;

            if (m_bCreated == false)
                return;

            if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                ((VstTextBoxV01)m_oControl).LabelMode = m_bLabelMode;
        }

        public void SetReadOnly(bool bReadOnly)
        {
            m_bReadOnly = bReadOnly;

            if (m_bCreated == false)
                return;

            if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                ((VstTextBoxV01)m_oControl).ReadOnly = m_bReadOnly;
        }


        /// <summary>
        /// Out-of-range codes are clamped, e.g. 5 becomes 2 (right) and -1 becomes 0 (left).
        /// </summary>
        public void SetAlignment(int nAlignment)
        {
            if (nAlignment < 0) nAlignment = 0;
            if (nAlignment > 2) nAlignment = 2;

            m_nAlignment = nAlignment;


            if (m_bCreated == false)
                return;

            // Labels map the code to a ContentAlignment, while check boxes take the raw code.
            if (m_nType == (int)VstGridCellType.CELL_LABEL)
            {
                if (nAlignment == 0)        ((VstLabelV01)m_oControl).TextAlign     = ContentAlignment.MiddleLeft;
                else if (nAlignment == 1)   ((VstLabelV01)m_oControl).TextAlign     = ContentAlignment.MiddleCenter;
                else                        ((VstLabelV01)m_oControl).TextAlign     = ContentAlignment.MiddleRight;
            }
            else if (m_nType == (int)VstGridCellType.CELL_CHECK)
            {
                ((VstCheckBoxV01)m_oControl).Alignment = nAlignment;
            }


            // The display label is aligned the same way as a label cell, so an editable text or
            // list cell shows its value with the requested alignment.
            if (m_oDisplayControl != null)
            {
                if (nAlignment == 0)        ((VstLabelV01)m_oDisplayControl).TextAlign     = ContentAlignment.MiddleLeft;
                else if (nAlignment == 1)   ((VstLabelV01)m_oDisplayControl).TextAlign     = ContentAlignment.MiddleCenter;
                else                        ((VstLabelV01)m_oDisplayControl).TextAlign     = ContentAlignment.MiddleRight;
            }
        }


        /// <summary>
        /// Maps a bool to Checked or Unchecked; use SetCheckState to store Indeterminate.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            if (bChecked == true)   m_nCheckState = CheckState.Checked;
            else                    m_nCheckState = CheckState.Unchecked;


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_CHECK)
                ((VstCheckBoxV01)m_oControl).CheckState = m_nCheckState;
        }

        /// <summary>
        /// Any state except Unchecked, including Indeterminate, counts as checked.
        /// </summary>
        public bool GetCheck()
        {
            RefreshValues();

            if (m_nCheckState == CheckState.Unchecked)  return false;

            return true;
        }

        /// <summary>
        /// Reaches the control only in check-box cells; other types keep the state for later.
        /// </summary>
        public void SetCheckState(CheckState nState)
        {
            m_nCheckState = nState;


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_CHECK)
                ((VstCheckBoxV01)m_oControl).CheckState = m_nCheckState;
        }

        public CheckState GetCheckState()
        {
            RefreshValues();

            return m_nCheckState;
        }


        /// <summary>
        /// Stored for image cells; a highlighted image cell keeps its highlighted image until
        /// Highlight or SetImageHighlighted runs again.
        /// </summary>
        public void SetImage(Image oImage)
        {
            m_oImage = oImage;


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_IMAGE)
                ((PictureBox)m_oControl).BackgroundImage = m_oImage;
        }

        public Image GetImage()
        {
            return m_oImage;
        }


        /// <summary>
        /// Applies at once only if the cell is highlighted; a null image makes the highlighted cell
        /// fall back to the base image.
        /// </summary>
        public void SetImageHighlighted(Image oImage)
        {
            m_oImageHighlighted = oImage;


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_IMAGE)
            {
                if ((m_bHighlighted == true) && (m_oImageHighlighted != null))  ((PictureBox)m_oControl).BackgroundImage = m_oImageHighlighted;
                else                                                            ((PictureBox)m_oControl).BackgroundImage = m_oImage;
            }
        }

        public Image GetImageHighlighted()
        {
            return m_oImageHighlighted;
        }


        /// <summary>
        /// Clears the cached entries and, for list cells, the control's entries; selection, checks
        /// and enabled masks stay cached.
        /// </summary>
        public void ListClear()
        {
            m_oStringList.Clear();

            if (m_bCreated == false)
                return;

            if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
            {
                ((VstComboBoxV03)m_oControl).Clear();
            }
        }

        /// <summary>
        /// Appends to both the cache and a live list control so they stay in step; duplicates are
        /// kept.
        /// </summary>
        public void ListAdd(string sText)
        {
            m_oStringList.Add(sText);

            if (m_bCreated == false)
                return;

            if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
            {
                ((VstComboBoxV03)m_oControl).AddString(sText);
            }
        }

        /// <summary>
        /// Refills the list control from the cache, then reapplies selection, checks and enabled
        /// mask; the entries are added first so the index and bit masks apply to entries that
        /// exist.
        /// </summary>
        void FillList()
        {
            if (m_bCreated == false)
                return;


            if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
            {
                ((VstComboBoxV03)m_oControl).Clear();

                foreach (string s in m_oStringList)
                {
                    ((VstComboBoxV03)m_oControl).AddString(s);
                }

                ((VstComboBoxV03)m_oControl).SelectedIndex = m_nSelectedIndex;

                ((VstComboBoxV03)m_oControl).SetChecks(m_nChecks);
                ((VstComboBoxV03)m_oControl).SetEnableds(m_nEnableds);
            }
        }

        /// <summary>
        /// For plain list cells the display label is updated to the entry at the new index, which
        /// GetString on the list control provides.
        /// </summary>
        public void SetSelectedIndex(int nIndex)
        {
            m_nSelectedIndex = nIndex;


            if (m_bCreated == false)
                return;


            // Check-list cells only cache the index here; their display comes from SetChecks and
            // SetEnableds.
            if (m_nType == (int)VstGridCellType.CELL_LIST)
            {
                ((VstComboBoxV03)m_oControl).SelectedIndex = nIndex;

                if (m_oDisplayControl != null)
                    ((VstLabelV01)m_oDisplayControl).Text = ((VstComboBoxV03)m_oControl).GetString(nIndex); 
            }
        }

        public int GetSelectedIndex()
        {
            RefreshValues();

            return m_nSelectedIndex;
        }

        /// <summary>
        /// In check-list cells the display label shows the list control's string at index 0 after
        /// the mask changes.
        /// </summary>
        public void SetChecks(ulong nChecks)
        {
            m_nChecks = nChecks; 


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_LIST_CHECK)
            {
                ((VstComboBoxV03)m_oControl).SetChecks(nChecks);

                if (m_oDisplayControl != null)
                ((VstLabelV01)m_oDisplayControl).Text = ((VstComboBoxV03)m_oControl).GetString(0); 
            }
        }

        /// <summary>
        /// Refreshed from the control only in check-list cells; other types return the cached mask.
        /// </summary>
        public ulong GetChecks()
        {
            RefreshValues();

            return m_nChecks;
        }

        public void SetEnableds(ulong nEnableds)
        {
            m_nEnableds = nEnableds;


            if (m_bCreated == false)
                return;


            if (m_nType == (int)VstGridCellType.CELL_LIST_CHECK)
            {
                ((VstComboBoxV03)m_oControl).SetEnableds(nEnableds);

                if (m_oDisplayControl != null)
                ((VstLabelV01)m_oDisplayControl).Text = ((VstComboBoxV03)m_oControl).GetString(0); 
            }
        }

        /// <summary>
        /// Returns the cache without asking the control, since RefreshValues never reads this mask
        /// back.
        /// </summary>
        public ulong GetEnableds()
        {
            return m_nEnableds;
        }


        /// <summary>
        /// Copies the live child state into the cached field for the current type; image and label
        /// cells have nothing to read back.
        /// </summary>
        void RefreshValues()
        {
            if ((m_bCreated == false) || (m_oControl == null))
                return;

            if      ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))  m_sText             = ((VstTextBoxV01)m_oControl).Text;
            else if (m_nType == (int)VstGridCellType.CELL_LIST)             m_nSelectedIndex    = ((VstComboBoxV03)m_oControl).SelectedIndex;
            else if (m_nType == (int)VstGridCellType.CELL_CHECK)            m_nCheckState       = ((VstCheckBoxV01)m_oControl).CheckState;
            else if (m_nType == (int)VstGridCellType.CELL_LIST_CHECK)       m_nChecks           = ((VstComboBoxV03)m_oControl).GetChecks();
        }




        /// <summary>
        /// Saves the child's state before disposal so a later CreateCell can replay it into the new
        /// control, then removes and disposes both children.
        /// </summary>
        void DeleteCell()
        {
            if (m_bCreated == false)
                return;

            RefreshValues();

            if (m_oControl != null)
            {
                this.Controls.Remove(m_oControl);
                m_oControl.Dispose();
            }

            if (m_oDisplayControl != null)
            {
                this.Controls.Remove(m_oDisplayControl);
                m_oDisplayControl.Dispose();
            }

            m_oControl          = null;
            m_oDisplayControl   = null;


            // Clearing the flag makes every setter cache-only until the next CreateCell.
            m_bCreated          = false;

            m_nType             = (int)VstGridCellType.CELL_LABEL;
        }

        /// <summary>
        /// Builds the child for the type, wires its events, lays it out, replays all cached values
        /// into it and only then shows it; a double-click-editable cell shows only its display
        /// label.
        /// </summary>
        void CreateCell(int nCellType, bool bDoubleClickEditable)
        {
            DeleteCell();

            m_nType                 = nCellType;
            m_bDoubleClickEditable  = bDoubleClickEditable;

            // Must be set before the replay calls below, since each setter returns early while it
            // is false.
            m_bCreated              = true;

            if (nCellType == (int)VstGridCellType.CELL_LABEL)
            {
                m_oControl              = new VstLabelV01();

                m_oControl.ForeColor    = this.ForeColor;
                m_oControl.BackColor    = m_oCellBackColor;
                m_oControl.Font         = m_oFont;
            }
            else if ((nCellType == (int)VstGridCellType.CELL_TEXT) || (nCellType == (int)VstGridCellType.CELL_TEXT_REJECT))
            {
                m_oControl = new VstTextBoxV01();

                // The display label shows the committed text; Enter and Esc from the text box
                // commit or cancel the edit.
                if (bDoubleClickEditable == true)
                {
                    m_oDisplayControl                   = new VstLabelV01();
                    m_oDisplayControl.ForeColor         = this.ForeColor;
                    m_oDisplayControl.BackColor         = m_oCellBackColor;
                    m_oDisplayControl.Font              = m_oFont;

                    ((VstTextBoxV01)m_oControl).EnterKey += new EventHandler(controlEnterKey);
                    ((VstTextBoxV01)m_oControl).EscKey += new EventHandler(controlEscKey);
                }

                ((VstTextBoxV01)m_oControl).PreventDing = true;
            }
            else if ((nCellType == (int)VstGridCellType.CELL_LIST) || (nCellType == (int)VstGridCellType.CELL_LIST_CHECK))
            {
                m_oControl = new VstComboBoxV03();

                ((VstComboBoxV03)m_oControl).SelectedIndexChanged += new SimpleEventHandler(combo_SelectedIndexChanged);
                

                ((VstComboBoxV03)m_oControl).CheckBoxMode = nCellType == (int)VstGridCellType.CELL_LIST_CHECK ? true : false;

                // Same display and key wiring as text cells; Enter commits the selection and
                // checks, Esc restores the cached ones.
                if (bDoubleClickEditable == true)
                {
                    m_oDisplayControl                   = new VstLabelV01();
                    m_oDisplayControl.ForeColor         = this.ForeColor;
                    m_oDisplayControl.BackColor         = m_oCellBackColor;
                    m_oDisplayControl.Font              = m_oFont;

                    ((VstComboBoxV03)m_oControl).EnterKey += new EventHandler(controlEnterKey);
                    ((VstComboBoxV03)m_oControl).EscKey += new EventHandler(controlEscKey);
                }
            }
            else if (nCellType == (int)VstGridCellType.CELL_CHECK)
            {
                m_oControl = new VstCheckBoxV01();

                ((VstCheckBoxV01)m_oControl).CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(checkChanged);
                ((VstCheckBoxV01)m_oControl).SubControlClick += new EventHandler(controlClick);
            }
            else if (nCellType == (int)VstGridCellType.CELL_IMAGE)
            {
                m_oControl = new PictureBox();

                ((PictureBox)m_oControl).BackgroundImageLayout = ImageLayout.Center;
                ((PictureBox)m_oControl).BackgroundImage = m_oImage;

                ((PictureBox)m_oControl).BackColor = Color.Turquoise;
            }


            // Defensive exit for a type value that matches none of the branches above.
            if (m_oControl == null)
                return;


            // Click and mouse events from the child are forwarded, so the grid sees the cell as
            // one control.
            m_oControl.Click += new EventHandler(controlClick);
            m_oControl.MouseEnter += new EventHandler(controlMouseEnter);
            m_oControl.MouseLeave += new EventHandler(controlMouseLeave);

            // Kept hidden until the replay below has filled it, so no half-built state is shown.
            m_oControl.Visible = false;
            this.Controls.Add(m_oControl);

            if (m_oDisplayControl != null)
            {
                this.Controls.Add(m_oDisplayControl);

                m_oControl.Visible = false;

                m_oDisplayControl.Click += new EventHandler(controlClick);
                m_oDisplayControl.DoubleClick += new EventHandler(controlDoubleClick);
                m_oDisplayControl.MouseEnter += new EventHandler(controlMouseEnter);
                m_oDisplayControl.MouseLeave += new EventHandler(controlMouseLeave);

                // Leaving the editor, for example by clicking elsewhere, commits the edit the same
                // way Enter does.
                m_oControl.Leave += new EventHandler(controlLeave);
            }


            ResizeInternal();


            // Replays cached values; each setter ignores types it does not apply to, so the full
            // set is safe to call for any cell type.
            SetText(             m_sText);
            SetCheckState(       m_nCheckState);
            SetChecks(           m_nChecks);
            SetEnableds(         m_nEnableds);

            SetAlignment(        m_nAlignment);
            SetLabelMode(        m_bLabelMode);
            SetNoneString(       m_sNoneString);
            SetReadOnly(         m_bReadOnly);


            // Runs after the replay so the list entries, selection and masks are rebuilt in order.
            FillList();


            // Editable cells keep the editor hidden until EnterEditable runs, showing only the
            // display label.
            if (m_oDisplayControl == null)
                m_oControl.Visible = true;
        }



        private void VstGridCellV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// The display label is always laid out as a label, whatever the cell type.
        /// </summary>
        void ResizeInternal()
        {
            ResizeControlByType(m_oControl, m_nType);
            ResizeControlByType(m_oDisplayControl, (int)VstGridCellType.CELL_LABEL);
        }

        /// <summary>
        /// Fills the cell's client area with small adjustments by type; e.g. a 100x20 cell with
        /// left alignment puts a label at (4,0) size 92x20, a check box at (4,1) size 92x18, and a
        /// list at (0,0) size 101x20.
        /// </summary>
        void ResizeControlByType(Control ctrl, int nType)
        {
            if (ctrl == null)
                return;


            int     nX = 0;
            int     nY = 0;
            int     nW = this.Width;
            int     nH = this.Height;


            if (nType == (int)VstGridCellType.CELL_LABEL)
            {
                if (m_nAlignment == 0)      { nX += 4;  nW -= 8; }
            }
            else if ((nType == (int)VstGridCellType.CELL_LIST) || (nType == (int)VstGridCellType.CELL_LIST_CHECK))
            {
                nW += 1;
            }
            else if (nType == (int)VstGridCellType.CELL_CHECK)
            {
                if (m_nAlignment == 0)      { nX += 4;  nW -= 8; }

                nY += 1;    nH -= 2;
            }


            ctrl.Location   = new Point(nX, nY);
            ctrl.Size       = new Size(nW, nH);
        }


        /// <summary>
        /// Background colour comes from the cell's state, not BackColor, so the BackColor set in
        /// InitializeComponent never shows here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (m_bHighlighted == true)     using (SolidBrush oBrush = new SolidBrush(m_oHighlightBackColor)) e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
            else if (m_bHotTracked == true) using (SolidBrush oBrush = new SolidBrush(m_oHotTrackBackColor)) e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
            else                            using (SolidBrush oBrush = new SolidBrush(m_oCellBackColor)) e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
        }


        /// <summary>
        /// Only the cell type is filled in; the four zeros carry no position, so a listener
        /// identifies the cell by the sender.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            GridEventArgs thisArgs = new GridEventArgs(0, 0, 0, 0, m_nType);

            OnCellChanged(thisArgs);
        }

        private void checkChanged(object sender, EventArgs e)
        {
            GridEventArgs thisArgs = new GridEventArgs(0, 0, 0, 0, m_nType);

            OnCellChanged(thisArgs);
        }

        private void controlClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void controlMouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void controlMouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// Double-click on the display label opens the editor.
        /// </summary>
        private void controlDoubleClick(object sender, EventArgs e)
        {
            EnterEditableInternal();
        }

        public void EnterEditable()
        {
            EnterEditableInternal();
        }


        /// <summary>
        /// Works only in editable text and list cells; other cells have no display label, so it
        /// does nothing.
        /// </summary>
        void EnterEditableInternal()
        {
            if ((m_oControl != null) && (m_oDisplayControl != null))
            {
                if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                {
                    // Loads the committed text into the editor, discarding any text left there by
                    // an earlier cancelled edit.
                    m_oControl.Text         = m_sText;

                    m_oControl.Visible      = true;
                    m_oControl.BringToFront();
                    m_oControl.Focus();
                }
                else if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
                {
                    int     nCount = ((VstComboBoxV03)m_oControl).GetCount();

                    // The cached index is applied only if it is below the entry count; e.g. index
                    // 5 with three entries leaves the control's current selection, while -1 is
                    // always applied.
                    if (m_nSelectedIndex < nCount)
                    {
                        ((VstComboBoxV03)m_oControl).SelectedIndex = m_nSelectedIndex;
                    }
                    ((VstComboBoxV03)m_oControl).SetChecks(m_nChecks);
                    ((VstComboBoxV03)m_oControl).SetEnableds(m_nEnableds);

                    m_oControl.Visible      = true;
                    m_oControl.BringToFront();
                    m_oControl.Focus();
                }
            }
        }


        /// <summary>
        /// Commits on focus loss: text passes through ValidateText, so a rejected value becomes
        /// empty, and lists store index and checks, then the editor is hidden.
        /// </summary>
        void controlLeave(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                {
                    m_sText = ValidateText(m_oControl.Text);
                    m_oDisplayControl.Text  = m_sText;

                    m_oControl.Visible  = false;
                }
                else if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
                {
                    m_nSelectedIndex    = ((VstComboBoxV03)m_oControl).SelectedIndex;
                    m_nChecks           = ((VstComboBoxV03)m_oControl).GetChecks();

                    m_oDisplayControl.Text = ((VstComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible  = false;
                }
            }
        }

        /// <summary>
        /// Same commit as controlLeave, then focus returns to the display label.
        /// </summary>
        void controlEnterKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                {
                    m_sText = ValidateText(m_oControl.Text);
                    m_oDisplayControl.Text = m_sText;

                    m_oControl.Visible = false;

                    m_oDisplayControl.Focus();
                }
                else if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
                {
                    m_nSelectedIndex = ((VstComboBoxV03)m_oControl).SelectedIndex;
                    m_nChecks = ((VstComboBoxV03)m_oControl).GetChecks();

                    m_oDisplayControl.Text = ((VstComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible = false;

                    m_oDisplayControl.Focus();
                }
            }
        }

        /// <summary>
        /// Cancels an edit by restoring the editor from the cached values, so the changes never
        /// reach the fields.
        /// </summary>
        void controlEscKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT))
                {
                    // The cached text is shown unchanged on the label, while the editor gets it
                    // after ValidateText.
                    m_oControl.Text = ValidateText(m_sText);
                    m_oDisplayControl.Text = m_sText;
                    m_oControl.Visible = false;

                    m_oDisplayControl.Focus();
                }
                else if ((m_nType == (int)VstGridCellType.CELL_LIST) || (m_nType == (int)VstGridCellType.CELL_LIST_CHECK))
                {
                    ((VstComboBoxV03)m_oControl).SelectedIndex  = m_nSelectedIndex;
                    ((VstComboBoxV03)m_oControl).SetChecks(m_nChecks);
                    ((VstComboBoxV03)m_oControl).SetEnableds(m_nEnableds);

                    m_oDisplayControl.Text = ((VstComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible = false;

                    m_oDisplayControl.Focus();
                }
            }
        }


        /// <summary>
        /// Before Load the colour is only stored; Load assigns it again once children may exist.
        /// </summary>
        public Color CellBackColor
        {
            get { return m_oCellBackColor; }

            set
            {
                m_oCellBackColor = value;

                if (m_bLoaded == true)
                {
                    Invalidate();

                    if (m_bCreated == true)
                    {
                        m_oControl.BackColor = m_oCellBackColor;

                        if (m_oDisplayControl != null)
                            m_oDisplayControl.BackColor = m_oCellBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the base Font on each child, plus the type's own font property where it has one,
        /// since the text box and check box use those for their inner text.
        /// </summary>
        public Font CellFont
        {
            get { return m_oFont; }

            set
            {
                m_oFont = value;

                if (m_bCreated == true)
                {
                    m_oControl.Font = m_oFont;

                    if (m_oDisplayControl != null)
                        m_oDisplayControl.Font = m_oFont;

                    if ((m_nType == (int)VstGridCellType.CELL_TEXT) || (m_nType == (int)VstGridCellType.CELL_TEXT_REJECT)) ((VstTextBoxV01)m_oControl).TextBoxFont   = m_oFont;
                    if (m_nType == (int)VstGridCellType.CELL_LIST)                                                          ((VstComboBoxV03)m_oControl).Font        = m_oFont;
                    if (m_nType == (int)VstGridCellType.CELL_CHECK)                                                         ((VstCheckBoxV01)m_oControl).CheckBoxFont   = m_oFont;
                    if (m_nType == (int)VstGridCellType.CELL_LIST_CHECK)                                                    ((VstComboBoxV03)m_oControl).Font        = m_oFont;
                }
            }
        }


        private void VstGridCellV01_VisibleChanged(object sender, EventArgs e)
        {
        }

        public int OriginalWidth
        {
            get { return m_nOriginalWidth; }
            set { m_nOriginalWidth = value; }
        }


        /// <summary>
        /// Only label cells follow the foreground colour; display labels keep the colour they got
        /// when created.
        /// </summary>
        private void VstGridCellV01_ForeColorChanged(object sender, EventArgs e)
        {
            if (m_nType == (int)VstGridCellType.CELL_LABEL)
            {
                if (m_oControl != null)
                    m_oControl.ForeColor = this.ForeColor;
            }
        }


        /// <summary>
        /// Only in CELL_TEXT_REJECT: accepts exactly two comma-separated parts that both parse as
        /// doubles under the current culture and returns the text unchanged, else an empty string;
        /// e.g. "1.5, 2" passes, while "1,2,3" and "a,2" give "".
        /// </summary>
        String ValidateText(String sText)
        {
            if (m_nType != (int)VstGridCellType.CELL_TEXT_REJECT)
                return sText;


            // Splitting on every comma means a number that itself contains a comma yields more
            // than two parts and is rejected.
            String[] parts = sText.Split(',');
            if (parts.Length != 2)
                return "";

            double  d;

            if (!Double.TryParse(parts[0].Trim(), out d))
                return "";

            if (!Double.TryParse(parts[1].Trim(), out d))
                return "";


            // The original text is returned, not a reformatted one, so spacing around the comma is
            // kept.
            return sText;
        }

    }
}
