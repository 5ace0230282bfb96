/*
 * Detection zone panel: the zone list, draw tools, zone priorities, pattern list and PTZ section of
 * its bases, plus the background priorities (person, vehicle, other) that apply outside every
 * zone. Those three are combo indexes like the zone priorities, start at the ZonePriorities
 * background defaults and are only read and written by the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriveVan;
using GalraRo;

namespace DialogInterface
{
    /// <summary>
    /// Adds a third section under the inherited zone priorities, holding three priority combos that
    /// belong to no single zone. The constructor fills each combo with the same 0 to MAX_PRIORITY
    /// run as the zone combos, selects the defaults and only then inserts panelBkg, so the section
    /// arrives complete. No handler is wired to these combos. A user's pick is kept only as the
    /// combo's selected index until the host calls a getter, and no zone record is touched.
    /// </summary>
    public class ZonePanelDetection : ZonePanelPriorities
    {
        private System.Windows.Forms.Panel panelBkg;
        private GalraRo.VstLabelV02 lbBkg;
        private GalraRo.VstLabelV02 lbBkgPerson;
        private GalraRo.VstComboBoxV03 ComboBkgPerson;
        private GalraRo.VstLabelV02 lbBkgVehicule;
        private GalraRo.VstComboBoxV03 ComboBkgVehicule;
        private GalraRo.VstLabelV02 lbBkgOther;
        private GalraRo.VstComboBoxV03 ComboBkgOther;

        public ZonePanelDetection()
        {
            InitializeComponent();

            // Filling comes before selection, because an index only names an item once the items
            // exist.
            FillNumbers(ComboBkgPerson, MAX_PRIORITY);
            FillNumbers(ComboBkgVehicule, MAX_PRIORITY);
            FillNumbers(ComboBkgOther, MAX_PRIORITY);
            ComboBkgPerson.SelectedIndex = ZonePriorities.DefaultBkgPerson;
            ComboBkgVehicule.SelectedIndex = ZonePriorities.DefaultBkgVehicule;
            ComboBkgOther.SelectedIndex = ZonePriorities.DefaultBkgOther;

            InsertSection(panelBkg);
        }

        /// <summary>
        /// The index is the priority itself, since FillNumbers starts the list at "0"; picking "2"
        /// returns 2.
        /// </summary>
        public int GetBkgPriorityPerson()
        {
            return ComboBkgPerson.SelectedIndex;
        }

        public int GetBkgPriorityVehicule()
        {
            return ComboBkgVehicule.SelectedIndex;
        }

        public int GetBkgPriorityOther()
        {
            return ComboBkgOther.SelectedIndex;
        }

        public void SetBkgPriorityPerson(int nPriority)
        {
            ComboBkgPerson.SelectedIndex = nPriority;
        }

        public void SetBkgPriorityVehicule(int nPriority)
        {
            ComboBkgVehicule.SelectedIndex = nPriority;
        }

        public void SetBkgPriorityOther(int nPriority)
        {
            ComboBkgOther.SelectedIndex = nPriority;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelBkg = new System.Windows.Forms.Panel();
            this.lbBkg = new GalraRo.VstLabelV02();
            this.lbBkgPerson = new GalraRo.VstLabelV02();
            this.ComboBkgPerson = new GalraRo.VstComboBoxV03();
            this.lbBkgVehicule = new GalraRo.VstLabelV02();
            this.ComboBkgVehicule = new GalraRo.VstComboBoxV03();
            this.lbBkgOther = new GalraRo.VstLabelV02();
            this.ComboBkgOther = new GalraRo.VstComboBoxV03();
            this.panelBkg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBkg
            // 
            this.panelBkg.Controls.Add(this.lbBkg);
            this.panelBkg.Controls.Add(this.lbBkgPerson);
            this.panelBkg.Controls.Add(this.ComboBkgPerson);
            this.panelBkg.Controls.Add(this.lbBkgVehicule);
            this.panelBkg.Controls.Add(this.ComboBkgVehicule);
            this.panelBkg.Controls.Add(this.lbBkgOther);
            this.panelBkg.Controls.Add(this.ComboBkgOther);
            this.panelBkg.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBkg.Name = "panelBkg";
            this.panelBkg.Size = new System.Drawing.Size(225, 82);
            this.panelBkg.TabIndex = 11;
            // 
            // lbBkg
            // 
            this.lbBkg.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbBkg.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbBkg.Location = new System.Drawing.Point(4, 2);
            this.lbBkg.Name = "lbBkg";
            this.lbBkg.Size = new System.Drawing.Size(202, 22);
            this.lbBkg.TabIndex = 0;
            this.lbBkg.Tag = "LB_BKG_PRIORITIES";
            this.lbBkg.Text = "Background priorities";
            // 
            // lbBkgPerson
            // 
            this.lbBkgPerson.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbBkgPerson.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbBkgPerson.Location = new System.Drawing.Point(4, 30);
            this.lbBkgPerson.Name = "lbBkgPerson";
            this.lbBkgPerson.Size = new System.Drawing.Size(56, 22);
            this.lbBkgPerson.TabIndex = 1;
            this.lbBkgPerson.Tag = "LB_PRIORITY_PERSON";
            this.lbBkgPerson.Text = "Person";
            // 
            // ComboBkgPerson
            // 
            this.ComboBkgPerson.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboBkgPerson.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboBkgPerson.Location = new System.Drawing.Point(60, 28);
            this.ComboBkgPerson.Name = "ComboBkgPerson";
            this.ComboBkgPerson.SelectedIndex = -1;
            this.ComboBkgPerson.Size = new System.Drawing.Size(42, 24);
            this.ComboBkgPerson.TabIndex = 2;
            // 
            // lbBkgVehicule
            // 
            this.lbBkgVehicule.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbBkgVehicule.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbBkgVehicule.Location = new System.Drawing.Point(106, 30);
            this.lbBkgVehicule.Name = "lbBkgVehicule";
            this.lbBkgVehicule.Size = new System.Drawing.Size(56, 22);
            this.lbBkgVehicule.TabIndex = 3;
            this.lbBkgVehicule.Tag = "LB_PRIORITY_VEHICULE";
            this.lbBkgVehicule.Text = "Vehicle";
            // 
            // ComboBkgVehicule
            // 
            this.ComboBkgVehicule.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboBkgVehicule.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboBkgVehicule.Location = new System.Drawing.Point(162, 28);
            this.ComboBkgVehicule.Name = "ComboBkgVehicule";
            this.ComboBkgVehicule.SelectedIndex = -1;
            this.ComboBkgVehicule.Size = new System.Drawing.Size(44, 24);
            this.ComboBkgVehicule.TabIndex = 4;
            // 
            // lbBkgOther
            // 
            this.lbBkgOther.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbBkgOther.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbBkgOther.Location = new System.Drawing.Point(4, 56);
            this.lbBkgOther.Name = "lbBkgOther";
            this.lbBkgOther.Size = new System.Drawing.Size(56, 22);
            this.lbBkgOther.TabIndex = 5;
            this.lbBkgOther.Tag = "LB_PRIORITY_OTHER";
            this.lbBkgOther.Text = "Other";
            // 
            // ComboBkgOther
            // 
            this.ComboBkgOther.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboBkgOther.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboBkgOther.Location = new System.Drawing.Point(60, 54);
            this.ComboBkgOther.Name = "ComboBkgOther";
            this.ComboBkgOther.SelectedIndex = -1;
            this.ComboBkgOther.Size = new System.Drawing.Size(42, 24);
            this.ComboBkgOther.TabIndex = 6;
            // 
            // ZonePanelDetection
            // 
            this.Name = "ZonePanelDetection";
            this.panelBkg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
