/*
 * Transition zone panel: the zone list, draw tools, zone priorities, pattern list and PTZ section of
 * its bases, plus a Toggle arrows button under the priorities that only raises ButtonToggleArrow
 * (the host turns the crossing direction arrows of its zones).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Adds a top-docked panel holding one button to the inherited zone panel sections, and
    /// forwards each click on that button as the ButtonToggleArrow event with empty arguments.
    /// </summary>
    public class ZonePanelTransition : ZonePanelPriorities
    {
        public event System.EventHandler ButtonToggleArrow;
        /// <summary>
        /// Raises ButtonToggleArrow with this panel as sender; when no handler is attached, the
        /// click is simply dropped.
        /// </summary>
        protected virtual void OnButtonToggleArrow(EventArgs e)
        {
            if (ButtonToggleArrow != null)
                ButtonToggleArrow(this, e);
        }

        private System.Windows.Forms.Panel panelArrow;
        private GalraRo.VstButtonV04 BtnToggleArrow;

        public ZonePanelTransition()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because panelArrow only exists once the designer
            // code has created it.
            InsertSection(panelArrow);
        }

        private void BtnToggleArrow_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonToggleArrow(new EventArgs());
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelArrow = new System.Windows.Forms.Panel();
            this.BtnToggleArrow = new GalraRo.VstButtonV04();
            this.panelArrow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArrow
            // 
            this.panelArrow.Controls.Add(this.BtnToggleArrow);
            this.panelArrow.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArrow.Name = "panelArrow";
            this.panelArrow.Size = new System.Drawing.Size(225, 36);
            this.panelArrow.TabIndex = 11;
            // 
            // BtnToggleArrow
            // 
            this.BtnToggleArrow.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnToggleArrow.Location = new System.Drawing.Point(4, 3);
            this.BtnToggleArrow.Name = "BtnToggleArrow";
            this.BtnToggleArrow.Size = new System.Drawing.Size(202, 30);
            this.BtnToggleArrow.TabIndex = 0;
            this.BtnToggleArrow.Tag = "BTN_TOGGLE_ARROW";
            this.BtnToggleArrow.Text = "Toggle arrows";
            this.BtnToggleArrow.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnToggleArrow_ButtonClick);
            // 
            // ZonePanelTransition
            // 
            this.Name = "ZonePanelTransition";
            this.panelArrow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
