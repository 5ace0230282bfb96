/*
 * Implements a self-drawn combo box that keeps its own item list and paints the chosen item, or a
 * summary of checked items, next to a drop button built from image slices. Clicks, the wheel and
 * arrow keys change the selection directly. A click opens a reusable list box inside a pop-up
 * container, and that list box is refilled from the item list each time it opens. Selections or
 * check changes made in the pop-up are copied back and reported through SelectedIndexChanged.
 * Setters repaint only after the Load event has run, and the bit-mask helpers cover just the first
 * 64 items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using GalraRo.Properties;
using GarneNix;

namespace GalraRo
{
	[Designer(typeof(DorrezoComboBoxV02.UserControlDesigner))]
	[DefaultEvent("SelectedIndexChanged")]
	public class DorrezoComboBoxV02 : UserControl
	{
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
		/// In single-select mode nParam1 carries the new index and the second value is 0; in
		/// check-box mode with CheckBoxModeRaiseEvent set, it carries the toggled index and that
		/// item's new check state.
		/// </summary>
		public event SimpleEventHandler SelectedIndexChanged;

		protected virtual void OnSelectedIndexChanged(SimpleEventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		/// <summary>
		/// Stays null until the first AddString call; every reader checks for null, and Clear
		/// empties it without setting it back to null.
		/// </summary>
		private List<DorrezoComboBoxItem> m_oList;
		private System.Drawing.Pen m_oPenBorder1 = new System.Drawing.Pen(
					 System.Drawing.Color.FromArgb(0xac, 0xa8, 0x99));
		private System.Drawing.Pen m_oPenBorder2 = new System.Drawing.Pen(
					 System.Drawing.Color.FromArgb(0xff, 0xff, 0xff));
		/// <summary>
		/// Both drop-button sizes are replaced in the constructor by the size of the ComboBoxDropA
		/// resource, so these initial values never reach the painting code.
		/// </summary>
		private int m_nDropWidth = 21;
		private int m_nDropHeight = 24;
		private System.Drawing.Color m_oBoxColor = System.Drawing.Color.FromArgb(60, 60, 60);
		private System.Drawing.Color m_oBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
		private System.Drawing.Color m_oHighlightBackColor = GalraRoDefines.SkinColor.Highlight();

		private System.Drawing.Font m_oTextFont = new System.Drawing.Font(
			"Tahoma", 9.75f, FontStyle.Regular);
		private bool m_bFocused = false;
		/// <summary>
		/// -1 means nothing is selected; the first AddString moves it to 0, and painting ignores
		/// any value outside the list range.
		/// </summary>
		private int m_nSelectedIndex = -1;
		private bool m_bDropped = false;
		private bool m_bMouseDown = false;
		private bool m_bHighlighted = false;
		/// <summary>
		/// Picks the drop-button image: 0 plain, 1 hover, 2 pressed, 3 disabled, mapped to
		/// ComboBoxDropA to ComboBoxDropD in PaintDropButton.
		/// </summary>
		private int m_nImageIdx = 0;
		private int m_nMaxDropHeight = 250;
		private bool m_bAutoAdjustDropWidth = true;
		private DorrezoListBoxV01 m_oListBox;
		private PoperContainer m_poperContainer;
		private ImageList m_oImageList;
		private bool m_bCanShowHScrollbar = false;
		private string m_sNoneString = "None";
		private string m_sAllString = "All";
		private bool m_bCheckBoxMode = false;
		private bool m_bCheckBoxShowAll = true;
		private bool m_bCheckBoxModeRaiseEvent = false;
		private bool m_bLabelMode = false;
		/// <summary>
		/// Set by the Load event; Clear, AddString and most setters skip repainting until it is
		/// true.
		/// </summary>
		private bool m_bLoaded = false;
		private System.ComponentModel.IContainer components = null;

		public DorrezoComboBoxV02()
		{
			InitializeComponent();
			m_nDropWidth = Resources.ComboBoxDropA.Width;
			m_nDropHeight = Resources.ComboBoxDropA.Height;

			// The wheel handler is attached here because InitializeComponent does not wire
			// MouseWheel.
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV02_MouseWheel);
		}
		private void DorrezoComboBoxV02_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
		}

		private void DorrezoComboBoxV02_Resize(object sender, EventArgs e)
		{
			if (m_bLoaded)
			{
				this.Refresh();
			}
		}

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

		// <summary> Add a string element to this combobox </summary>
		public void AddString(string sText)
		{
			// Passes image index -1, which the painter treats as no icon; the item's key string
			// ends up as "" through the item constructor chain.
			AddString(sText, -1);
		}

		// <summary> Add a string element to this combobox </summary>
		public void AddString(string sText, string sKeyString)
		{
			if (m_oList == null)
			{
				m_oList = new List<DorrezoComboBoxItem>();
			}
			// New items start unchecked and enabled, and only the first item added becomes the
			// selection.
			m_oList.Add(new DorrezoComboBoxItem(sText, -1, false, true, sKeyString));
			if (m_nSelectedIndex < 0)
			{
				m_nSelectedIndex = 0;
				if (m_bLoaded)
				{
					this.Invalidate();
				}
			}
		}

		// <summary> Add a string element to this combobox </summary>
		public void AddString(string sText, int nImageIndex)
		{
			if (m_oList == null)
			{
				m_oList = new List<DorrezoComboBoxItem>();
			}
			m_oList.Add(new DorrezoComboBoxItem(sText, nImageIndex));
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
		/// Label mode fills only the clip area with the back or highlight colour and draws no
		/// border or drop button. Otherwise the width is split into a text box and a drop area,
		/// e.g. width 235 with drop width 21 gives a box of 0 to 213 and a button starting at x
		/// 214.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (m_bLabelMode)
			{
				if (m_bHighlighted)
				{
					using (SolidBrush oBrush = new SolidBrush(m_oHighlightBackColor)) e.Graphics.FillRectangle(oBrush, e.ClipRectangle);
				}
				else
				{
					using (SolidBrush oBrush = new SolidBrush(m_oBackColor)) e.Graphics.FillRectangle(oBrush, e.ClipRectangle);
				}
				return;
			}

			// From client rectangle to box rectangle
			Rectangle oBoxRect = new Rectangle(0, 0, this.Width - m_nDropWidth, this.Height);
			Rectangle oDropRect = new Rectangle(oBoxRect.Width, 0, m_nDropWidth, this.Height);
			Color oBackColor = Color.Gray;

			int nBoxX1, nBoxX2, nBoxY1, nBoxY2;
			// Draw box background
			if (m_bFocused && !m_bDropped)
			{
				// When focused and closed, the box gets an inner highlight inset by 3 px; with
				// height 20 that highlight is 13 px tall.
				using (SolidBrush oBrush = new SolidBrush(m_oBoxColor)) e.Graphics.FillRectangle(oBrush, oBoxRect);
				Rectangle oTextRect = oBoxRect;
				oTextRect.X += 3;
				oTextRect.Y += 3;
				oTextRect.Width -= 5;
				oTextRect.Height -= 7;
				using (SolidBrush oBrush = new SolidBrush(SystemColors.Highlight)) e.Graphics.FillRectangle(oBrush, oTextRect);
			}
			else if (m_bHighlighted)
			{
				using (SolidBrush oBrush = new SolidBrush(m_oHighlightBackColor)) e.Graphics.FillRectangle(oBrush, oBoxRect);
			}
			else
			{
				if (this.Enabled)
				{
					using (SolidBrush oBrush = new SolidBrush(m_oBoxColor)) e.Graphics.FillRectangle(oBrush, oBoxRect);
				}
				else
				{
					using (SolidBrush oBrush = new SolidBrush(m_oBackColor)) e.Graphics.FillRectangle(oBrush, oBoxRect);
				}
			}

			// Draw edges
			nBoxX1 = oBoxRect.Left;
			nBoxY1 = oBoxRect.Top;
			// The top and left edges use the grey pen, the row just above the bottom uses the
			// white pen, and the last row is drawn in the current fill colour.
			nBoxX2 = nBoxX1 + oBoxRect.Width - 1;
			nBoxY2 = nBoxY1 + oBoxRect.Height - 1;
			e.Graphics.DrawLine(m_oPenBorder1, new Point(nBoxX1, nBoxY1), new Point(nBoxX2, nBoxY1));
			e.Graphics.DrawLine(m_oPenBorder1, new Point(nBoxX1, nBoxY1), new Point(nBoxX1, nBoxY2));
			e.Graphics.DrawLine(m_oPenBorder2, new Point(nBoxX1, nBoxY2 - 1), new Point(nBoxX2, nBoxY2 - 1));
			if (m_bHighlighted)
			{
				using (System.Drawing.Pen oPen = new System.Drawing.Pen(m_oHighlightBackColor)) e.Graphics.DrawLine(oPen, new Point(nBoxX1, nBoxY2), new Point(nBoxX2, nBoxY2));
			}
			else
			{
				using (System.Drawing.Pen oPen = new System.Drawing.Pen(m_oBackColor)) e.Graphics.DrawLine(oPen, new Point(nBoxX1, nBoxY2), new Point(nBoxX2, nBoxY2));
			}

			// Draw drop button
			PaintDropButton(e);
		}

		/// <summary>
		/// Paints the button as three slices plus a glyph: the top 3 image rows, rows 3 to 5
		/// stretched to fill the middle, and the last 3 rows of the resource at the bottom. The
		/// 15x12 arrow is then taken from (3,6) and centred vertically, e.g. height 20 gives nY =
		/// 20/2 - 6 = 4.
		/// </summary>
		private void PaintDropButton(PaintEventArgs e)
		{
			int nX = this.Width - m_nDropWidth;
			int nWidth = m_nDropWidth;
			int nHeight = m_nDropHeight;
			int nTheHeight = this.Height;
			Image oImage;
			if (m_nImageIdx == 0)
			{
				oImage = Resources.ComboBoxDropA.ToBitmap();
			}
			else if (m_nImageIdx == 1)
			{
				oImage = Resources.ComboBoxDropB.ToBitmap();
			}
			else if (m_nImageIdx == 2)
			{
				oImage = Resources.ComboBoxDropC.ToBitmap();
			}
			else
			{
				oImage = Resources.ComboBoxDropD.ToBitmap();
			}
			Rectangle oSrc = new Rectangle(0, 0, nWidth, 3);
			Rectangle oDest = new Rectangle(nX, 0, nWidth, 3);
			e.Graphics.DrawImage(oImage, oDest, oSrc, GraphicsUnit.Pixel);
			oSrc = new Rectangle(0, 3, nWidth, 3);
			oDest = new Rectangle(nX, 3, nWidth, nTheHeight - 3);
			e.Graphics.DrawImage(oImage, oDest, oSrc, GraphicsUnit.Pixel);
			oSrc = new Rectangle(0, nHeight - 3, nWidth, 3);
			oDest = new Rectangle(nX, nTheHeight - 3, nWidth, 3);
			e.Graphics.DrawImage(oImage, oDest, oSrc, GraphicsUnit.Pixel);
			oSrc = new Rectangle(3+0, 6, 15, 12);
			int nY = nTheHeight / 2 - 6;
			oDest = new Rectangle(nX+3, nY, 15, 12);
			e.Graphics.DrawImage(oImage, oDest, oSrc, GraphicsUnit.Pixel);
			oImage.Dispose();
		}

		/// <summary>
		/// A disabled control draws no text or icon, only the background from OnPaintBackground.
		/// The text area leaves a 3 px margin and excludes the drop button, except in label mode.
		/// </summary>
		private void DorrezoComboBoxV02_Paint(object sender, PaintEventArgs e)
		{
			if (!this.Enabled)
			{
				return;
			}
			Rectangle oTextRect = new Rectangle(3, 3, this.Width - m_nDropWidth - 6, this.Height - 6);
			if (m_bLabelMode)
			{
				oTextRect.Width = this.Width - 6;
			}
			string sText = "";
			int nImageIndex = -1;
			if (m_oList != null)
			{
				if (m_nSelectedIndex >= 0 && m_nSelectedIndex < m_oList.Count)
				{
					sText = m_oList[m_nSelectedIndex].Text;
					nImageIndex = m_oList[m_nSelectedIndex].ImageIndex;
				}
				// Check the imagelist to make sure the image is valid
				if (nImageIndex != -1)
				{
					if (m_oImageList == null)
					{
						nImageIndex = -1;
					}
					else
					{
						if (nImageIndex < 0 || nImageIndex >= m_oImageList.Images.Count)
						{
							nImageIndex = -1;
						}
					}
				}
			}

			StringFormat sf = new StringFormat(StringFormat.GenericDefault);
			sf.Trimming = StringTrimming.None;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;

			// Display check items
			if (m_bCheckBoxMode)
			{
				bool bAllChecked = true;
				sText = "";
				if (m_oList != null)
				{
					int nCount = m_oList.Count;
					for (int i = 0; i < nCount; i++)
					{
						if (m_oList[i].Checked)
						{
							if (sText != "")
							{
								sText += "; ";
							}
							sText += m_oList[i].ToString();
						}
						else
						{
							bAllChecked = false;
						}
					}
				}
				if (sText == "")
				{
					sText = m_sNoneString;
				}
				else
				{
					if (bAllChecked)
					{
						sText = m_sAllString;
					}
				}
				e.Graphics.DrawString(sText, m_oTextFont, new SolidBrush(this.ForeColor), oTextRect, sf);
				return;
			}

			if (nImageIndex != -1)
			{
				// Draw image
				Size oSize = m_oImageList.ImageSize;
				// Centres the icon vertically and pins it to the top when it is taller than the
				// text area, e.g. area 14 with image 16 gives -1, clamped to 0.
				int nYOffset = (oTextRect.Height - oSize.Height) / 2;
				if (nYOffset < 0)
				{
					nYOffset = 0;
				}
				int nMarginX = 2;
				m_oImageList.Draw(e.Graphics, oTextRect.Left + nMarginX, oTextRect.Top + nYOffset, nImageIndex);
				// Draw text
				Rectangle oTextRectMoved = oTextRect;
				// Text moves right by the image width plus a 2 px margin on each side, e.g. a 16
				// px image shifts it 20 px; the width never drops below 1.
				int nTextMoveXSize = oSize.Width + nMarginX * 2;
				oTextRectMoved.X += nTextMoveXSize;
				int nWidth = oTextRectMoved.Width - nTextMoveXSize;
				if (nWidth < 1)
				{
					nWidth = 1;
				}
				oTextRectMoved.Width = nWidth;
				e.Graphics.DrawString(sText, m_oTextFont, new SolidBrush(this.ForeColor), oTextRectMoved, sf);
			}
			else
			{
				// Draw text
				e.Graphics.DrawString(sText, m_oTextFont, new SolidBrush(this.ForeColor), oTextRect, sf);
			}
		}

		private void DorrezoComboBoxV02_MouseEnter(object sender, EventArgs e)
		{
			m_nImageIdx = 1;
			this.Refresh();
		}

		private void DorrezoComboBoxV02_MouseLeave(object sender, EventArgs e)
		{
			m_nImageIdx = 0;
			this.Refresh();
		}

		private void DorrezoComboBoxV02_MouseDown(object sender, MouseEventArgs e)
		{
			PerformMouseDown();
		}

		private void DorrezoComboBoxV02_MouseUp(object sender, MouseEventArgs e)
		{
			PerformMouseUp();
		}

		/// <summary>
		/// The press is remembered only when a drop-down is allowed now, so in label mode or just
		/// after the pop-up closed, the release does nothing.
		/// </summary>
		private void PerformMouseDown()
		{
			if (CanDropDownNow())
			{
				m_bMouseDown = true;
				m_nImageIdx = 2;
				this.Refresh();
			}
		}

		/// <summary>
		/// Opens or closes the pop-up only when a remembered press is released inside the control.
		/// A release outside resets the button image, and the press flag is always cleared.
		/// </summary>
		private void PerformMouseUp()
		{
			if (this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
			{
				if (m_bMouseDown)
				{
					m_nImageIdx = 1;
					this.Refresh();

					// We have to move the codes from MouseDown event to MouseUp event,
					// because PoperContainer.AutoClose does not work with OnMouseDown
					if (m_bDropped && m_poperContainer != null)
					{
						m_poperContainer.Close();
					}
					else
					{
						OpenDropDown();
					}
				}
			}
			else
			{
				m_nImageIdx = 0;
				this.Refresh();
			}
			m_bMouseDown = false;
		}

		/// <summary>
		/// Scrolling toward the user (negative delta) moves one item down, and scrolling away moves
		/// one item up.
		/// </summary>
		private void DorrezoComboBoxV02_MouseWheel(object sender, MouseEventArgs e)
		{
			if (m_bLabelMode)
			{
				return;
			}
			if (e.Delta < 0)
			{
				PerformKeyDown(1);
			}
			else if (e.Delta > 0)
			{
				PerformKeyUp(1);
			}
		}

		[Description("The drop-down list can show a horizontal scrollbar.")]
		[DefaultValue(false)]
		public bool CanShowHScrollbar
		{
			get { return m_bCanShowHScrollbar; }
			set { m_bCanShowHScrollbar = value; }
		}

		[Description("Gets or sets the maximum height of the drop-down list.")]
		[DefaultValue(250)]
		public int MaxDropHeight
		{
			get { return m_nMaxDropHeight; }
			set { m_nMaxDropHeight = value; }
		}

		[Description("Automatically adjust the width of the drop-down list.")]
		[DefaultValue(true)]
		public bool AutoAdjustDropWidth
		{
			get { return m_bAutoAdjustDropWidth; }
			set { m_bAutoAdjustDropWidth = value; }
		}

		/// <summary>
		/// Allows a drop-down only outside label mode and at least 100 ms after the pop-up last
		/// closed. This keeps the click whose press closed the pop-up from reopening it. Before any
		/// pop-up exists, a drop-down is always allowed.
		/// </summary>
		private bool CanDropDownNow()
		{
			if (m_bLabelMode) // Label mode
			{
				return false;
			}

			const int kMinInterval = 100;
			
			long lNow = Environment.TickCount;
			long lLastCloseTime = 0;

			if (m_poperContainer != null)
			{
				lLastCloseTime = m_poperContainer.GetLastCloseTime();
			}
			return m_poperContainer == null || (lNow - lLastCloseTime) >= kMinInterval;
		}

		/// <summary>
		/// The list box and pop-up container are created once and reused, but the items are copied
		/// in again on every open so they reflect the current checks and enabled states.
		/// </summary>
		private void OpenDropDown()
		{
			if (!CanDropDownNow())
			{
				return;
			}
			
			// Create list window
			if (m_oListBox == null)
			{
				m_oListBox = new DorrezoListBoxV01();
				m_oListBox.PopupMode = true;
				m_oListBox.Size = new Size(180, 300);
				m_oListBox.Font = m_oTextFont;
				m_oListBox.HotTrack = true;
				m_oListBox.SelectedIndexChanged += (sender, e) => 
					m_oListBox_SelectedIndexChanged(sender, e);
				m_oListBox.SetImageList(ref m_oImageList);
				m_oListBox.CheckBoxMode = m_bCheckBoxMode;
				m_oListBox.CheckBoxShowAll = m_bCheckBoxShowAll;
			}

			// Display the list box as a pop window
			FillListBox();
			// The current selection is also made the hot item, so hot tracking starts on it.
			m_oListBox.SelectedIndex = m_nSelectedIndex;
			m_oListBox.HotItem = m_nSelectedIndex;

			// Fit the height
			int nFittingHeight = 0;
			m_oListBox.CanShowHScrollbar = m_bCanShowHScrollbar;
			nFittingHeight = m_oListBox.GetMaxFittingHeight() + 2;
			if (nFittingHeight > m_nMaxDropHeight)
			{
				nFittingHeight = m_nMaxDropHeight;
			}
			if (nFittingHeight < 19)
			{
				nFittingHeight = 19;
			}
			m_oListBox.Height = nFittingHeight;
			nFittingHeight = m_oListBox.GetFittingHeight() + 2;
			m_oListBox.Height = nFittingHeight;
			// The drop width is never narrower than the control; with AutoAdjustDropWidth it grows
			// to the content width plus 2 when that is wider.
			m_oListBox.Width = this.Width;

			// Fit the width
			if (m_bAutoAdjustDropWidth)
			{
				int nFittingWidth = m_oListBox.GetMaxFittingWidth() + 2;
				if (nFittingWidth > this.Width)
				{
					m_oListBox.Width = nFittingWidth;
				}
			}

			// Show window
			if (m_poperContainer == null)
			{
				m_poperContainer = new PoperContainer(m_oListBox);
				m_poperContainer.PopupClosed += (sender, e) =>
					m_poperContainer_PopupClosed(sender, e);
			}
			// m_bDropped must be set before Show so the next click closes the pop-up;
			// m_poperContainer_PopupClosed clears it whichever way the pop-up closes.
			m_bDropped = true;
			m_poperContainer.Show(this);
			m_oListBox.Focus();
			this.Refresh();
		}

		private void m_poperContainer_PopupClosed(object sender, EventArgs e)
		{
			m_bDropped = false;
			this.Refresh();
		}

		/// <summary>
		/// In check-box mode, check states are copied back for as many items as both lists share,
		/// the pop-up stays open, and an event is raised only if CheckBoxModeRaiseEvent is set. In
		/// single-select mode the pop-up always closes, but the event fires only when the index
		/// actually changed.
		/// </summary>
		private void m_oListBox_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			if (m_bCheckBoxMode)
			{
				if (m_oList == null)
				{
					return;
				}
				int nCount = m_oListBox.GetCount();
				if (nCount > m_oList.Count)
				{
					nCount = m_oList.Count;
				}
				for (int i = 0; i < nCount; i++)
				{
					bool bChecked = m_oListBox.GetCheck(i);
					m_oList[i].Checked = bChecked;
				}
				this.Refresh();
				if (m_bCheckBoxModeRaiseEvent)
				{
					long nIndex = (e as SimpleEventArgs).nParam1;
					SimpleEventArgs oArg = new SimpleEventArgs(nIndex, m_oListBox.GetCheck((int)nIndex));
					OnSelectedIndexChanged(oArg);
				}
			}
			else
			{
				bool bChanged = false;
				int nNewSelIndex = (int)(e as SimpleEventArgs).nParam1;
				if (nNewSelIndex != m_nSelectedIndex)
				{
					bChanged = true;
					m_nSelectedIndex = nNewSelIndex;
				}
				// Close the pop window
				if (m_poperContainer != null)
				{
					m_poperContainer.Close();
				}
				// Redraw combobox and invoke outer event
				if (bChanged)
				{
					this.Refresh();
					SimpleEventArgs oArg = new SimpleEventArgs((long)m_nSelectedIndex, 0);
					OnSelectedIndexChanged(oArg);
				}
			}
		}

		/// <summary>
		/// The "All" entry text is built from AllString, e.g. "All" becomes " -- ALL --"; the list
		/// box is then cleared and refilled item by item.
		/// </summary>
		private void FillListBox()
		{
			if (m_oListBox == null || m_oList == null)
			{
				return;
			}
			int nCount = m_oList.Count;
			// "All" is used
			m_oListBox.AllString = " -- " + m_sAllString.ToUpper() + " --";
			m_oListBox.Clear();
			for (int i = 0; i < nCount; i++)
			{
				m_oListBox.Add(m_oList[i].Text, m_oList[i].ImageIndex, m_oList[i].Checked, m_oList[i].Enabled);
			}
		}

		private void DorrezoComboBoxV02_Enter(object sender, EventArgs e)
		{
			m_bFocused = true;
			this.Refresh();
		}

		private void DorrezoComboBoxV02_Leave(object sender, EventArgs e)
		{
			m_bFocused = false;
			this.Refresh();
		}

		/// <summary>
		/// Arrow, Home and End keys are claimed as input keys so they reach the KeyDown handler
		/// instead of moving focus.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Right || keyData == Keys.Left
			|| keyData == Keys.Home || keyData == Keys.End)
			{
				return true;
			}
			else
			{
				return base.IsInputKey(keyData);
			}
		}

		/// <summary>
		/// Home and End step by the item count, relying on the clamping in PerformKeyUp and
		/// PerformKeyDown to land on the first or last item.
		/// </summary>
		private void DorrezoComboBoxV02_KeyDown(object sender, KeyEventArgs e)
		{
			if (m_bLabelMode)
			{
				return;
			}

			if (e.KeyCode == Keys.Return)
			{
				EventArgs oArg = new EventArgs();
				OnEnterKey(oArg);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				EventArgs oArg = new EventArgs();
				OnEscKey(oArg);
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
				if (m_oList != null)
				{
					PerformKeyUp(m_oList.Count);
				}
			}
			else if (e.KeyCode == Keys.End)
			{
				if (m_oList != null)
				{
					PerformKeyDown(m_oList.Count);
				}
			}
		}

		/// <summary>
		/// Does nothing in check-box mode. The new index is clamped to the last item, e.g. index 3
		/// of 5 stepped by 5 becomes 4. The event fires only when the index changes, so an empty
		/// list at -1 stays at -1.
		/// </summary>
		private void PerformKeyDown(int nStep)
		{
			if (m_bCheckBoxMode)
			{
				return;
			}
			if (m_oList == null)
			{
				return;
			}

			int nCount = m_oList.Count;
			int nNewSelectedIndex = m_nSelectedIndex + nStep;
			if (nNewSelectedIndex >= nCount)
			{
				nNewSelectedIndex = nCount - 1;
			}

			if (m_nSelectedIndex != nNewSelectedIndex)
			{
				m_nSelectedIndex = nNewSelectedIndex;
				this.Refresh();
				SimpleEventArgs oArg = new SimpleEventArgs((long)m_nSelectedIndex, 0);
				OnSelectedIndexChanged(oArg);
			}
		}

		/// <summary>
		/// Clamps at 0, so from -1 or from any index with a large step the first item becomes
		/// selected, and the event fires only on change.
		/// </summary>
		private void PerformKeyUp(int nStep)
		{
			if (m_bCheckBoxMode)
			{
				return;
			}
			if (m_oList == null)
			{
				return;
			}

			if (m_oList.Count == 0)
			{
				return;
			}
			int nNewSelectedIndex = m_nSelectedIndex - nStep;
			if (nNewSelectedIndex < 0)
			{
				nNewSelectedIndex = 0;
			}

			if (m_nSelectedIndex != nNewSelectedIndex)
			{
				m_nSelectedIndex = nNewSelectedIndex;
				this.Refresh();
				SimpleEventArgs oArg = new SimpleEventArgs((long)m_nSelectedIndex, 0);
				OnSelectedIndexChanged(oArg);
			}
		}

		/// <summary>
		/// The setter does no range check and raises no event; out-of-range values simply paint no
		/// text.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return m_nSelectedIndex;
			}
			set
			{
				m_nSelectedIndex = value;
				if (m_bLoaded)
				{
					this.Refresh();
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
		/// A newly assigned image list is passed on to an existing list box at once; a list box
		/// created later receives it when it is built.
		/// </summary>
		public ImageList ImageList
		{
			get
			{
				return m_oImageList;
			}
			set
			{
				m_oImageList = value;
				if (m_oListBox != null)
				{
					m_oListBox.SetImageList(ref m_oImageList);
				}
			}
		}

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
					this.Refresh();
				}
			}
		}

		public Font TextFont
		{
			get { return m_oTextFont; }
			set { m_oTextFont = value; this.Invalidate(); this.Refresh(); }
		}

		public bool Highlighted
		{
			get { return m_bHighlighted; }
			set { m_bHighlighted = value; this.Refresh(); }
		}
		public Color HighlightBackColor
		{
			get { return m_oHighlightBackColor; }
			set { m_oHighlightBackColor = value; this.Refresh(); }
		}

		/// <summary>
		/// The stored colour fills the box when disabled, the label-mode background and the bottom
		/// border row; setting it also updates the base colour and repaints.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return m_oBackColor;
			}
			set
			{
				m_oBackColor = value;
				base.BackColor = value;
				this.Refresh();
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
					this.Refresh();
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
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Also switches an existing list box. While this is off, SetCheck and SetChecks are
		/// ignored and GetCheck and GetChecks return false and 0.
		/// </summary>
		public bool CheckBoxMode
		{
			get
			{
				return m_bCheckBoxMode;
			}
			set
			{
				m_bCheckBoxMode = value;
				if (m_oListBox != null)
				{
					m_oListBox.CheckBoxMode = value;
				}
				if (m_bLoaded)
				{
					this.Refresh();
				}
			}
		}

		public bool CheckBoxShowAll
		{
			set
			{
				m_bCheckBoxShowAll = value;
				if (m_oListBox != null)
				{
					m_oListBox.CheckBoxShowAll = value;
				}
				if (m_bLoaded)
				{
					this.Refresh();
				}
			}
			get
			{
				return m_bCheckBoxShowAll;
			}
		}

		public bool CheckBoxModeRaiseEvent
		{
			get
			{
				return m_bCheckBoxModeRaiseEvent;
			}
			set
			{
				m_bCheckBoxModeRaiseEvent = value;
			}
		}

		/// <summary>
		/// The item list and the list box are updated separately; an index outside the item list
		/// still reaches the list box.
		/// </summary>
		public void SetEnabled(int nIndex, bool bEnabled)
		{
			if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
			{
				m_oList[nIndex].Enabled = bEnabled;
			}
			if (m_oListBox != null)
			{
				m_oListBox.SetEnabled(nIndex, bEnabled);
			}
			if (m_bLoaded)
			{
				this.Refresh();
			}
		}

		/// <summary>
		/// Bit i sets item i enabled, for the first 64 items only, e.g. mask 0x5 enables items 0
		/// and 2 and disables item 1.
		/// </summary>
		public void SetEnableds(ulong nEnabledBitMask)
		{
			if (m_oListBox != null)
			{
				m_oListBox.SetEnableds(nEnabledBitMask);
			}
			SetEnabledsInternal(nEnabledBitMask);
			if (m_bLoaded)
			{
				this.Refresh();
			}
		}

		private void SetEnabledsInternal(ulong nEnabledBitMask)
		{
			if (m_oList == null)
			{
				return;
			}
			ulong nBit = 0x1;
			int nCount = m_oList.Count;
			if (nCount > 64) nCount = 64;
			for (int i = 0; i < nCount; i++)
			{
				bool bEnabled = (nEnabledBitMask & nBit) != 0 ? true : false;
				m_oList[i].Enabled = bEnabled;
				nBit <<= 1;
			}
		}

		public bool GetEnabled(int nIndex)
		{
			if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
			{
				return m_oList[nIndex].Enabled;
			}
			return false;
		}

		public void SetCheck(int nIndex, bool bChecked)
		{
			if (!m_bCheckBoxMode)
			{
				return;
			}
			if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
			{
				m_oList[nIndex].Checked = bChecked;
			}
			if (m_oListBox != null)
			{
				m_oListBox.SetCheck(nIndex, bChecked);
			}
			if (m_bLoaded)
			{
				this.Refresh();
			}
		}

		public bool GetCheck(int nIndex)
		{
			if (!m_bCheckBoxMode)
			{
				return false;
			}
			else
			{
				if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
				{
					return m_oList[nIndex].Checked;
				}
				return false;
			}
		}

		/// <summary>
		/// Uses the same bit-per-item layout as SetEnableds and applies it to the open list box as
		/// well as the stored items.
		/// </summary>
		public void SetChecks(ulong nCheckBitMask)
		{
			if (!m_bCheckBoxMode)
			{
				return;
			}
			if (m_oListBox != null)
			{
				m_oListBox.SetChecks(nCheckBitMask);
				m_oListBox.Refresh();
			}
			SetChecksInternal(nCheckBitMask);
			if (m_bLoaded)
			{
				this.Refresh();
			}
		}

		private void SetChecksInternal(ulong nCheckBitMask)
		{
			if (m_oList == null)
			{
				return;
			}
			ulong nBit = 0x1;
			int nCount = m_oList.Count;
			if (nCount > 64) nCount = 64;
			for (int i = 0; i < nCount; i++)
			{
				bool bEnabled = (nCheckBitMask & nBit) != 0 ? true : false;
				m_oList[i].Checked = bEnabled;
				nBit <<= 1;
			}
		}

		/// <summary>
		/// Builds the mask from the stored checks, e.g. items 0 and 2 checked gives 0b101 = 5;
		/// items past 64 are not reported.
		/// </summary>
		public ulong GetChecks()
		{
			if (!m_bCheckBoxMode)
			{
				return 0;
			}
			ulong nBits = GetChecksInternal();
			return nBits;
		}

		private ulong GetChecksInternal()
		{
			if (m_oList == null)
			{
				return 0;
			}
			ulong nBits = 0;
			ulong nBit = 0x1;
			int nCount = m_oList.Count;
			if (nCount > 64) nCount = 64;
			for (int i = 0; i < nCount; i++)
			{
				if (m_oList[i].Checked)
				{
					nBits = nBits | nBit;
				}
				nBit <<= 1;
			}
			return nBits;
		}

		public string GetKeyString(int nIndex)
		{
			if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
			{
				return m_oList[nIndex].KeyString;
			}
			return "";
		}

		/// <summary>
		/// Image 3 is the disabled drop button; enabling goes back to the plain image even if the
		/// mouse is over the control.
		/// </summary>
		private void DorrezoComboBoxV02_EnabledChanged(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				m_nImageIdx = 0;
			}
			else
			{
				m_nImageIdx = 3;
			}
			this.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				if (m_poperContainer != null)
				{
					m_poperContainer.Dispose();
				}
				if (m_oListBox != null)
				{
					m_oListBox.Dispose();
				}
				m_oPenBorder1.Dispose();
				m_oPenBorder2.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Assigning BackColor here goes through the override, so m_oBackColor is set too. Double
		/// buffering avoids flicker from the many Refresh calls.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "DorrezoComboBoxV02";
			this.Size = new System.Drawing.Size(235, 20);
			this.Load += new System.EventHandler(this.DorrezoComboBoxV02_Load);
			this.MouseLeave += new System.EventHandler(this.DorrezoComboBoxV02_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoComboBoxV02_Paint);
			this.Leave += new System.EventHandler(this.DorrezoComboBoxV02_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV02_MouseDown);
			this.Resize += new System.EventHandler(this.DorrezoComboBoxV02_Resize);
			this.Enter += new System.EventHandler(this.DorrezoComboBoxV02_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV02_MouseUp);
			this.EnabledChanged += new System.EventHandler(this.DorrezoComboBoxV02_EnabledChanged);
			this.MouseEnter += new System.EventHandler(this.DorrezoComboBoxV02_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DorrezoComboBoxV02_KeyDown);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Keeps all the base snap lines and adds a text baseline 17 px from the top, so the
		/// designer can align this control with other text controls.
		/// </summary>
		internal class UserControlDesigner : ControlDesigner
		{
			public override bool ParticipatesWithSnapLines
			{
				get { return true; }
			}

			public override IList SnapLines
			{
				get
				{
					List<SnapLine> oSnapLines = new List<SnapLine>();
					int nCount = base.SnapLines.Count;
					for (int i = 0; i < nCount; i++)
					{
						SnapLine oSnapLine = (SnapLine)base.SnapLines[i];
						oSnapLines.Add(oSnapLine);
					}
					oSnapLines.Add(new SnapLine(SnapLineType.Baseline, 17));
					return oSnapLines;
				}
			}
		}
	}

	/// <summary>
	/// One entry of the combo box; ToString returns the text, which the check-box summary uses.
	/// </summary>
	internal class DorrezoComboBoxItem
	{
		private string _text = "";
		private string _keyString = "";
		private bool _checked = false;
		private int _imageIndex = 0;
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
		private bool _enabled = true;
		/// <summary>
		/// The shorter constructors default to image -1 (no icon), unchecked, enabled and an empty
		/// key string.
		/// </summary>
		public DorrezoComboBoxItem()
			: this("")
		{
		}
		public DorrezoComboBoxItem(string text)
			: this(text, -1, false)
		{
		}
		public DorrezoComboBoxItem(string text, int imageIndex)
			: this(text, imageIndex, false)
		{
		}
		public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked)
			: this(text, imageIndex, bChecked, true)
		{
		}
		public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked, bool bEnabled)
			: this(text, imageIndex, bChecked, bEnabled, "")
		{
		}
		public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked, bool bEnabled, string sKeyString)
		{
			_text = text;
			_imageIndex = imageIndex;
			_checked = bChecked;
			_enabled = bEnabled;
			_keyString = sKeyString;
		}
		public override string ToString()
		{
			return _text;
		}
	}
}
