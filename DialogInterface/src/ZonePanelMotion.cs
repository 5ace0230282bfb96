/*
 * Motion zone panel: the pattern list and PTZ section of its base, without zone list or draw tools,
 * plus two sliders (1 to 100) for the motion detection sensitivity and level. Moving either raises
 * MotionLevelsChanged with the sensitivity in nParam1 and the level in nParam2; the host's
 * SetMotionDetectionLevels raises nothing.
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
    /// Reuses the base panel for patterns and PTZ but hides its zone and draw panels, then inserts
    /// a section of two sliders. Both sliders feed one handler, which always reports the pair
    /// together rather than only the slider that moved. The base field m_bFilling is raised around
    /// host writes so they pass through without an event.
    /// </summary>
    public class ZonePanelMotion : ZonePanelBase
    {
        public event SimpleEventHandler MotionLevelsChanged;
        protected virtual void OnMotionLevelsChanged(SimpleEventArgs e)
        {
            if (MotionLevelsChanged != null)
                MotionLevelsChanged(this, e);
        }

        private System.Windows.Forms.Panel panelMotion;
        private GalraRo.VstLabelV02 lbSensibility;
        private GalraRo.VstSliderV01 sliderSensibility;
        private GalraRo.VstLabelV02 lbMotionLevel;
        private GalraRo.VstSliderV01 sliderMotionLevel;

        public ZonePanelMotion()
        {
            InitializeComponent();

            panelZones.Visible = false;
            panelDraw.Visible = false;
            InsertSection(panelMotion);
        }

        /// <summary>
        /// The ref arguments are only written, so whatever the caller passes in is ignored.
        /// </summary>
        public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
        {
            nSensibility = sliderSensibility.Value;
            nMotionLevel = sliderMotionLevel.Value;
        }

        /// <summary>
        /// Values are kept within the sliders' 1 to 100.
        /// </summary>
        public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
        {
            // Without the flag, each assignment could raise the event on its own. Setting (30, 70)
            // from (50, 50) could first report (30, 50), a pair the host never asked for.
            m_bFilling = true;
            sliderSensibility.Value = nSensibility;
            sliderMotionLevel.Value = nMotionLevel;
            m_bFilling = false;
        }

        private void slider_ValueChanged(object sender, SimpleEventArgs e)
        {
            if (!m_bFilling)
                OnMotionLevelsChanged(new SimpleEventArgs(sliderSensibility.Value, sliderMotionLevel.Value));
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelMotion = new System.Windows.Forms.Panel();
            this.lbSensibility = new GalraRo.VstLabelV02();
            this.sliderSensibility = new GalraRo.VstSliderV01();
            this.lbMotionLevel = new GalraRo.VstLabelV02();
            this.sliderMotionLevel = new GalraRo.VstSliderV01();
            this.panelMotion.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMotion
            // 
            this.panelMotion.Controls.Add(this.lbSensibility);
            this.panelMotion.Controls.Add(this.sliderSensibility);
            this.panelMotion.Controls.Add(this.lbMotionLevel);
            this.panelMotion.Controls.Add(this.sliderMotionLevel);
            this.panelMotion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMotion.Name = "panelMotion";
            this.panelMotion.Size = new System.Drawing.Size(225, 148);
            this.panelMotion.TabIndex = 10;
            // 
            // lbSensibility
            // 
            this.lbSensibility.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbSensibility.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbSensibility.Location = new System.Drawing.Point(4, 2);
            this.lbSensibility.Name = "lbSensibility";
            this.lbSensibility.Size = new System.Drawing.Size(202, 22);
            this.lbSensibility.TabIndex = 0;
            this.lbSensibility.Tag = "LB_SENSIBILITY";
            this.lbSensibility.Text = "Sensitivity";
            // 
            // sliderSensibility
            // 
            this.sliderSensibility.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.sliderSensibility.Location = new System.Drawing.Point(4, 24);
            this.sliderSensibility.Maximum = 100;
            this.sliderSensibility.Minimum = 1;
            this.sliderSensibility.Name = "sliderSensibility";
            this.sliderSensibility.ShowCaption = true;
            this.sliderSensibility.Size = new System.Drawing.Size(202, 48);
            this.sliderSensibility.TabIndex = 1;
            this.sliderSensibility.Value = 50;
            this.sliderSensibility.ValueChanged += new GarneNix.SimpleEventHandler(this.slider_ValueChanged);
            // 
            // lbMotionLevel
            // 
            this.lbMotionLevel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbMotionLevel.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbMotionLevel.Location = new System.Drawing.Point(4, 74);
            this.lbMotionLevel.Name = "lbMotionLevel";
            this.lbMotionLevel.Size = new System.Drawing.Size(202, 22);
            this.lbMotionLevel.TabIndex = 2;
            this.lbMotionLevel.Tag = "LB_MOTION_LEVEL";
            this.lbMotionLevel.Text = "Motion level";
            // 
            // sliderMotionLevel
            // 
            this.sliderMotionLevel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.sliderMotionLevel.Location = new System.Drawing.Point(4, 96);
            this.sliderMotionLevel.Maximum = 100;
            this.sliderMotionLevel.Minimum = 1;
            this.sliderMotionLevel.Name = "sliderMotionLevel";
            this.sliderMotionLevel.ShowCaption = true;
            this.sliderMotionLevel.Size = new System.Drawing.Size(202, 48);
            this.sliderMotionLevel.TabIndex = 3;
            this.sliderMotionLevel.Value = 50;
            this.sliderMotionLevel.ValueChanged += new GarneNix.SimpleEventHandler(this.slider_ValueChanged);
            // 
            // ZonePanelMotion
            // 
            this.Name = "ZonePanelMotion";
            this.panelMotion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
