/*
 * Location picker of the wizard and of the advanced settings: a country list and the list of its
 * cities, read by LoadFiles from two plain text files, one entry per line with ';' between the
 * fields:
 *   countries: <ISO 3166 two-letter code>;<name>             e.g. CA;Canada
 *   cities:    <country code>;<name>;<latitude>;<longitude>  e.g. CA;Montreal;45N33;73W35
 * Coordinates are kept as the text the file and the hosts use ("45N33", "73W35"). Picking a city
 * makes its coordinates current; SelectCityByCoordinates makes the given ones current even when
 * no city matches, so they come back unchanged from GetCityCoordinates. A file that is missing
 * leaves its list empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

namespace DialogInterface
{
    public class Geolocation : UserControl
    {
        private class CCountry
        {
            public string m_sCode;
            public string m_sName;
        }

        private class CCity
        {
            public string m_sCountryCode;
            public string m_sName;
            public string m_sLatitude;
            public string m_sLongitude;
        }

        private List<CCountry> m_oCountries = new List<CCountry>();
        private List<CCity> m_oCities = new List<CCity>();

        /// <summary>
        /// Cities of the selected country, in the order of the city list.
        /// </summary>
        private List<CCity> m_oShownCities = new List<CCity>();

        private string m_sLatitude = "";
        private string m_sLongitude = "";
        private bool m_bEmbeddedMode = true;
        private bool m_bWizardMode = false;

        private IContainer components = null;
        private VstLabelV02 lbCountry;
        private VstComboBoxV03 comboCountry;
        private VstLabelV02 lbCity;
        private VstComboBoxV03 comboCity;

        public Geolocation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept for the hosts, which set it on all their children; the control opens no dialog.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Set by the wizard, which shows the control on its own page; the lists work the same.
        /// </summary>
        public bool WizardMode
        {
            get { return m_bWizardMode; }
            set { m_bWizardMode = value; }
        }

        /// <summary>
        /// Reads both files and fills the country list; no country is selected until one of the
        /// Select methods runs.
        /// </summary>
        public void LoadFiles(string sFileCountries, string sFileCities)
        {
            m_oCountries.Clear();
            m_oCities.Clear();

            foreach (string[] arr in ReadFields(sFileCountries, 2))
            {
                CCountry oCountry = new CCountry();
                oCountry.m_sCode = arr[0].Trim();
                oCountry.m_sName = arr[1].Trim();
                m_oCountries.Add(oCountry);
            }

            foreach (string[] arr in ReadFields(sFileCities, 4))
            {
                CCity oCity = new CCity();
                oCity.m_sCountryCode = arr[0].Trim();
                oCity.m_sName = arr[1].Trim();
                oCity.m_sLatitude = arr[2].Trim();
                oCity.m_sLongitude = arr[3].Trim();
                m_oCities.Add(oCity);
            }

            comboCountry.Clear();
            foreach (CCountry oCountry in m_oCountries)
                comboCountry.AddString(oCountry.m_sName);
            comboCountry.SelectedIndex = -1;
            FillCities();
        }

        /// <summary>
        /// The lines of a file with at least nFields fields; none when the file is missing.
        /// </summary>
        private List<string[]> ReadFields(string sFileName, int nFields)
        {
            List<string[]> oLines = new List<string[]>();
            if (String.IsNullOrEmpty(sFileName) || !File.Exists(sFileName))
                return oLines;

            foreach (string sLine in File.ReadAllLines(sFileName))
            {
                string[] arr = sLine.Split(';');
                if (arr.Length >= nFields)
                    oLines.Add(arr);
            }
            return oLines;
        }

        /// <summary>
        /// Makes these coordinates current and selects the city that has them, with its country.
        /// </summary>
        public void SelectCityByCoordinates(string sLatitude, string sLongitude)
        {
            m_sLatitude = sLatitude;
            m_sLongitude = sLongitude;

            CCity oFound = m_oCities.Find(c => (c.m_sLatitude == sLatitude) && (c.m_sLongitude == sLongitude));
            if (oFound == null)
                return;

            comboCountry.SelectedIndex = m_oCountries.FindIndex(c => c.m_sCode == oFound.m_sCountryCode);
            FillCities();
            comboCity.SelectedIndex = m_oShownCities.IndexOf(oFound);
        }

        /// <summary>
        /// Selects the country with this two-letter code and its first city; an unknown code
        /// changes nothing.
        /// </summary>
        public void SelectDefaultCityByCountryCode(string sCountryCode)
        {
            int nIndex = m_oCountries.FindIndex(c => String.Equals(c.m_sCode, sCountryCode, StringComparison.OrdinalIgnoreCase));
            if (nIndex < 0)
                return;

            comboCountry.SelectedIndex = nIndex;
            FillCities();
            SelectCity(0);
        }

        public void GetCityCoordinates(ref string sLatitude, ref string sLongitude)
        {
            sLatitude = m_sLatitude;
            sLongitude = m_sLongitude;
        }

        /// <summary>
        /// Fills the city list with the cities of the selected country, none selected.
        /// </summary>
        private void FillCities()
        {
            m_oShownCities.Clear();
            int nCountry = comboCountry.SelectedIndex;
            if ((nCountry >= 0) && (nCountry < m_oCountries.Count))
                m_oShownCities = m_oCities.FindAll(c => c.m_sCountryCode == m_oCountries[nCountry].m_sCode);

            comboCity.Clear();
            foreach (CCity oCity in m_oShownCities)
                comboCity.AddString(oCity.m_sName);
            comboCity.SelectedIndex = -1;
        }

        private void SelectCity(int nIndex)
        {
            if ((nIndex < 0) || (nIndex >= m_oShownCities.Count))
                return;

            comboCity.SelectedIndex = nIndex;
            m_sLatitude = m_oShownCities[nIndex].m_sLatitude;
            m_sLongitude = m_oShownCities[nIndex].m_sLongitude;
        }

        private void comboCountry_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            FillCities();
            SelectCity(0);
        }

        private void comboCity_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            SelectCity(comboCity.SelectedIndex);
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbCountry = new GalraRo.VstLabelV02(this.components);
            this.comboCountry = new GalraRo.VstComboBoxV03();
            this.lbCity = new GalraRo.VstLabelV02(this.components);
            this.comboCity = new GalraRo.VstComboBoxV03();
            this.SuspendLayout();
            // 
            // lbCountry
            // 
            this.lbCountry.Location = new System.Drawing.Point(0, 3);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(105, 22);
            this.lbCountry.TabIndex = 0;
            this.lbCountry.Tag = "LB_COUNTRY";
            this.lbCountry.Text = "Country:";
            // 
            // comboCountry
            // 
            this.comboCountry.Location = new System.Drawing.Point(111, 0);
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.Size = new System.Drawing.Size(250, 24);
            this.comboCountry.TabIndex = 1;
            this.comboCountry.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboCountry_SelectedIndexChanged);
            // 
            // lbCity
            // 
            this.lbCity.Location = new System.Drawing.Point(0, 33);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(105, 22);
            this.lbCity.TabIndex = 2;
            this.lbCity.Tag = "LB_CITY";
            this.lbCity.Text = "City:";
            // 
            // comboCity
            // 
            this.comboCity.Location = new System.Drawing.Point(111, 30);
            this.comboCity.Name = "comboCity";
            this.comboCity.Size = new System.Drawing.Size(250, 24);
            this.comboCity.TabIndex = 3;
            this.comboCity.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboCity_SelectedIndexChanged);
            // 
            // Geolocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.lbCountry);
            this.Controls.Add(this.comboCountry);
            this.Controls.Add(this.lbCity);
            this.Controls.Add(this.comboCity);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "Geolocation";
            this.Size = new System.Drawing.Size(371, 60);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
