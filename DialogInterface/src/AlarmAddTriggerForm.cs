/*
 * Trigger picker of the alarm panel: a tree of the alarm devices that the host fills in order.
 * AddDevice starts a device; AddInput and AddDeviceEvent add its triggers; AddMaxibusCom starts a
 * bus port of the last device, AddMaxibusNode a node of the last port and AddMaxibusEvent a
 * trigger of the last node. Each trigger carries its value string. After the dialog closes, the
 * caller checks m_bAccepted and reads the chosen value with GetSelectedTrigger.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    public class AlarmAddTriggerForm : Form
    {
        /// <summary>
        /// Set by Accept only, and only when a trigger is selected.
        /// </summary>
        public bool m_bAccepted = false;

        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Last device, port and node added: the parents of the next entries.
        /// </summary>
        private TreeNode m_oDevice = null;
        private TreeNode m_oCom = null;
        private TreeNode m_oNode = null;

        private IContainer components = null;
        private TreeView treeTriggers;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        /// <summary>
        /// In embedded mode the control box is hidden, so Accept and Cancel close the dialog.
        /// </summary>
        public AlarmAddTriggerForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            ControlBox = !bEmbeddedMode;
            treeTriggers.ForeColor = GalraRoDefines.SkinColor.Text;
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }

        public void AddDevice(string sName)
        {
            m_oDevice = treeTriggers.Nodes.Add(sName);
            m_oCom = null;
            m_oNode = null;
        }

        public void AddInput(string sLabel, string sValue)
        {
            AddTrigger(m_oDevice, sLabel, sValue);
        }

        public void AddDeviceEvent(string sText, string sValue)
        {
            AddTrigger(m_oDevice, sText, sValue);
        }

        public void AddMaxibusCom(string sName)
        {
            if (m_oDevice == null)
                return;
            m_oCom = m_oDevice.Nodes.Add(sName);
            m_oNode = null;
        }

        public void AddMaxibusNode(string sLabel)
        {
            if (m_oCom == null)
                return;
            m_oNode = m_oCom.Nodes.Add(sLabel);
        }

        public void AddMaxibusEvent(string sText, string sValue)
        {
            AddTrigger(m_oNode, sText, sValue);
        }

        /// <summary>
        /// A trigger is a leaf holding its value in Tag; with no parent yet it is dropped.
        /// </summary>
        private void AddTrigger(TreeNode oParent, string sText, string sValue)
        {
            if (oParent == null)
                return;
            TreeNode oTrigger = oParent.Nodes.Add(sText);
            oTrigger.Tag = sValue;
        }

        /// <summary>
        /// The value of the selected trigger, or null when no trigger is selected.
        /// </summary>
        public string GetSelectedTrigger()
        {
            TreeNode oNode = treeTriggers.SelectedNode;
            if (oNode == null)
                return null;
            return oNode.Tag as string;
        }

        private void AlarmAddTriggerForm_Load(object sender, EventArgs e)
        {
            treeTriggers.ExpandAll();
            EnableControls();
        }

        private void EnableControls()
        {
            BtnAccept.Enabled = (GetSelectedTrigger() != null);
        }

        private void treeTriggers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EnableControls();
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (GetSelectedTrigger() == null)
                return;
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.treeTriggers = new System.Windows.Forms.TreeView();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // treeTriggers
            // 
            this.treeTriggers.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.treeTriggers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeTriggers.FullRowSelect = true;
            this.treeTriggers.HideSelection = false;
            this.treeTriggers.Location = new System.Drawing.Point(12, 12);
            this.treeTriggers.Name = "treeTriggers";
            this.treeTriggers.ShowLines = false;
            this.treeTriggers.Size = new System.Drawing.Size(396, 330);
            this.treeTriggers.TabIndex = 0;
            this.treeTriggers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTriggers_AfterSelect);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(223, 352);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(318, 352);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // AlarmAddTriggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.treeTriggers);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmAddTriggerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_ADD_TRIGGER";
            this.Text = "Add Trigger";
            this.Load += new System.EventHandler(this.AlarmAddTriggerForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
