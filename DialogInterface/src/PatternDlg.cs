/*
 * Pattern list panel, the same for the nine pattern kinds: a description line, the ordered list
 * of pattern names (renamed by double-click) with Add, Delete, Up and Down, and Accept / Cancel.
 * The host fills the list and the kind's texts (Description, NewPatternName, NameHeader) and
 * keeps its own pattern records in step through the events, all raised after the list changed:
 * PatternAdded (nParam1 the new index, oString its name, NewPatternName and its number),
 * PatternDeleted (nParam1 the index it had) and SwitchOrder (nParam1 and nParam2 the swapped
 * indexes). Accept is refused with a message while a pattern has no name. Captions come from
 * Pattern.ini.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// The list control is the only store of names. The host mirrors it by applying each
    /// PatternAdded, PatternDeleted and SwitchOrder in turn, using the indexes they carry.
    /// </summary>
    public class PatternDlg : UserControl
    {
        private CIniFileTools m_oIniFile = new CIniFileTools();
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Holds only the prefix; the separator space and the number are added in
        /// ListPatterns_ButtonAdd.
        /// </summary>
        private string m_sNewPatternName = "Pattern";

        /// <summary>
        /// These built-in texts are kept unless LoadOemSkin succeeds; its reads fall back to the
        /// same strings.
        /// </summary>
        private string m_sOemMsgEmptyName1 = "Invalid Name";
        private string m_sOemMsgEmptyName2 = "Each pattern needs a name.";

        private IContainer components = null;
        private VstLabelV02 lbDescription;
        private ConfigurableList ListPatterns;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public event EventHandler ButtonAccept;
        /// <summary>
        /// The null check lets the panel run with no handler attached; Accept then validates and
        /// does nothing more.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public event StringEventHandler PatternAdded;
        protected virtual void OnPatternAdded(StringEventArgs e)
        {
            if (PatternAdded != null)
                PatternAdded(this, e);
        }

        public event SimpleEventHandler PatternDeleted;
        protected virtual void OnPatternDeleted(SimpleEventArgs e)
        {
            if (PatternDeleted != null)
                PatternDeleted(this, e);
        }

        public event SimpleEventHandler SwitchOrder;
        protected virtual void OnSwitchOrder(SimpleEventArgs e)
        {
            if (SwitchOrder != null)
                SwitchOrder(this, e);
        }

        public PatternDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string Description
        {
            get { return lbDescription.Text; }
            set { lbDescription.Text = value; }
        }

        /// <summary>
        /// Name given to an added pattern, followed by its number.
        /// </summary>
        public string NewPatternName
        {
            get { return m_sNewPatternName; }
            set { m_sNewPatternName = value; }
        }

        /// <summary>
        /// Caption of the name column.
        /// </summary>
        public string NameHeader
        {
            get { return ListPatterns.Header; }
            set { ListPatterns.Header = value; }
        }

        public void ClearPatternList()
        {
            // Raises no PatternDeleted for the cleared lines, so the host must reset its own
            // records too.
            ListPatterns.Clear();
        }

        /// <summary>
        /// Appends a pattern without raising PatternAdded.
        /// </summary>
        public void AddPattern(string sName)
        {
            ListPatterns.AddLine(sName);
        }

        public int GetPatternCount()
        {
            return ListPatterns.GetLineCount();
        }

        /// <summary>
        /// The name as the user left it; "" outside the list.
        /// </summary>
        public string GetPatternName(int nIndex)
        {
            return ListPatterns.GetLine(nIndex);
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Reads from oPath + "\Captions\" + sLang + "\Pattern.ini". When that setup returns
            // false, the captions and messages keep their built-in texts.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Pattern.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemMsgEmptyName1 = m_oIniFile.Read("MESSAGES", "MSG_EMPTY_NAME1", "Invalid Name");
                m_sOemMsgEmptyName2 = m_oIniFile.Read("MESSAGES", "MSG_EMPTY_NAME2", "Each pattern needs a name.");
            }
        }

        private void ListPatterns_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The new index equals the count before adding, so with three patterns the new one
            // gets index 3 and the name "Pattern 4". The number is count plus one, not a running
            // counter: after deleting "Pattern 2" of three, the next add is again "Pattern 3",
            // beside the existing one.
            int nIndex = ListPatterns.GetLineCount();
            string sName = m_sNewPatternName + " " + (nIndex + 1).ToString();
            ListPatterns.AddLine(sName);
            // The line is selected, and the event reports index and name only after the list
            // already holds it, so the host inserts its record at the same position.
            ListPatterns.SelectLine(nIndex);
            OnPatternAdded(new StringEventArgs(nIndex, 0, sName));
        }

        private void ListPatterns_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // The index comes from the list's event, not from a selection query. A value of -1, or
            // any value at or past the count, returns without deleting or raising PatternDeleted.
            int nIndex = (int)e.nParam1;
            if ((nIndex < 0) || (nIndex >= ListPatterns.GetLineCount()))
                return;

            ListPatterns.DeleteLine(nIndex);
            // nParam1 carries the index the pattern had, so the host removes its record at that
            // same index to stay aligned.
            OnPatternDeleted(new SimpleEventArgs(nIndex, 0));
        }

        /// <summary>
        /// Up and Down both give the selected line and its neighbour.
        /// </summary>
        private void ListPatterns_ButtonUpDown(object sender, SimpleEventArgs e)
        {
            // Both indexes are passed on unchanged after the swap, so the host swaps the same two
            // records.
            ListPatterns.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnSwitchOrder(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Every line is checked on each click. Trim makes a name of only spaces count as
            // empty, and the first such line stops the loop with one message. An empty list passes
            // at once.
            for (int i = 0; i < ListPatterns.GetLineCount(); i++)
            {
                if (ListPatterns.GetLine(i).Trim().Length == 0)
                {
                    ShowMessageBox(m_sOemMsgEmptyName1, m_sOemMsgEmptyName2, 2);
                    return;
                }
            }
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            // Only the label is created with components; the list and buttons are disposed through
            // Controls by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Renaming goes only through double-click, as the Modify button is hidden. Up and Down
        /// share one handler since both give the two indexes to swap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDescription = new GalraRo.VstLabelV02(this.components);
            this.ListPatterns = new GalraRo.ConfigurableList();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbDescription
            // 
            this.lbDescription.Location = new System.Drawing.Point(0, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(424, 40);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.WordWrap = true;
            // 
            // ListPatterns
            // 
            this.ListPatterns.BtnModifyVisible = false;
            this.ListPatterns.DoubleClickEditable = true;
            this.ListPatterns.Header = "Name";
            this.ListPatterns.Location = new System.Drawing.Point(0, 46);
            this.ListPatterns.Name = "ListPatterns";
            this.ListPatterns.Size = new System.Drawing.Size(424, 238);
            this.ListPatterns.TabIndex = 1;
            this.ListPatterns.TagBtnAdd = "BTN_ADD";
            this.ListPatterns.TagBtnDelete = "BTN_DELETE";
            this.ListPatterns.TextBtnAdd = "Add";
            this.ListPatterns.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListPatterns_ButtonAdd);
            this.ListPatterns.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListPatterns_ButtonDelete);
            this.ListPatterns.ButtonUp += new GarneNix.SimpleEventHandler(this.ListPatterns_ButtonUpDown);
            this.ListPatterns.ButtonDown += new GarneNix.SimpleEventHandler(this.ListPatterns_ButtonUpDown);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(238, 296);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 2;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(334, 296);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PatternDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.ListPatterns);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "PatternDlg";
            this.Size = new System.Drawing.Size(424, 334);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
