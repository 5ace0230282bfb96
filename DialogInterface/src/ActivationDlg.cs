/*
 * Licence activation list panel: the activations the host lists (one line each) with Add,
 * Remove, Validate and Remove All buttons under them, and Close. The panel decides nothing: each
 * button raises its event, Remove and Validate with the selected line in nParam1 and only when a
 * line is selected; the host does the work and reports the outcome through ShowMessageBox.
 * Captions come from Activation.ini.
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
    /// Relays the buttons of a ConfigurableList, and a separate close button, to the host as the
    /// panel's own events, keeping no state beyond the caption file and the embedded flag. The
    /// list's Add, Delete, Custom1 and Custom2 buttons map to ButtonAdd, ButtonRemove,
    /// ButtonValidate and ButtonRemoveAll, and BtnClose maps to ButtonClose. The host fills the
    /// list through ClearActivationList and AddActivation, answers the events, and shows results
    /// through ShowMessageBox. The null checks in the On methods drop an event that has no
    /// subscriber.
    /// </summary>
    public class ActivationDlg : UserControl
    {
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Handed to MsgBox.ShowModal by ShowMessageBox; true until the host sets EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        private IContainer components = null;
        private ConfigurableList ListActivations;
        private VstButtonV04 BtnClose;

        public event EventHandler ButtonAdd;
        protected virtual void OnButtonAdd(EventArgs e)
        {
            if (ButtonAdd != null)
                ButtonAdd(this, e);
        }

        /// <summary>
        /// nParam1 is the selected line.
        /// </summary>
        public event SimpleEventHandler ButtonRemove;
        protected virtual void OnButtonRemove(SimpleEventArgs e)
        {
            if (ButtonRemove != null)
                ButtonRemove(this, e);
        }

        /// <summary>
        /// nParam1 is the selected line.
        /// </summary>
        public event SimpleEventHandler ButtonValidate;
        protected virtual void OnButtonValidate(SimpleEventArgs e)
        {
            if (ButtonValidate != null)
                ButtonValidate(this, e);
        }

        public event EventHandler ButtonRemoveAll;
        protected virtual void OnButtonRemoveAll(EventArgs e)
        {
            if (ButtonRemoveAll != null)
                ButtonRemoveAll(this, e);
        }

        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e)
        {
            if (ButtonClose != null)
                ButtonClose(this, e);
        }

        public ActivationDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public void ClearActivationList()
        {
            ListActivations.Clear();
        }

        public void AddActivation(string sText)
        {
            ListActivations.AddLine(sText);
        }

        /// <summary>
        /// Returns MsgBox.ShowModal's result unchanged; Icon is narrowed to int, and Title and
        /// Description are passed as given.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Returns without change when SetNewPathAndFileName fails, so the design-time captions
        /// stay. The list header has no Tag key of its own, so it is read here from
        /// LABELS/LB_ACTIVATIONS, falling back to "Activations".
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Activation.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                ListActivations.Header = m_oIniFile.Read("LABELS", "LB_ACTIVATIONS", "Activations");
            }
        }

        private void ListActivations_ButtonAdd(object sender, SimpleEventArgs e)
        {
            OnButtonAdd(new EventArgs());
        }

        /// <summary>
        /// A negative nParam1 from the list means no line is selected, and the click is dropped;
        /// otherwise the index goes on, with 0 as the second parameter.
        /// </summary>
        private void ListActivations_ButtonDelete(object sender, SimpleEventArgs e)
        {
            if (e.nParam1 >= 0)
                OnButtonRemove(new SimpleEventArgs(e.nParam1, 0));
        }

        private void ListActivations_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            if (e.nParam1 >= 0)
                OnButtonValidate(new SimpleEventArgs(e.nParam1, 0));
        }

        /// <summary>
        /// Not gated on a selection, unlike Remove and Validate.
        /// </summary>
        private void ListActivations_ButtonCustom2(object sender, SimpleEventArgs e)
        {
            OnButtonRemoveAll(new EventArgs());
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClose(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The list's Modify and up/down buttons are hidden; Custom1 and Custom2 become Validate
        /// and Remove All, which the handlers above relay as ButtonValidate and ButtonRemoveAll.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ListActivations = new GalraRo.ConfigurableList();
            this.BtnClose = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // ListActivations
            // 
            this.ListActivations.BtnCustom1Visible = true;
            this.ListActivations.BtnCustom2Visible = true;
            this.ListActivations.BtnModifyVisible = false;
            this.ListActivations.BtnUpDownVisible = false;
            this.ListActivations.Header = "Activations";
            this.ListActivations.Location = new System.Drawing.Point(0, 0);
            this.ListActivations.Name = "ListActivations";
            this.ListActivations.Size = new System.Drawing.Size(489, 285);
            this.ListActivations.TabIndex = 0;
            this.ListActivations.TagBtnAdd = "BTN_ADD";
            this.ListActivations.TagBtnCustom1 = "BTN_VALIDATE";
            this.ListActivations.TagBtnCustom2 = "BTN_REMOVE_ALL";
            this.ListActivations.TagBtnDelete = "BTN_REMOVE";
            this.ListActivations.TextBtnAdd = "Add...";
            this.ListActivations.TextBtnCustom1 = "Validate";
            this.ListActivations.TextBtnCustom2 = "Remove All";
            this.ListActivations.TextBtnDelete = "Remove";
            this.ListActivations.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListActivations_ButtonAdd);
            this.ListActivations.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListActivations_ButtonDelete);
            this.ListActivations.ButtonCustom1 += new GarneNix.SimpleEventHandler(this.ListActivations_ButtonCustom1);
            this.ListActivations.ButtonCustom2 += new GarneNix.SimpleEventHandler(this.ListActivations_ButtonCustom2);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(399, 297);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // ActivationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.ListActivations);
            this.Controls.Add(this.BtnClose);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "ActivationDlg";
            this.Size = new System.Drawing.Size(489, 341);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
