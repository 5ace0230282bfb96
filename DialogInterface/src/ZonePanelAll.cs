/*
 * Overview panel of all zone types: the PTZ section of its base, without zone list, draw tools or
 * the single pattern list, plus one pattern list per zone type that has patterns (masking,
 * detection, transition, motion), addressed by the ZoneTypes value. EnableZoneTypes enables the
 * rows of the types the camera has. A user's pick raises PatternChanged with the pattern in
 * nParam1 and the zone type in nParam2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriveVan;
using GalraRo;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Shows one label and combo per patterned zone type in place of the base panel's zone list,
    /// draw tools and single pattern list. The host fills and selects each combo by its ZoneTypes
    /// value, which GetPatternCombo maps to a combo or to null. All four combos share one
    /// SelectedIndexChanged handler, which works out the zone type from the sender and passes the
    /// change on through OnPatternChanged.
    /// </summary>
    public class ZonePanelAll : ZonePanelBase
    {
        private System.Windows.Forms.Panel panelPatterns;
        private GalraRo.VstLabelV02 lbPatternMask;
        private GalraRo.VstComboBoxV03 ComboPatternMask;
        private GalraRo.VstLabelV02 lbPatternDetection;
        private GalraRo.VstComboBoxV03 ComboPatternDetection;
        private GalraRo.VstLabelV02 lbPatternTransition;
        private GalraRo.VstComboBoxV03 ComboPatternTransition;
        private GalraRo.VstLabelV02 lbPatternMotion;
        private GalraRo.VstComboBoxV03 ComboPatternMotion;

        public ZonePanelAll()
        {
            InitializeComponent();

            // The base panel's own sections are hidden before panelPatterns is inserted, so only
            // the PTZ part of the base stays in view.
            panelZones.Visible = false;
            panelDraw.Visible = false;
            panelPattern.Visible = false;
            InsertSection(panelPatterns);
        }

        public void EnableZoneTypes(bool bMask, bool bDetection, bool bTransition, bool bMotion)
        {
            // Each row's label and combo are switched together. A disabled combo keeps its items
            // and selection.
            lbPatternMask.Enabled = bMask;
            ComboPatternMask.Enabled = bMask;
            lbPatternDetection.Enabled = bDetection;
            ComboPatternDetection.Enabled = bDetection;
            lbPatternTransition.Enabled = bTransition;
            ComboPatternTransition.Enabled = bTransition;
            lbPatternMotion.Enabled = bMotion;
            ComboPatternMotion.Enabled = bMotion;
        }

        /// <summary>
        /// The pattern list of a zone type, or null for a type without one (perspective, all).
        /// </summary>
        private VstComboBoxV03 GetPatternCombo(int nZoneType)
        {
            switch (nZoneType)
            {
                case ZoneTypes.Masking:     return ComboPatternMask;
                case ZoneTypes.Detection:   return ComboPatternDetection;
                case ZoneTypes.Transition:  return ComboPatternTransition;
                case ZoneTypes.Motion:      return ComboPatternMotion;
                default:                    return null;
            }
        }

        /// <summary>
        /// The four calls below do nothing (GetPattern gives 0) for a type without patterns.
        /// </summary>
        public void ClearPatternList(int nZoneType)
        {
            VstComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            if (oCombo != null)
                oCombo.Clear();
        }

        public void AddPattern(String sName, int nZoneType)
        {
            VstComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            if (oCombo != null)
                oCombo.AddString(sName);
        }

        /// <summary>
        /// Selects the pattern without raising PatternChanged.
        /// </summary>
        public void SetPattern(int nIndex, int nZoneType)
        {
            VstComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            if (oCombo != null)
                oCombo.SelectedIndex = nIndex;
        }

        public int GetPattern(int nZoneType)
        {
            VstComboBoxV03 oCombo = GetPatternCombo(nZoneType);
            // A list with no selection returns its own SelectedIndex, which the designer starts at
            // -1.
            return (oCombo != null) ? oCombo.SelectedIndex : 0;
        }

        private void ComboPatternType_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Masking is the default, so any sender other than the three checked below counts as
            // the mask combo. At most one of the checks can match.
            int nZoneType = ZoneTypes.Masking;
            if (sender == ComboPatternDetection)    nZoneType = ZoneTypes.Detection;
            if (sender == ComboPatternTransition)   nZoneType = ZoneTypes.Transition;
            if (sender == ComboPatternMotion)       nZoneType = ZoneTypes.Motion;

            // The combo's nParam1 is passed on unchanged. A new args object is built because the
            // zone type must go in nParam2.
            OnPatternChanged(new SimpleEventArgs(e.nParam1, nZoneType));
        }

        #region Component Designer generated code

        /// <summary>
        /// Rows are 28 px apart (y 4, 32, 60, 88). With 22 px labels the last row ends at 110,
        /// inside the 114 px panel docked to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPatterns = new System.Windows.Forms.Panel();
            this.lbPatternMask = new GalraRo.VstLabelV02();
            this.ComboPatternMask = new GalraRo.VstComboBoxV03();
            this.lbPatternDetection = new GalraRo.VstLabelV02();
            this.ComboPatternDetection = new GalraRo.VstComboBoxV03();
            this.lbPatternTransition = new GalraRo.VstLabelV02();
            this.ComboPatternTransition = new GalraRo.VstComboBoxV03();
            this.lbPatternMotion = new GalraRo.VstLabelV02();
            this.ComboPatternMotion = new GalraRo.VstComboBoxV03();
            this.panelPatterns.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPatterns
            // 
            this.panelPatterns.Controls.Add(this.lbPatternMask);
            this.panelPatterns.Controls.Add(this.ComboPatternMask);
            this.panelPatterns.Controls.Add(this.lbPatternDetection);
            this.panelPatterns.Controls.Add(this.ComboPatternDetection);
            this.panelPatterns.Controls.Add(this.lbPatternTransition);
            this.panelPatterns.Controls.Add(this.ComboPatternTransition);
            this.panelPatterns.Controls.Add(this.lbPatternMotion);
            this.panelPatterns.Controls.Add(this.ComboPatternMotion);
            this.panelPatterns.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPatterns.Name = "panelPatterns";
            this.panelPatterns.Size = new System.Drawing.Size(225, 114);
            this.panelPatterns.TabIndex = 10;
            // 
            // lbPatternMask
            // 
            this.lbPatternMask.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPatternMask.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPatternMask.Location = new System.Drawing.Point(4, 4);
            this.lbPatternMask.Name = "lbPatternMask";
            this.lbPatternMask.Size = new System.Drawing.Size(84, 22);
            this.lbPatternMask.TabIndex = 0;
            this.lbPatternMask.Tag = "LB_PATTERN_MASKING";
            this.lbPatternMask.Text = "Masking";
            // 
            // ComboPatternMask
            // 
            this.ComboPatternMask.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPatternMask.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPatternMask.Location = new System.Drawing.Point(90, 2);
            this.ComboPatternMask.Name = "ComboPatternMask";
            this.ComboPatternMask.SelectedIndex = -1;
            this.ComboPatternMask.Size = new System.Drawing.Size(116, 24);
            this.ComboPatternMask.TabIndex = 1;
            this.ComboPatternMask.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboPatternType_SelectedIndexChanged);
            // 
            // lbPatternDetection
            // 
            this.lbPatternDetection.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPatternDetection.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPatternDetection.Location = new System.Drawing.Point(4, 32);
            this.lbPatternDetection.Name = "lbPatternDetection";
            this.lbPatternDetection.Size = new System.Drawing.Size(84, 22);
            this.lbPatternDetection.TabIndex = 2;
            this.lbPatternDetection.Tag = "LB_PATTERN_DETECTION";
            this.lbPatternDetection.Text = "Detection";
            // 
            // ComboPatternDetection
            // 
            this.ComboPatternDetection.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPatternDetection.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPatternDetection.Location = new System.Drawing.Point(90, 30);
            this.ComboPatternDetection.Name = "ComboPatternDetection";
            this.ComboPatternDetection.SelectedIndex = -1;
            this.ComboPatternDetection.Size = new System.Drawing.Size(116, 24);
            this.ComboPatternDetection.TabIndex = 3;
            this.ComboPatternDetection.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboPatternType_SelectedIndexChanged);
            // 
            // lbPatternTransition
            // 
            this.lbPatternTransition.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPatternTransition.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPatternTransition.Location = new System.Drawing.Point(4, 60);
            this.lbPatternTransition.Name = "lbPatternTransition";
            this.lbPatternTransition.Size = new System.Drawing.Size(84, 22);
            this.lbPatternTransition.TabIndex = 4;
            this.lbPatternTransition.Tag = "LB_PATTERN_TRANSITION";
            this.lbPatternTransition.Text = "Transition";
            // 
            // ComboPatternTransition
            // 
            this.ComboPatternTransition.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPatternTransition.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPatternTransition.Location = new System.Drawing.Point(90, 58);
            this.ComboPatternTransition.Name = "ComboPatternTransition";
            this.ComboPatternTransition.SelectedIndex = -1;
            this.ComboPatternTransition.Size = new System.Drawing.Size(116, 24);
            this.ComboPatternTransition.TabIndex = 5;
            this.ComboPatternTransition.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboPatternType_SelectedIndexChanged);
            // 
            // lbPatternMotion
            // 
            this.lbPatternMotion.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPatternMotion.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPatternMotion.Location = new System.Drawing.Point(4, 88);
            this.lbPatternMotion.Name = "lbPatternMotion";
            this.lbPatternMotion.Size = new System.Drawing.Size(84, 22);
            this.lbPatternMotion.TabIndex = 6;
            this.lbPatternMotion.Tag = "LB_PATTERN_MOTION";
            this.lbPatternMotion.Text = "Motion";
            // 
            // ComboPatternMotion
            // 
            this.ComboPatternMotion.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPatternMotion.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPatternMotion.Location = new System.Drawing.Point(90, 86);
            this.ComboPatternMotion.Name = "ComboPatternMotion";
            this.ComboPatternMotion.SelectedIndex = -1;
            this.ComboPatternMotion.Size = new System.Drawing.Size(116, 24);
            this.ComboPatternMotion.TabIndex = 7;
            this.ComboPatternMotion.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboPatternType_SelectedIndexChanged);
            // 
            // ZonePanelAll
            // 
            this.Name = "ZonePanelAll";
            this.panelPatterns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
