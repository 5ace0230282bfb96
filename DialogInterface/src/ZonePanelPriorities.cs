/*
 * Common part of the detection and transition zone panels: under the draw tools, a section showing
 * the selected zone's priorities (zone, person, vehicle, other), whether a bridge preset is called
 * when it triggers, which one and during how long. The user's changes go straight into the zone's
 * record, which the host reads back with the Get* calls; the section is disabled while no zone is
 * selected. Priority and duration values are the combo indexes (0 to MAX_PRIORITY, 0 to
 * MAX_DURING), and the preset number is the index in the bridge preset list.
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
    /// Inserts one shared section under the base draw tools and mirrors the selected zone's record
    /// in it in both directions. ShowSelectedZone copies the record into the controls under
    /// m_bFilling. The change handlers copy the user's picks back into the same record, skipping
    /// while filling or while no zone is selected. The bridge preset list is supplied by the host,
    /// and both calls that change it re-run ShowSelectedZone. FillNumbers and MAX_PRIORITY are
    /// protected, and the detection panel reuses them for its background combos.
    /// </summary>
    public class ZonePanelPriorities : ZonePanelBase
    {
        /// <summary>
        /// Highest priority offered; the background defaults (up to 4) fit in.
        /// </summary>
        protected const int MAX_PRIORITY = 4;
        /// <summary>
        /// ComboDuring gets 61 items, "0" to "60", since FillNumbers includes nMax.
        /// </summary>
        protected const int MAX_DURING = 60;

        private System.Windows.Forms.Panel panelPriorities;
        private GalraRo.VstLabelV02 lbPriorities;
        private GalraRo.VstLabelV02 lbPriorityZone;
        private GalraRo.VstComboBoxV03 ComboPriorityZone;
        private GalraRo.VstLabelV02 lbPriorityPerson;
        private GalraRo.VstComboBoxV03 ComboPriorityPerson;
        private GalraRo.VstLabelV02 lbPriorityVehicule;
        private GalraRo.VstComboBoxV03 ComboPriorityVehicule;
        private GalraRo.VstLabelV02 lbPriorityOther;
        private GalraRo.VstComboBoxV03 ComboPriorityOther;
        private GalraRo.VstCheckBoxV01 checkCallPreset;
        private GalraRo.VstComboBoxV03 ComboBridgePreset;
        private GalraRo.VstLabelV02 lbDuring;
        private GalraRo.VstComboBoxV03 ComboDuring;

        public ZonePanelPriorities()
        {
            InitializeComponent();

            FillNumbers(ComboPriorityZone, MAX_PRIORITY);
            FillNumbers(ComboPriorityPerson, MAX_PRIORITY);
            FillNumbers(ComboPriorityVehicule, MAX_PRIORITY);
            FillNumbers(ComboPriorityOther, MAX_PRIORITY);
            FillNumbers(ComboDuring, MAX_DURING);

            InsertSection(panelPriorities);
            // Run once at the end so the section starts out matching the current selection,
            // cleared and disabled when GetZoneParams finds no zone.
            ShowSelectedZone();
        }

        /// <summary>
        /// Fills the combo with "0" to nMax, so an item's index is its value.
        /// </summary>
        protected static void FillNumbers(VstComboBoxV03 oCombo, int nMax)
        {
            // Clearing first lets a combo be refilled without a second run of numbers; nMax 4
            // gives five items, "0" to "4".
            oCombo.Clear();
            for (int n = 0; n <= nMax; n++)
                oCombo.AddString(n.ToString());
        }

        /// <summary>
        /// Appends a zone with all its values; the same refusal as AddZone(sName).
        /// </summary>
        public bool AddZone(String sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther, Boolean bCallPreset, int nPresetNo, int nDuring)
        {
            if (!AddZone(sName))
                return false;

            // The values go into the last record of m_oZoneParams, relying on it being the one
            // AddZone(sName) just appended. The controls are not refreshed here.
            CZoneParams oParams = m_oZoneParams[m_oZoneParams.Count - 1];
            oParams.m_nPriorityZone = nPriorityZone;
            oParams.m_nPriorityPerson = nPriorityPerson;
            oParams.m_nPriorityVehicule = nPriorityVehicule;
            oParams.m_nPriorityOther = nPriorityOther;
            oParams.m_bCallPreset = bCallPreset;
            oParams.m_nPresetNo = nPresetNo;
            oParams.m_nDuring = nDuring;
            return true;
        }

        /// <summary>
        /// The zone's values; outside the list, the defaults a new zone gets.
        /// </summary>
        public int GetPriorityZone(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nPriorityZone : ZonePriorities.DefaultZone;
        }

        public int GetPriorityPerson(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nPriorityPerson : ZonePriorities.DefaultPerson;
        }

        public int GetPriorityVehicule(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nPriorityVehicule : ZonePriorities.DefaultVehicule;
        }

        public int GetPriorityOther(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nPriorityOther : ZonePriorities.DefaultOther;
        }

        /// <summary>
        /// Outside the list, no preset is called, the preset number is 0 and the duration is the
        /// base DEFAULT_DURING.
        /// </summary>
        public bool GetCallPreset(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) && oParams.m_bCallPreset;
        }

        public int GetPresetNo(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nPresetNo : 0;
        }

        public int GetDuring(int nZone)
        {
            CZoneParams oParams = GetZoneParams(nZone);
            return (oParams != null) ? oParams.m_nDuring : DEFAULT_DURING;
        }

        /// <summary>
        /// The bridge preset list a zone's preset number indexes.
        /// </summary>
        public void ClearBridgePresetList()
        {
            // ShowSelectedZone runs again so the preset combo's selection is reapplied from the
            // zone's m_nPresetNo against the list's new contents.
            ComboBridgePreset.Clear();
            ShowSelectedZone();
        }

        public void AddBridgePreset(String sName)
        {
            // Reapplied after every added name, so the stored number is matched again as the list
            // grows.
            ComboBridgePreset.AddString(sName);
            ShowSelectedZone();
        }

        protected override void ShowSelectedZone()
        {
            CZoneParams oParams = GetZoneParams(ListZones.GetSelectedIndex());

            // m_bFilling keeps the change handlers from writing these displayed values back into
            // the record. With no zone, each combo is set to -1 and the box is cleared.
            m_bFilling = true;
            ComboPriorityZone.SelectedIndex = (oParams != null) ? oParams.m_nPriorityZone : -1;
            ComboPriorityPerson.SelectedIndex = (oParams != null) ? oParams.m_nPriorityPerson : -1;
            ComboPriorityVehicule.SelectedIndex = (oParams != null) ? oParams.m_nPriorityVehicule : -1;
            ComboPriorityOther.SelectedIndex = (oParams != null) ? oParams.m_nPriorityOther : -1;
            checkCallPreset.Checked = (oParams != null) && oParams.m_bCallPreset;
            ComboBridgePreset.SelectedIndex = (oParams != null) ? oParams.m_nPresetNo : -1;
            ComboDuring.SelectedIndex = (oParams != null) ? oParams.m_nDuring : -1;
            m_bFilling = false;

            // Set here as well as in the box's handler, so the preset combo follows the box even
            // when assigning Checked raised no event.
            ComboBridgePreset.Enabled = checkCallPreset.Checked;
            panelPriorities.Enabled = (oParams != null);
        }

        /// <summary>
        /// Each combo writes its value into the selected zone's record.
        /// </summary>
        private void ComboZoneValue_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            CZoneParams oParams = GetZoneParams(ListZones.GetSelectedIndex());
            if (m_bFilling || (oParams == null))
                return;

            // e.nParam1 is taken as the new value, which matches the item since items start at
            // "0": the person combo reporting 3 sets m_nPriorityPerson to 3. Exactly one test
            // matches each wired combo; any other sender changes nothing.
            int nValue = (int)e.nParam1;
            if (sender == ComboPriorityZone)        oParams.m_nPriorityZone = nValue;
            if (sender == ComboPriorityPerson)      oParams.m_nPriorityPerson = nValue;
            if (sender == ComboPriorityVehicule)    oParams.m_nPriorityVehicule = nValue;
            if (sender == ComboPriorityOther)       oParams.m_nPriorityOther = nValue;
            if (sender == ComboBridgePreset)        oParams.m_nPresetNo = nValue;
            if (sender == ComboDuring)              oParams.m_nDuring = nValue;
        }

        private void checkCallPreset_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is updated before the guard, so the preset combo follows the box during
            // filling and when no zone is selected too.
            ComboBridgePreset.Enabled = checkCallPreset.Checked;

            CZoneParams oParams = GetZoneParams(ListZones.GetSelectedIndex());
            if (m_bFilling || (oParams == null))
                return;

            oParams.m_bCallPreset = checkCallPreset.Checked;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelPriorities = new System.Windows.Forms.Panel();
            this.lbPriorities = new GalraRo.VstLabelV02();
            this.lbPriorityZone = new GalraRo.VstLabelV02();
            this.ComboPriorityZone = new GalraRo.VstComboBoxV03();
            this.lbPriorityPerson = new GalraRo.VstLabelV02();
            this.ComboPriorityPerson = new GalraRo.VstComboBoxV03();
            this.lbPriorityVehicule = new GalraRo.VstLabelV02();
            this.ComboPriorityVehicule = new GalraRo.VstComboBoxV03();
            this.lbPriorityOther = new GalraRo.VstLabelV02();
            this.ComboPriorityOther = new GalraRo.VstComboBoxV03();
            this.checkCallPreset = new GalraRo.VstCheckBoxV01();
            this.ComboBridgePreset = new GalraRo.VstComboBoxV03();
            this.lbDuring = new GalraRo.VstLabelV02();
            this.ComboDuring = new GalraRo.VstComboBoxV03();
            this.panelPriorities.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPriorities
            // 
            this.panelPriorities.Controls.Add(this.lbPriorities);
            this.panelPriorities.Controls.Add(this.lbPriorityZone);
            this.panelPriorities.Controls.Add(this.ComboPriorityZone);
            this.panelPriorities.Controls.Add(this.lbPriorityPerson);
            this.panelPriorities.Controls.Add(this.ComboPriorityPerson);
            this.panelPriorities.Controls.Add(this.lbPriorityVehicule);
            this.panelPriorities.Controls.Add(this.ComboPriorityVehicule);
            this.panelPriorities.Controls.Add(this.lbPriorityOther);
            this.panelPriorities.Controls.Add(this.ComboPriorityOther);
            this.panelPriorities.Controls.Add(this.checkCallPreset);
            this.panelPriorities.Controls.Add(this.ComboBridgePreset);
            this.panelPriorities.Controls.Add(this.lbDuring);
            this.panelPriorities.Controls.Add(this.ComboDuring);
            this.panelPriorities.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPriorities.Name = "panelPriorities";
            this.panelPriorities.Size = new System.Drawing.Size(225, 134);
            this.panelPriorities.TabIndex = 10;
            // 
            // lbPriorities
            // 
            this.lbPriorities.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPriorities.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPriorities.Location = new System.Drawing.Point(4, 2);
            this.lbPriorities.Name = "lbPriorities";
            this.lbPriorities.Size = new System.Drawing.Size(202, 22);
            this.lbPriorities.TabIndex = 0;
            this.lbPriorities.Tag = "LB_ZONE_PRIORITIES";
            this.lbPriorities.Text = "Zone priorities";
            // 
            // lbPriorityZone
            // 
            this.lbPriorityZone.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPriorityZone.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPriorityZone.Location = new System.Drawing.Point(4, 30);
            this.lbPriorityZone.Name = "lbPriorityZone";
            this.lbPriorityZone.Size = new System.Drawing.Size(56, 22);
            this.lbPriorityZone.TabIndex = 1;
            this.lbPriorityZone.Tag = "LB_PRIORITY_ZONE";
            this.lbPriorityZone.Text = "Zone";
            // 
            // ComboPriorityZone
            // 
            this.ComboPriorityZone.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPriorityZone.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPriorityZone.Location = new System.Drawing.Point(60, 28);
            this.ComboPriorityZone.Name = "ComboPriorityZone";
            this.ComboPriorityZone.SelectedIndex = -1;
            this.ComboPriorityZone.Size = new System.Drawing.Size(42, 24);
            this.ComboPriorityZone.TabIndex = 2;
            this.ComboPriorityZone.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // lbPriorityPerson
            // 
            this.lbPriorityPerson.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPriorityPerson.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPriorityPerson.Location = new System.Drawing.Point(106, 30);
            this.lbPriorityPerson.Name = "lbPriorityPerson";
            this.lbPriorityPerson.Size = new System.Drawing.Size(56, 22);
            this.lbPriorityPerson.TabIndex = 3;
            this.lbPriorityPerson.Tag = "LB_PRIORITY_PERSON";
            this.lbPriorityPerson.Text = "Person";
            // 
            // ComboPriorityPerson
            // 
            this.ComboPriorityPerson.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPriorityPerson.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPriorityPerson.Location = new System.Drawing.Point(162, 28);
            this.ComboPriorityPerson.Name = "ComboPriorityPerson";
            this.ComboPriorityPerson.SelectedIndex = -1;
            this.ComboPriorityPerson.Size = new System.Drawing.Size(44, 24);
            this.ComboPriorityPerson.TabIndex = 4;
            this.ComboPriorityPerson.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // lbPriorityVehicule
            // 
            this.lbPriorityVehicule.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPriorityVehicule.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPriorityVehicule.Location = new System.Drawing.Point(4, 56);
            this.lbPriorityVehicule.Name = "lbPriorityVehicule";
            this.lbPriorityVehicule.Size = new System.Drawing.Size(56, 22);
            this.lbPriorityVehicule.TabIndex = 5;
            this.lbPriorityVehicule.Tag = "LB_PRIORITY_VEHICULE";
            this.lbPriorityVehicule.Text = "Vehicle";
            // 
            // ComboPriorityVehicule
            // 
            this.ComboPriorityVehicule.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPriorityVehicule.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPriorityVehicule.Location = new System.Drawing.Point(60, 54);
            this.ComboPriorityVehicule.Name = "ComboPriorityVehicule";
            this.ComboPriorityVehicule.SelectedIndex = -1;
            this.ComboPriorityVehicule.Size = new System.Drawing.Size(42, 24);
            this.ComboPriorityVehicule.TabIndex = 6;
            this.ComboPriorityVehicule.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // lbPriorityOther
            // 
            this.lbPriorityOther.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPriorityOther.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPriorityOther.Location = new System.Drawing.Point(106, 56);
            this.lbPriorityOther.Name = "lbPriorityOther";
            this.lbPriorityOther.Size = new System.Drawing.Size(56, 22);
            this.lbPriorityOther.TabIndex = 7;
            this.lbPriorityOther.Tag = "LB_PRIORITY_OTHER";
            this.lbPriorityOther.Text = "Other";
            // 
            // ComboPriorityOther
            // 
            this.ComboPriorityOther.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPriorityOther.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPriorityOther.Location = new System.Drawing.Point(162, 54);
            this.ComboPriorityOther.Name = "ComboPriorityOther";
            this.ComboPriorityOther.SelectedIndex = -1;
            this.ComboPriorityOther.Size = new System.Drawing.Size(44, 24);
            this.ComboPriorityOther.TabIndex = 8;
            this.ComboPriorityOther.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // checkCallPreset
            // 
            this.checkCallPreset.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
            this.checkCallPreset.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkCallPreset.ForeColor = GalraRoDefines.SkinColor.Text;
            this.checkCallPreset.Location = new System.Drawing.Point(4, 82);
            this.checkCallPreset.Name = "checkCallPreset";
            this.checkCallPreset.Size = new System.Drawing.Size(100, 22);
            this.checkCallPreset.TabIndex = 9;
            this.checkCallPreset.Tag = "LB_CALL_PRESET";
            this.checkCallPreset.Text = "Call preset";
            this.checkCallPreset.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkCallPreset_CheckedChanged);
            // 
            // ComboBridgePreset
            // 
            this.ComboBridgePreset.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboBridgePreset.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboBridgePreset.Location = new System.Drawing.Point(106, 80);
            this.ComboBridgePreset.Name = "ComboBridgePreset";
            this.ComboBridgePreset.SelectedIndex = -1;
            this.ComboBridgePreset.Size = new System.Drawing.Size(100, 24);
            this.ComboBridgePreset.TabIndex = 10;
            this.ComboBridgePreset.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // lbDuring
            // 
            this.lbDuring.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbDuring.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbDuring.Location = new System.Drawing.Point(4, 108);
            this.lbDuring.Name = "lbDuring";
            this.lbDuring.Size = new System.Drawing.Size(100, 22);
            this.lbDuring.TabIndex = 11;
            this.lbDuring.Tag = "LB_DURING";
            this.lbDuring.Text = "During";
            // 
            // ComboDuring
            // 
            this.ComboDuring.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboDuring.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboDuring.Location = new System.Drawing.Point(106, 106);
            this.ComboDuring.Name = "ComboDuring";
            this.ComboDuring.SelectedIndex = -1;
            this.ComboDuring.Size = new System.Drawing.Size(100, 24);
            this.ComboDuring.TabIndex = 12;
            this.ComboDuring.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboZoneValue_SelectedIndexChanged);
            // 
            // ZonePanelPriorities
            // 
            this.Name = "ZonePanelPriorities";
            this.panelPriorities.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
