/*
 * Perspective zone panel: the zone list (without reordering) and PTZ section of its base, without
 * draw tools or patterns, plus a section with the manual perspective zones check box (its user
 * changes raise PerspectiveZoneModeChanged, nParam1 1 when ticked), the Forward and Backward
 * buttons that move the selected zone's object (ButtonObjectMove, nParam1 1 forward and 0
 * backward, nParam2 the zone) and the detect obstructions check box.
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
    /// Hides the inherited draw and pattern panels and the zone list's reorder buttons, then
    /// inserts a section of two check boxes and two buttons. Only the manual mode box and the two
    /// buttons raise events; the obstruction box just holds state for the host's Get and Set. The
    /// move buttons share one handler that reads the zone selection at click time, so the event
    /// names the zone selected when the button was pressed.
    /// </summary>
    public class ZonePanelPerspective : ZonePanelBase
    {
        public event SimpleEventHandler ButtonObjectMove;
        protected virtual void OnButtonObjectMove(SimpleEventArgs e)
        {
            if (ButtonObjectMove != null)
                ButtonObjectMove(this, e);
        }

        public event SimpleEventHandler PerspectiveZoneModeChanged;
        protected virtual void OnPerspectiveZoneModeChanged(SimpleEventArgs e)
        {
            if (PerspectiveZoneModeChanged != null)
                PerspectiveZoneModeChanged(this, e);
        }

        private System.Windows.Forms.Panel panelPerspective;
        private GalraRo.VstCheckBoxV01 checkManualMode;
        private GalraRo.VstButtonV04 BtnObjectForward;
        private GalraRo.VstButtonV04 BtnObjectBackward;
        private GalraRo.VstCheckBoxV01 checkDetectObstructions;

        public ZonePanelPerspective()
        {
            InitializeComponent();

            panelDraw.Visible = false;
            panelPattern.Visible = false;
            // Setting BtnUpDownVisible false removes the reorder buttons, while the list still
            // provides the selected zone the move buttons act on.
            ListZones.BtnUpDownVisible = false;
            InsertSection(panelPerspective);
        }

        /// <summary>
        /// Ticks the manual mode box without raising PerspectiveZoneModeChanged.
        /// </summary>
        public void SetPerspectiveZonesMode(bool bManualMode)
        {
            m_bFilling = true;
            checkManualMode.Checked = bManualMode;
            m_bFilling = false;
        }

        public bool GetPerspectiveZonesMode()
        {
            return checkManualMode.Checked;
        }

        /// <summary>
        /// No handler is wired to this box, so setting it raises nothing and needs no m_bFilling
        /// guard.
        /// </summary>
        public void SetCheckDetectObstructions(bool bEnable)
        {
            checkDetectObstructions.Checked = bEnable;
        }

        public bool GetCheckDetectObstructions()
        {
            return checkDetectObstructions.Checked;
        }

        private void checkManualMode_CheckedChanged(object sender, EventArgs e)
        {
            // The second argument is a fixed false; only nParam1 carries the box's state.
            if (!m_bFilling)
                OnPerspectiveZoneModeChanged(new SimpleEventArgs(checkManualMode.Checked, false));
        }

        /// <summary>
        /// Both buttons act on the selected zone and do nothing while none is selected.
        /// </summary>
        private void BtnObjectMove_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nZone = ListZones.GetSelectedIndex();
            if (nZone < 0)
                return;

            // The direction comes from which button sent the click. With zone 2 selected, Backward
            // gives (false, 2) and Forward gives (true, 2).
            OnButtonObjectMove(new SimpleEventArgs(sender == BtnObjectForward, nZone));
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelPerspective = new System.Windows.Forms.Panel();
            this.checkManualMode = new GalraRo.VstCheckBoxV01();
            this.BtnObjectForward = new GalraRo.VstButtonV04();
            this.BtnObjectBackward = new GalraRo.VstButtonV04();
            this.checkDetectObstructions = new GalraRo.VstCheckBoxV01();
            this.panelPerspective.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPerspective
            // 
            this.panelPerspective.Controls.Add(this.checkManualMode);
            this.panelPerspective.Controls.Add(this.BtnObjectForward);
            this.panelPerspective.Controls.Add(this.BtnObjectBackward);
            this.panelPerspective.Controls.Add(this.checkDetectObstructions);
            this.panelPerspective.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPerspective.Name = "panelPerspective";
            this.panelPerspective.Size = new System.Drawing.Size(225, 90);
            this.panelPerspective.TabIndex = 10;
            // 
            // checkManualMode
            // 
            this.checkManualMode.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
            this.checkManualMode.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkManualMode.ForeColor = GalraRoDefines.SkinColor.Text;
            this.checkManualMode.Location = new System.Drawing.Point(4, 3);
            this.checkManualMode.Name = "checkManualMode";
            this.checkManualMode.Size = new System.Drawing.Size(202, 22);
            this.checkManualMode.TabIndex = 0;
            this.checkManualMode.Tag = "LB_PERSPECTIVE_MANUAL";
            this.checkManualMode.Text = "Manual perspective zones";
            this.checkManualMode.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkManualMode_CheckedChanged);
            // 
            // BtnObjectForward
            // 
            this.BtnObjectForward.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnObjectForward.Location = new System.Drawing.Point(4, 30);
            this.BtnObjectForward.Name = "BtnObjectForward";
            this.BtnObjectForward.Size = new System.Drawing.Size(100, 30);
            this.BtnObjectForward.TabIndex = 1;
            this.BtnObjectForward.Tag = "BTN_OBJECT_FORWARD";
            this.BtnObjectForward.Text = "Forward";
            this.BtnObjectForward.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnObjectMove_ButtonClick);
            // 
            // BtnObjectBackward
            // 
            this.BtnObjectBackward.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnObjectBackward.Location = new System.Drawing.Point(106, 30);
            this.BtnObjectBackward.Name = "BtnObjectBackward";
            this.BtnObjectBackward.Size = new System.Drawing.Size(100, 30);
            this.BtnObjectBackward.TabIndex = 2;
            this.BtnObjectBackward.Tag = "BTN_OBJECT_BACKWARD";
            this.BtnObjectBackward.Text = "Backward";
            this.BtnObjectBackward.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnObjectMove_ButtonClick);
            // 
            // checkDetectObstructions
            // 
            this.checkDetectObstructions.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
            this.checkDetectObstructions.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkDetectObstructions.ForeColor = GalraRoDefines.SkinColor.Text;
            this.checkDetectObstructions.Location = new System.Drawing.Point(4, 64);
            this.checkDetectObstructions.Name = "checkDetectObstructions";
            this.checkDetectObstructions.Size = new System.Drawing.Size(202, 22);
            this.checkDetectObstructions.TabIndex = 3;
            this.checkDetectObstructions.Tag = "LB_DETECT_OBSTRUCTIONS";
            this.checkDetectObstructions.Text = "Detect obstructions";
            // 
            // ZonePanelPerspective
            // 
            this.Name = "ZonePanelPerspective";
            this.panelPerspective.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
