/*
 * Masking zone panel: the zone list, draw tools, pattern list and PTZ section of its base, plus the
 * masks pre-detection check box under the draw tools. The host enables it, shows or hides it
 * (hidden in health mode) and reads its state; ticking it raises nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;

namespace DialogInterface
{
    /// <summary>
    /// Adds one docked row holding a single check box, whose state lives only in that box. Enabling
    /// greys the box but keeps the row. Showing or hiding acts on panelPredetection, so a hidden
    /// row gives its height back to the docked stack.
    /// </summary>
    public class ZonePanelMask : ZonePanelBase
    {
        private System.Windows.Forms.Panel panelPredetection;
        private GalraRo.VstCheckBoxV01 checkMasksPredetection;

        public ZonePanelMask()
        {
            InitializeComponent();

            InsertSection(panelPredetection);
        }

        public void EnableMasksPredetection(bool bEnable)
        {
            checkMasksPredetection.Enabled = bEnable;
        }

        public void ShowMasksPredetection(bool bShow)
        {
            panelPredetection.Visible = bShow;
        }

        public void SetCheckMasksPredetection(bool bEnable)
        {
            checkMasksPredetection.Checked = bEnable;
        }

        /// <summary>
        /// Reads the box even while it is disabled or hidden, so the last state set stays readable.
        /// </summary>
        public bool GetCheckMasksPredetection()
        {
            return checkMasksPredetection.Checked;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelPredetection = new System.Windows.Forms.Panel();
            this.checkMasksPredetection = new GalraRo.VstCheckBoxV01();
            this.panelPredetection.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPredetection
            // 
            this.panelPredetection.Controls.Add(this.checkMasksPredetection);
            this.panelPredetection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPredetection.Name = "panelPredetection";
            this.panelPredetection.Size = new System.Drawing.Size(225, 28);
            this.panelPredetection.TabIndex = 10;
            // 
            // checkMasksPredetection
            // 
            this.checkMasksPredetection.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
            this.checkMasksPredetection.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkMasksPredetection.ForeColor = GalraRoDefines.SkinColor.Text;
            this.checkMasksPredetection.Location = new System.Drawing.Point(4, 3);
            this.checkMasksPredetection.Name = "checkMasksPredetection";
            this.checkMasksPredetection.Size = new System.Drawing.Size(202, 22);
            this.checkMasksPredetection.TabIndex = 0;
            this.checkMasksPredetection.Tag = "LB_MASKS_PREDETECTION";
            this.checkMasksPredetection.Text = "Masks pre-detection";
            // 
            // ZonePanelMask
            // 
            this.Name = "ZonePanelMask";
            this.panelPredetection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
