/*
 * Two lists are placed at the same origin and only one is made visible, so the pair looks like a
 * single drop-down. Every per-list call picks its target through GetCombo, where 0 means the first
 * list and any other number means the second. The "Cur" members follow the list last chosen by
 * SelectCombo. Sizing and the drop-width setting reach the children only after Load has run and
 * set the loaded flag. Selection changes from either child are relayed through one event that
 * carries the list number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

namespace DialogInterface
{
    public partial class VstDualComboBox : UserControl
    {
        /// <summary>
        /// Index of the visible list, which is only ever 0 or 1, since SelectCombo maps every
        /// nonzero value to 1.
        /// </summary>
        private int m_nCurIndex = 0;
        /// <summary>
        /// Stays false until Load finishes, so resizes and property changes that arrive earlier
        /// leave the children alone, including the one from the designer setting Size during
        /// InitializeComponent.
        /// </summary>
        private bool m_bLoaded = false;

        public VstDualComboBox()
        {
            InitializeComponent();
        }

        public event SimpleEventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        private bool m_bAutoAdjustDropWidth = true;

        private void VstDualComboBox_Load(object sender, EventArgs e)
        {
            // Both lists are moved to the origin, overwriting their designer positions, so they
            // occupy the same spot.
            Combo0.Location = new Point(0, 0);
            Combo1.Location = new Point(0, 0);

            Combo0.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
            Combo1.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;

            m_bLoaded = true;

            // Load always starts with the first list showing, whatever SelectCombo was called with
            // before.
            SelectCombo(0);

            ResizeInternal();
        }

        private void VstDualComboBox_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        private void ResizeInternal()
        {
            if (m_bLoaded)
            {
                // Caps the control's height at the list's own height, so it can't grow taller than
                // one drop-down, while widths up to 9999 stay free.
                MaximumSize = new Size(9999, Combo0.Height);
                Combo0.Size = this.Size;
                Combo1.Size = this.Size;
            }
        }

        /// <summary>
        /// Any value other than 0, for example 5 or -1, shows the second list.
        /// </summary>
        public void SelectCombo(int nIndex)
        {
            if (nIndex == 0)
            {
                Combo0.Visible = true;
                Combo1.Visible = false;

                m_nCurIndex = 0;

            }
            else
            {
                Combo0.Visible = false;
                Combo1.Visible = true;

                m_nCurIndex = 1;
            }
        }

        public int GetSelectedCombo()
        {
            return m_nCurIndex;
        }

        private VstComboBoxV03 GetCombo(int nIndex)
        {
            if (nIndex == 0)
            {
                return Combo0;
            }
            else
            {
                return Combo1;
            }
        }

        /// <summary>
        /// Reads and writes go to whichever list is visible, so switching lists changes which
        /// selection this property reports.
        /// </summary>
        public int SelectedIndexCur
        {
            get
            {
                return GetCombo(m_nCurIndex).SelectedIndex;
            }
            set
            {
                GetCombo(m_nCurIndex).SelectedIndex = value;
            }
        }

        public int GetSelectedItem(int nCombo)
        {
            return GetCombo(nCombo).SelectedIndex;
        }

        public void SetSelectedItem(int nCombo, int nIndex)
        {
            GetCombo(nCombo).SelectedIndex = nIndex;
        }

        public void Clear(int nIndex)
        {
            GetCombo(nIndex).Clear();
        }

        public void ClearAll()
        {
            Combo0.Clear();
            Combo1.Clear();
        }

        public void AddString(int nIndex, String sText)
        {
            GetCombo(nIndex).AddString(sText);
        }

        public int GetCount(int nIndex)
        {
            return GetCombo(nIndex).GetCount();
        }

        public int GetCountCur()
        {
            return GetCombo(m_nCurIndex).GetCount();
        }

        public string GetString(int nComboIndex, int nListIndex)
        {
            return GetCombo(nComboIndex).GetString(nListIndex);
        }

        public string GetStringCur(int nListIndex)
        {
            return GetCombo(m_nCurIndex).GetString(nListIndex);
        }

        // Enable/Disable----------------------------

        public void Enable(int nIndex, bool bEnable)
        {
            GetCombo(nIndex).Enabled = bEnable;

            // The control stays a tab stop while at least one list is enabled, and disabling both
            // takes it out of the tab order.
            TabStop = Combo0.Enabled || Combo1.Enabled;
        }

        public void EnableAll(bool bEnable)
        {
            Combo0.Enabled = bEnable;
            Combo1.Enabled = bEnable;

            TabStop = bEnable;
        }

        // Handler-----------------------------------

        private void Combo0_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The list number goes in as the first argument and the child's nParam1 is forwarded
            // unchanged. The visible list isn't checked, so changes in the hidden list are
            // reported too.
            SimpleEventArgs eEvent = new SimpleEventArgs(0, e.nParam1);
            OnSelectedIndexChanged(eEvent);
        }

        private void Combo1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            SimpleEventArgs eEvent = new SimpleEventArgs(1, e.nParam1);
            OnSelectedIndexChanged(eEvent);
        }

        // Property-----------------------------------

        [DefaultValue(true)]
        [Description("Automatically adjust the width of the drop-down list.")]
        public bool AutoAdjustDropWidth
        {
            get
            {
                return m_bAutoAdjustDropWidth;
            }
            set
            {
                // Before Load the value is only stored, and Load then copies it to both lists.
                m_bAutoAdjustDropWidth = value;
                if (m_bLoaded)
                {
                    Combo0.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
                    Combo1.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
                }
            }
        }
    }
}
