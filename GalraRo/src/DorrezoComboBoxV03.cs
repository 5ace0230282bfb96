/*
 * A custom-drawn drop-down control that keeps its own item list and selected index, and paints
 * either the selected item's text and image or, in checkbox mode, a joined list of checked items,
 * above an underline with a drop arrow. OpenDropDown copies the items and settings into a new
 * DorrezoComboBoxDropV03, shows it modally and reads the chosen index back afterwards. While that
 * form is open, m_bOpened is true, and keyboard input and focus loss are forwarded to the form
 * instead of changing the selection directly. Items are ComboItemV03 objects, and the bitmask
 * methods map the first 64 items to bits of a ulong.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	public partial class DorrezoComboBoxV03 : UserControl
	{
		/// <summary>
		/// Raised when the drop-down closes on a different index, on keyboard or wheel stepping,
		/// and for drop-form selection changes when CheckBoxModeRaiseEvent is set.
		/// </summary>
		public event GarneNix.SimpleEventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(GarneNix.SimpleEventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		/// <summary>
		/// Raised only when Return is pressed while the drop-down is closed; when it is open, the
		/// key goes to the drop form instead.
		/// </summary>
		public event EventHandler EnterKey;
		protected virtual void OnEnterKey(EventArgs e)
		{
			if (EnterKey != null)
			{
				EnterKey(this, e);
			}
		}

		public event EventHandler EscKey;
		protected virtual void OnEscKey(EventArgs e)
		{
			if (EscKey != null)
			{
				EscKey(this, e);
			}
		}

		/// <summary>
		/// Item storage shared by painting, the bitmask methods and every drop form built in
		/// OpenDropDown; indexes into it are the public item indexes.
		/// </summary>
		private List<ComboItemV03> m_oList = new List<ComboItemV03>();
		/// <summary>
		/// Replaced on every open, and kept after closing so the key, focus and Escape handlers can
		/// still reach it.
		/// </summary>
		private DorrezoComboBoxDropV03 m_oDropForm = null;
		/// <summary>
		/// Set by the Load event; until then, setters change state without calling Invalidate.
		/// </summary>
		private bool m_bLoaded = false;
		private bool m_bFocused = false;
		private Pen m_oPenBorder = new Pen(GalraRoDefines.SkinColor.Underline);
		private Pen m_oPenBorderFocused = new Pen(GalraRoDefines.SkinColor.Highlight());
		private Pen m_oPenBorderDisabled = new Pen(GalraRoDefines.SkinColor.UnderlineDisabled);
		private int m_nSelectedIndex = -1;
		/// <summary>
		/// Drop-button look read by PaintDropButton: 0 is normal, 1 is hover or focused, 2 is
		/// pressed.
		/// </summary>
		private int m_nImageIdx = 0;
		private bool m_bAutoAdjustDropWidth = true;
		/// <summary>
		/// Overwritten in the constructor with the drop image's width; OnPaint reserves this many
		/// pixels at the right edge for the button.
		/// </summary>
		private int m_nDropWidth = 21;
		private int m_nDropHeight = 24;
		private bool m_bMouseDown = false;
		/// <summary>
		/// True only while the modal ShowDialog in OpenDropDown is running.
		/// </summary>
		private bool m_bOpened = false;
		private ImageList m_oImageList = null;
		private Font m_oTextFont = new Font("Segoe UI", 9.75f, FontStyle.Regular);
		private bool m_bLabelMode = false;
		private bool m_bHighlighted = false;
		private Color m_oHighlightBackColor = GalraRoDefines.SkinColor.Highlight();
		private Color m_oBackColor = GalraRoDefines.SkinColor.Bkg;
		/// <summary>
		/// Captions used in checkbox mode when no item, or every item, is checked; AllString also
		/// labels the extra "All" entry in the drop form.
		/// </summary>
		private string m_sNoneString = "None";
		private string m_sAllString = "All";
		private bool m_bCheckBoxMode = false;
		private bool m_bCheckBoxShowAll = false;
		private Color m_oBoxColor = GalraRoDefines.SkinColor.Bkg;
		private bool m_bCheckBoxModeRaiseEvent = false;

		private const int WM_KILLFOCUS = 0x0008; //Sent to a window immediately before it loses the keyboard focus.
		/// <summary>
		/// Win32 message ids that ProcessKeyPreview uses to tell key-down messages from character
		/// messages.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_CHAR = 0x0102;
		private const int WM_SYSKEYDOWN = 0x0104;
		private const int WM_SYSCHAR = 0x0106;
		private const int WM_IME_CHAR = 0x0286;

		public DorrezoComboBoxV03()
		{
			InitializeComponent();
			// The drop button's size is taken from the resource image, so changing that image
			// changes the text area and the arrow position.
			m_nDropWidth = GalraRo.Properties.Resources.ComboBoxDropAV02.Width;
			m_nDropHeight = GalraRo.Properties.Resources.ComboBoxDropAV02.Height;
			// The wheel handler is attached here because the designer code wires every other mouse
			// event but not MouseWheel.
			this.MouseWheel += new MouseEventHandler(DorrezoComboBoxV03_MouseWheel);
		}

		private void DorrezoComboBoxV03_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			OpenDropDown();
		}
		/// <summary>
		/// Builds a new drop form below the control, fills it with copies of the settings and
		/// references to the items, blocks until it closes, then adopts its index and raises
		/// SelectedIndexChanged if the index changed.
		/// </summary>
		private void OpenDropDown()
		{
			// Do nothing when locked.
			if (m_bLabelMode)
			{
				return;
			}
			// Position.
			Point oFormPos = this.PointToScreen(new Point(0, 0));
			// The form's top edge goes one pixel above the control's bottom, so it overlaps the
			// underline row.
			oFormPos.Y += this.Height - 1;
			// Create drop-down.
			if (m_oDropForm != null)
			{
				m_oDropForm.Close();
				m_oDropForm.Dispose();
				m_oDropForm = null;
			}
			m_oDropForm = new DorrezoComboBoxDropV03(oFormPos, this.Width + 1, this.Height);
			m_oDropForm.SelectionChanged += new GarneNix.SimpleEventHandler(m_oDropForm_SelectionChanged);
			m_oDropForm.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
			// Add possibility for "All".
			ComboItemV03 oComboItemAll = new ComboItemV03(m_sAllString, -1, false, true);
			if (m_bCheckBoxShowAll && m_bCheckBoxMode)
			{
				// Don't put it also on the normal combo, use a separate item.
				m_oDropForm.AddItem(oComboItemAll);
			}
			// Add items.
			for (int i = 0; i < m_oList.Count; i++)
			{
				m_oDropForm.AddItem(m_oList[i]);
			}
			m_oDropForm.TextFont = m_oTextFont;
			m_oDropForm.SetSelectedIndex(m_nSelectedIndex);
			m_oDropForm.CheckBoxMode = m_bCheckBoxMode;
			m_oDropForm.CheckBoxShowAll = m_bCheckBoxShowAll;
			m_oDropForm.ImageList = m_oImageList;
			// Show drop-down.
			m_bOpened = true;
			// ShowDialog blocks here, so m_bOpened stays true for the whole time the drop form is
			// visible, and the handlers below read that flag.
			m_oDropForm.ShowDialog(this);
			m_bOpened = false;
			// Read result.
			int oRetIndex = m_oDropForm.GetSelectedIndex();
			bool oRetValChanged = false;
			// A returned -1 means no choice was made, so the previous selection is kept and no
			// event is raised.
			if (oRetIndex != -1)
			{
				oRetValChanged = (oRetIndex != m_nSelectedIndex);
				m_nSelectedIndex = oRetIndex;
			}
			this.Focus(); // To avoid tab can leave the control
			this.Invalidate();
			// The event is raised after the repaint has been requested, so handlers already see
			// the new SelectedIndex.
			if (oRetValChanged)
			{
				GarneNix.SimpleEventArgs eInfo = new GarneNix.SimpleEventArgs(m_nSelectedIndex, 0);
				this.OnSelectedIndexChanged(eInfo);
			}
		}

        /// <summary>
        /// Empties the items and resets the selection to none; in checkbox mode the caption then
        /// becomes NoneString.
        /// </summary>
        public void Clear()
        {
            if (m_oList != null)
            {
                m_oList.Clear();
            }
            m_nSelectedIndex = -1;
            if (m_bLoaded)
            {
                this.Invalidate();
            }
        }

        public void AddString(string sText)
        {
            AddString(sText, -1);
        }

        /// <summary>
        /// Out-of-range indexes are ignored, and no repaint is requested, so a changed caption
        /// appears on the next paint.
        /// </summary>
        public void ModifyString(int nIndex, string sText)
        {
            if (nIndex < 0 || nIndex >= m_oList.Count)
            {
                return;
            }
            m_oList[nIndex].Text = sText;
        }

        /// <summary>
        /// The first item added to an empty selection becomes selected; for example, adding "A" to
        /// an empty control sets SelectedIndex to 0, and later additions leave it unchanged.
        /// </summary>
        public void AddString(string sText, string sKeyString)
        {
            m_oList.Add(new ComboItemV03(sText, -1, false, true, sKeyString));
            if (m_nSelectedIndex < 0)
            {
                m_nSelectedIndex = 0;
                if (m_bLoaded)
                {
                    this.Invalidate();
                }
            }
        }

		/// <summary>
		/// Same as the key-string overload, but stores an image index and an empty key string.
		/// </summary>
		public void AddString(string sText, int nImageIndex)
		{
			m_oList.Add(new ComboItemV03(sText, nImageIndex));
			if (m_nSelectedIndex < 0)
			{
				m_nSelectedIndex = 0;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Read only when the drop form is built, so a change takes effect on the next open.
		/// </summary>
		[Description("Automatically adjust the width of the drop-down list.")]
		[DefaultValue(true)]
		public bool AutoAdjustDropWidth
		{
			get { return m_bAutoAdjustDropWidth; }
			set { m_bAutoAdjustDropWidth = value; }
		}

		/// <summary>
		/// Focus gives the drop button its hover look, and sets m_bFocused for the highlighted
		/// underline drawn in OnPaint.
		/// </summary>
		private void DorrezoComboBoxV03_Enter(object sender, EventArgs e)
		{
			m_bFocused = true;
			m_nImageIdx = 1;
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		private void DorrezoComboBoxV03_Leave(object sender, EventArgs e)
		{
			m_bFocused = false;
			m_nImageIdx = 0;
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Fills a 21x23 background behind the arrow for hover or pressed, then copies a 15x12 part
		/// of the arrow image into place; for a height of 23, midTop is 23/2-6=5, so the background
		/// starts at y=-1.
		/// </summary>
		private void PaintDropButton(PaintEventArgs pe)
		{
			#region initialize
			int width = this.Width - m_nDropWidth;
			int height = this.Height;
			Image img;
			if (!this.Enabled)
			{
				img = GalraRo.Properties.Resources.ComboBoxDropArrowDisabled.ToBitmap();
			}
			else
			{
				img = GalraRo.Properties.Resources.ComboBoxDropArrow.ToBitmap();
			}
			int midTop = height / 2 - 6;
			Rectangle r = new Rectangle(width + 1, midTop - 6, 21, 23);
			#endregion
			if (m_nImageIdx == 2)
			{
				// Button down.
				using (SolidBrush oBrush = new SolidBrush(GalraRoDefines.SkinColor.BtnDown))
				{
					pe.Graphics.FillRectangle(oBrush, r);
				}
			}
			else if (m_nImageIdx != 0)
			{
				// Button hover, focused.
				using (SolidBrush oBrush = new SolidBrush(GalraRoDefines.SkinColor.BtnHover))
				{
					pe.Graphics.FillRectangle(oBrush, r);
				}
			}
			Rectangle r1 = new Rectangle(3,6,15,12);
			r = new Rectangle(width + 3, midTop, 15, 12);
			if (m_nImageIdx == 2)
			{
				// While pressed, the arrow moves down one pixel to give a pushed look.
				r.Y += 1;
			}
			// When disabled, only the background fill is painted and the arrow is left out.
			if (this.Enabled)
			{
				pe.Graphics.DrawImage(img, r, r1, GraphicsUnit.Pixel);
			}
			img.Dispose();
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			KeyEventArgs ke = null;
			// Character messages carry a character code rather than a key code in WParam, so only
			// the other messages are turned into KeyEventArgs.
			if (
				(m.Msg != WM_CHAR) &&
				(m.Msg != WM_SYSCHAR) &&
				(m.Msg != WM_IME_CHAR)
			)
			{
				ke = new KeyEventArgs(((Keys)(int)m.WParam) | (Control.ModifierKeys));
				if ((m.Msg == WM_KEYDOWN) || (m.Msg == WM_SYSKEYDOWN))
				{
					TrappedKeyDown(ke);
				}
			}
			// The message is always passed on, so the normal KeyDown handling still runs after
			// TrappedKeyDown.
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Escape hides an existing drop form but keeps the reference in m_oDropForm.
		/// </summary>
		private void TrappedKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (m_oDropForm != null)
				{
					m_oDropForm.Hide();
				}
			}
		}

		/// <summary>
		/// Label mode fills only the clip rectangle. Otherwise the whole client area is filled,
		/// with the highlight color first, then the box color when enabled, then BackColor when
		/// disabled.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle rect;
			if (m_bLabelMode)
			{
				if (m_bHighlighted)
				{
					e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), e.ClipRectangle);
				}
				else
				{
					e.Graphics.FillRectangle(new SolidBrush(m_oBackColor), e.ClipRectangle);
				}
			}
			else
			{
				rect = this.ClientRectangle;
				if (m_bHighlighted)
				{
					e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), rect);
				}
				else
				{
					if (this.Enabled)
					{
						e.Graphics.FillRectangle(new SolidBrush(m_oBoxColor), rect);
					}
					else
					{
						e.Graphics.FillRectangle(new SolidBrush(m_oBackColor), rect);
					}
				}
			}
		}

        /// <summary>
        /// A disabled control draws no caption at all; only the underline and the drop button area
        /// are painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Enabled)
            {
                #region initialize
                TextFormatFlags textFormat = TextFormatFlags.VerticalCenter;
                Rectangle rect = this.ClientRectangle;
                // Text is inset one pixel at the top and bottom and kept clear of the drop button
                // on the right.
                rect.Y += 1;
                rect.Width -= (1 + m_nDropWidth);
                rect.Height -= 2;
                string sCaption;
				// Fonts under 9 points get one extra pixel of left margin.
				if (this.m_oTextFont.Size < 9f)
				{
					rect.X += 1;
					rect.Width -= 1;
				}
                #endregion
                #region calculate caption
                sCaption = "";
                // Checked item texts are joined with "; ", for example A checked, B unchecked and
                // C checked gives "A; C". NoneString is shown when nothing is checked, including
                // an empty list, and AllString when every item is checked.
                if (m_bCheckBoxMode)
                {
                    bool bAll = true;
                    if (m_oList != null)
                    {
                        for (int i = 0, n = m_oList.Count; i < n; i++)
                        {
                            if (m_oList[i].Checked)
                            {
                                if (sCaption != "")
                                {
                                    sCaption += "; ";
                                }
                                sCaption += m_oList[i].ToString();
                            }
                            else
                            {
                                bAll = false;
                            }
                        }
                    }
                    if (sCaption == "")
                    {
                        sCaption = m_sNoneString;
                    }
                    else if (bAll)
                    {
                        sCaption = m_sAllString;
                    }
                }
                else if (m_nSelectedIndex >= 0 && m_oList != null && m_nSelectedIndex < m_oList.Count)
                {
                    #region draw image
                    // The item's image is drawn only when its index lies inside the image list;
                    // the text rectangle is then moved right and narrowed so the caption follows
                    // the image.
                    if (m_oImageList != null)
                    {
                        int oIndex = m_oList[m_nSelectedIndex].ImageIndex;
                        if (oIndex >= 0 && oIndex < m_oImageList.Images.Count)
                        {
                            Rectangle oImageRect = rect;
                            oImageRect.Width = m_oImageList.Images[oIndex].Width;
                            oImageRect.Height = m_oImageList.Images[oIndex].Height;
                            oImageRect.X += 4;
                            oImageRect.Y += (rect.Height - oImageRect.Height) / 2;
                            m_oImageList.Draw(e.Graphics, oImageRect.X, oImageRect.Y, oIndex);
                            rect.X += oImageRect.X + oImageRect.Width;
                            rect.Width -= (oImageRect.X + oImageRect.Width + 3);
                        }
                    }
                    #endregion
                    sCaption = m_oList[m_nSelectedIndex].ToString();
                }
                #endregion

                // Label mode has no drop button, so the caption gets that width back.
                if (m_bLabelMode)
                {
                    rect.Width += m_nDropWidth;
                }
                // The text color follows the selected item's Enabled flag, so with no selection
                // the caption, such as NoneString in checkbox mode, is drawn in the disabled
                // color.
                if (m_nSelectedIndex >= 0 &&
					m_nSelectedIndex < m_oList.Count &&
					m_oList[m_nSelectedIndex].Enabled)
                {
                    TextRenderer.DrawText(e.Graphics, sCaption, m_oTextFont, rect, GalraRoDefines.SkinColor.Text, textFormat);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, sCaption, m_oTextFont, rect, GalraRoDefines.SkinColor.TextDisabled, textFormat);
                }
            }

            // A one-pixel underline along the bottom row uses the focused, normal or disabled pen;
            // label mode draws neither the underline nor the button.
            if (!m_bLabelMode)
            {
                if (this.Enabled)
                {
                    if (m_bFocused)
                    {
                        e.Graphics.DrawLine(m_oPenBorderFocused, new Point(0, this.ClientRectangle.Height - 1), new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
                    }
                    else
                    {
                        e.Graphics.DrawLine(m_oPenBorder, new Point(0, this.ClientRectangle.Height - 1), new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
                    }
                }
                else
                {
                    e.Graphics.DrawLine(m_oPenBorderDisabled, new Point(0, this.ClientRectangle.Height - 1), new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
                }

                PaintDropButton(e);
            }
        }

		public int SelectedIndex
		{
			get { return m_nSelectedIndex; }
			// No range check and no SelectedIndexChanged here; OnPaint treats an out-of-range
			// value as no selection.
			set
			{
				m_nSelectedIndex = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Label mode also blocks opening the drop-down and all key handling in KeyDown.
		/// </summary>
		[Description("Display the textbox as a locked label")]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool LabelMode
		{
			get { return m_bLabelMode; }
			set
			{
				m_bLabelMode = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public Font TextFont
		{
			get { return m_oTextFont; }
			set
			{
				m_oTextFont = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public bool Highlighted
		{
			get { return m_bHighlighted; }
			set
			{
				m_bHighlighted = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// The color is kept in m_oBackColor; the designer's BackColor assignment in
		/// InitializeComponent runs through this setter, so it sets that field before Load.
		/// </summary>
		public override Color BackColor
		{
			get { return m_oBackColor; }
			set
			{
				m_oBackColor = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public string NoneString
		{
			get { return m_sNoneString; }
			set
			{
				m_sNoneString = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public string AllString
		{
			get { return m_sAllString; }
			set
			{
				m_sAllString = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public bool CheckBoxMode
		{
			get { return m_bCheckBoxMode; }
			set
			{
				m_bCheckBoxMode = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public bool CheckBoxShowAll
		{
			get { return m_bCheckBoxShowAll; }
			set
			{
				m_bCheckBoxShowAll = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// No repaint here, because the flag only controls whether drop-form selection changes
		/// raise SelectedIndexChanged.
		/// </summary>
		public bool CheckBoxModeRaiseEvent
		{
			get { return m_bCheckBoxModeRaiseEvent; }
			set
			{
				m_bCheckBoxModeRaiseEvent = value;
			}
		}

		public ImageList ImageList
		{
			get { return m_oImageList; }
			set
			{
				m_oImageList = value;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		public int GetCount()
		{
			if (m_oList == null)
			{
				return 0;
			}
			return m_oList.Count;
		}

		/// <summary>
		/// Returns an empty string for any index outside the list.
		/// </summary>
		public string GetString(int nIndex)
		{
			if (m_oList == null)
			{
				return "";
			}
			if (nIndex < 0 || nIndex >= m_oList.Count)
			{
				return "";
			}
			return m_oList[nIndex].Text;
		}

		public void SetEnabled(int nIndex, bool bEnabled)
		{
			if (m_oList != null)
			{
				if (nIndex >= 0 && nIndex < m_oList.Count)
				{
					m_oList[nIndex].Enabled = bEnabled;
				}
			}
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Bit n sets item n's Enabled flag. For example, mask 5 (binary 101) on four items enables
		/// items 0 and 2 and disables items 1 and 3.
		/// </summary>
		public void SetEnableds(ulong nEnabledBitMask)
		{
			SetEnabledsInternal(nEnabledBitMask);
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		private void SetEnabledsInternal(ulong nEnabledBitMask)
		{
			if (m_oList == null)
			{
				return;
			}
			int nrItems = m_oList.Count;
			// Only the first 64 items map to bits; items beyond that keep their current state.
			if (nrItems > 64)
			{
				nrItems = 64;
			}
			ulong nMask = 0x0000000000000001;
			for (int nItem = 0; nItem < nrItems; nItem++)
			{
				bool bEnabled = ((nEnabledBitMask & nMask) != 0);
				m_oList[nItem].Enabled = bEnabled;
				nMask = nMask << 1;
			}
		}

		public bool GetEnabled(int nIndex)
		{
			if (m_oList != null)
			{
				if (nIndex >= 0 && nIndex < m_oList.Count)
				{
					return m_oList[nIndex].Enabled;
				}
			}
			return false;
		}

		/// <summary>
		/// Any mouse button gives the pressed look; the drop-down itself opens on release.
		/// </summary>
		private void DorrezoComboBoxV03_MouseDown(object sender, MouseEventArgs e)
		{
			if (!m_bLoaded)
			{
				return;
			}
			m_bMouseDown = true;
			m_nImageIdx = 2;
			this.Invalidate();
		}

		private void DorrezoComboBoxV03_MouseUp(object sender, MouseEventArgs e)
		{
			if (!m_bLoaded)
			{
				return;
			}
			Rectangle rect = this.RectangleToScreen(this.ClientRectangle);
			// The drop-down opens only when the button is released inside the control after a
			// press on it; a release outside resets the button to its normal look.
			if (rect.Contains(MousePosition))
			{
				if (m_bMouseDown)
				{
					m_nImageIdx = 1;
					this.Invalidate();
					OpenDropDown();
				}
			}
			else
			{
				m_nImageIdx = 0;
			}
			// OpenDropDown is modal, so these lines run only after the drop form has closed.
			this.Invalidate();
			m_bMouseDown = false;
		}

		private void DorrezoComboBoxV03_MouseEnter(object sender, EventArgs e)
		{
			m_nImageIdx = 1;
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		private void DorrezoComboBoxV03_MouseLeave(object sender, EventArgs e)
		{
			m_nImageIdx = 0;
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Wheel down selects the next item and wheel up the previous one; the wheel is ignored
		/// while the drop-down is open.
		/// </summary>
		private void DorrezoComboBoxV03_MouseWheel(object sender, MouseEventArgs e)
		{
			if (m_bOpened)
			{
				return;
			}
			if (e.Delta < 0)
			{
				this.PerformKeyDown(1);
			}
            else if (e.Delta > 0)
			{
				this.PerformKeyUp(1);
			}
		}

		/// <summary>
		/// Arrow keys, Home and End count as input keys, so KeyDown receives them instead of focus
		/// navigation; Tab counts only while the drop-down is open.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			if (keyData == Keys.Tab)
			{
				if (m_bOpened)
				{
					return true;
				}
			}
			return base.IsInputKey(keyData);
		}
		private void DorrezoComboBoxV03_KeyDown(object sender, KeyEventArgs e)
		{
			if (m_bLabelMode)
			{
				return;
			}
			// Return and Escape go to the drop form while it is open, and otherwise raise EnterKey
			// or EscKey.
			if (e.KeyCode == Keys.Return)
			{
				if (m_bOpened)
				{
					m_oDropForm.SendKeyEnter();
				}
				else
				{
					EventArgs oInfo = new EventArgs();
					this.OnEnterKey(oInfo);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				if (m_bOpened)
				{
					m_oDropForm.SendKeyEsc();
				}
				else
				{
					EventArgs oInfo = new EventArgs();
					this.OnEscKey(oInfo);
				}
			}
			if (e.KeyCode == Keys.Space)
			{
				if (m_bOpened)
				{
					m_oDropForm.SendKeySpace();
				}
				else
				{
					OpenDropDown();
				}
			}
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
			{
				PerformKeyDown(1);
			}
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
			{
				PerformKeyUp(1);
			}
			else if (e.KeyCode == Keys.Home)
			{
				// Home and End step by the item count, which the clamping turns into the first or
				// last item; for example, with 5 items and index 2, End gives 2+5=7, clamped to 4.
				PerformKeyUp(m_oList.Count);
			}
			else if (e.KeyCode == Keys.End)
			{
				PerformKeyDown(m_oList.Count);
			}
			else if (e.KeyCode == Keys.PageDown)
			{
				PerformKeyDown(3);
			}
			else if (e.KeyCode == Keys.PageUp)
			{
				this.PerformKeyUp(3);
			}
		}

		/// <summary>
		/// Moves forward by nStep, clamped to the last item. For example, with count 5, index 3 and
		/// step 3, the target 6 becomes 4. The event is raised only when the index changes; on an
		/// empty list with index -1, the result stays -1.
		/// </summary>
		private void PerformKeyDown(int nStep)
		{
			if (m_bOpened)
			{
				m_oDropForm.SendKeyDown(nStep);
				return;
			}
			if (m_oList == null)
			{
				return;
			}
			int nCount = m_oList.Count;
			int nNext = m_nSelectedIndex + nStep;
			if (nNext >= nCount)
			{
				nNext = nCount - 1;
			}
			if (m_nSelectedIndex != nNext)
			{
				m_nSelectedIndex = nNext;
				this.Invalidate();
				GarneNix.SimpleEventArgs eInfo = new GarneNix.SimpleEventArgs(m_nSelectedIndex, 0);
				this.OnSelectedIndexChanged(eInfo);
			}
		}

		/// <summary>
		/// Moves back by nStep, clamped to 0; for example, index 1 with step 3 gives -2, which
		/// becomes 0.
		/// </summary>
		private void PerformKeyUp(int nStep)
		{
			if (m_bOpened)
			{
				m_oDropForm.SendKeyUp(nStep);
				return;
			}
			if (m_oList == null)
			{
				return;
			}
			int nNext = m_nSelectedIndex - nStep;
			if (nNext < 0)
			{
				nNext = (m_oList.Count > 0) ? 0 : -1;
			}
			if (m_nSelectedIndex != nNext)
			{
				m_nSelectedIndex = nNext;
				this.Invalidate();
				GarneNix.SimpleEventArgs eInfo = new GarneNix.SimpleEventArgs(m_nSelectedIndex, 0);
				this.OnSelectedIndexChanged(eInfo);
			}
		}

		protected override void WndProc(ref Message m)
		{
			// When focus is lost while the drop form is open, it is sent Escape before normal
			// handling, unless the focus goes to the drop form itself as it opens.
			if (m.Msg == WM_KILLFOCUS && m_bOpened && !m_oDropForm.ContainsFocus && Form.ActiveForm != m_oDropForm)
			{
				m_oDropForm.SendKeyEsc();
			}
			base.WndProc(ref m);
		}

		public void SetCheck(int nIndex, bool bChecked)
		{
			if (!m_bCheckBoxMode)
			{
				return;
			}
			if (m_oList != null)
			{
				if (nIndex >= 0 && nIndex < m_oList.Count)
				{
					m_oList[nIndex].Checked = bChecked;
				}
			}
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		public bool GetCheck(int nIndex)
		{
			if (!m_bCheckBoxMode)
			{
				return false;
			}
			if (m_oList != null)
			{
				if (nIndex >= 0 && nIndex < m_oList.Count)
				{
					return m_oList[nIndex].Checked;
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing unless checkbox mode is on; bit n sets item n's Checked flag, for the first
		/// 64 items.
		/// </summary>
		public void SetChecks(ulong nCheckBitMask)
		{
			if (!m_bCheckBoxMode)
			{
				return;
			}
			SetChecksInternal(nCheckBitMask);
			if (m_bLoaded)
			{
				this.Invalidate();
			}
		}

		private void SetChecksInternal(ulong nCheckBitMask)
		{
			if (m_oList == null)
			{
				return;
			}
			int nrItems = m_oList.Count;
			if (nrItems > 64)
			{
				nrItems = 64;
			}
			ulong nMask = 0x0000000000000001;
			for (int nItem = 0; nItem < nrItems; nItem++)
			{
				bool bChecked = ((nCheckBitMask & nMask) != 0);
				m_oList[nItem].Checked = bChecked;
				nMask = nMask << 1;
			}
		}

		public ulong GetChecks()
		{
			if (!m_bCheckBoxMode)
			{
				return 0;
			}
			return GetChecksInternal();
		}

		/// <summary>
		/// Builds the mask from the Checked flags, for example items 0 and 2 checked gives 5
		/// (binary 101).
		/// </summary>
		private ulong GetChecksInternal()
		{
			if (m_oList == null)
			{
				return 0;
			}
			int nrItems = m_oList.Count;
			if (nrItems > 64)
			{
				nrItems = 64;
			}
			ulong nChecks = 0;
			ulong nMask = 0x0000000000000001;
			for (int nItem = 0; nItem < nrItems; nItem++)
			{
                if (m_oList[nItem].Checked)
                {
                    nChecks |= nMask;
                }
				nMask = nMask << 1;
			}
			return nChecks;
		}

		public string GetKeyString(int nIndex)
		{
			if (m_oList != null)
			{
				if (nIndex >= 0 && nIndex < m_oList.Count)
				{
					return m_oList[nIndex].KeyString;
				}
			}
			return "";
		}

		/// <summary>
		/// Repaints after every change made inside the open drop form, so the caption stays
		/// current. When the flag is set, it raises SelectedIndexChanged with the toggled index
		/// and its Checked state, as the drop form reports them.
		/// </summary>
		private void m_oDropForm_SelectionChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLoaded)
			{
				this.Invalidate();
				if (m_bCheckBoxModeRaiseEvent)
				{
					GarneNix.SimpleEventArgs eInfo = new GarneNix.SimpleEventArgs(e.nParam1, e.nParam2);
					this.OnSelectedIndexChanged(eInfo);
				}
			}
		}
	}

	/// <summary>
	/// Holds one entry's text, key string, image index and flags. The shorter constructors chain to
	/// the five-argument one, with defaults of image -1, unchecked, enabled and an empty key
	/// string; ToString returns the text used as the caption.
	/// </summary>
	public class ComboItemV03
	{
		private string _text;
		private string _keyString;
		private bool _checked;
		private bool _halfChecked;
		private int _imageIndex;

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public string KeyString
		{
			get { return _keyString; }
			set { _keyString = value; }
		}

		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; }
		}

		public bool HalfChecked
		{
			get { return _halfChecked; }
			set { _halfChecked = value; }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public ComboItemV03()
			: this("")
		{
		}
		public ComboItemV03(string text)
			: this(text, -1, false)
		{
		}

		public ComboItemV03(string text, int imageIndex)
			: this(text, imageIndex, false)
		{
		}

		public ComboItemV03(string text, int imageIndex, bool bChecked)
			: this(text, imageIndex, bChecked, true)
		{
		}

        public ComboItemV03(string text, int imageIndex, bool bChecked, bool bEnabled)
            : this(text, imageIndex, bChecked, bEnabled, "")
        {
        }

        /// <summary>
        /// The constructor always overwrites this initial value with its bEnabled argument.
        /// </summary>
        private bool _enabled = true;

        public ComboItemV03(string text, int imageIndex, bool bChecked, bool bEnabled, string sKeyString)
        {
            _text = text;
            _imageIndex = imageIndex;
            _checked = bChecked;
            _enabled = bEnabled;
            _keyString = sKeyString;
            _halfChecked = false;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
