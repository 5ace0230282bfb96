/*
 * Brand, model and protocol pick of one camera catalogue, as three cascading combo boxes keyed by
 * ids. The catalogue arrives in three passes, each Begin, Add..., Done: brands, then models under a
 * brand id, then protocols under a model id with their PTZ capability flags. The model combo lists
 * the models of the selected brand and the protocol combo the protocols of the selected model; a
 * new brand or model selects the first entry below it. The Select...ById methods do the same from
 * code and return false, changing nothing, for an id that is not listed under the current parent.
 * Every change of selection, by the user or by id, raises SelectionChanged; filling the lists does
 * not. ShowModel(false) hides the model row and moves the protocol row up to its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DialogInterface
{
    public class ProtocolSelector : UserControl
    {
        private class BrandItem
        {
            public int m_nId;
            public string m_sName;
            public bool m_bNetworkCam;
        }

        private class ModelItem
        {
            public int m_nBrandId;
            public int m_nId;
            public string m_sName;
        }

        private class ProtocolItem
        {
            public int m_nModelId;
            public int m_nId;
            public string m_sName;
            public bool m_bAllowAbsolute;
            public bool m_bAllowRelative;
            public bool m_bAllowUnidirAbsolute;
            public bool m_bSupportCameraReset;
            public bool m_bAsynchronous;
        }

        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        private GalraRo.VstComboBoxV03 comboBrand;
        private GalraRo.VstComboBoxV03 comboModel;
        private GalraRo.VstComboBoxV03 comboProtocol;

        /// <summary>
        /// The whole catalogue, as loaded by the Add calls.
        /// </summary>
        private List<BrandItem> m_oBrands = new List<BrandItem>();
        private List<ModelItem> m_oModels = new List<ModelItem>();
        private List<ProtocolItem> m_oProtocols = new List<ProtocolItem>();

        /// <summary>
        /// The entries behind each combo row, in row order.
        /// </summary>
        private List<BrandItem> m_oShownBrands = new List<BrandItem>();
        private List<ModelItem> m_oShownModels = new List<ModelItem>();
        private List<ProtocolItem> m_oShownProtocols = new List<ProtocolItem>();

        private bool m_bSortBrands = false;
        private bool m_bShowModel = true;

        public ProtocolSelector()
        {
            InitializeComponent();
        }

        #region Catalogue

        public void BeginAddBrand()
        {
            m_oBrands.Clear();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam)
        {
            BrandItem oBrand = new BrandItem();
            oBrand.m_nId = nBrandId;
            oBrand.m_sName = sName;
            oBrand.m_bNetworkCam = bNetworkCam;
            m_oBrands.Add(oBrand);
        }

        /// <summary>
        /// With bSort the brands are listed by name, otherwise in the order added. The brand
        /// selected before stays selected when it is still listed.
        /// </summary>
        public void DoneAddBrand(bool bSort)
        {
            m_bSortBrands = bSort;
            FillBrands(GetBrandId());
        }

        public void BeginAddModel()
        {
            m_oModels.Clear();
        }

        public void AddModel(int nBrandId, int nModelId, string sName)
        {
            ModelItem oModel = new ModelItem();
            oModel.m_nBrandId = nBrandId;
            oModel.m_nId = nModelId;
            oModel.m_sName = sName;
            m_oModels.Add(oModel);
        }

        public void DoneAddModel()
        {
            FillModels(GetModelId());
        }

        public void BeginAddProtocol()
        {
            m_oProtocols.Clear();
        }

        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute,
            bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
        {
            ProtocolItem oProtocol = new ProtocolItem();
            oProtocol.m_nModelId = nModelId;
            oProtocol.m_nId = nProtocolId;
            oProtocol.m_sName = sName;
            oProtocol.m_bAllowAbsolute = bAllowAbsolute;
            oProtocol.m_bAllowRelative = bAllowRelative;
            oProtocol.m_bAllowUnidirAbsolute = bAllowUnidirAbsolute;
            oProtocol.m_bSupportCameraReset = bSupportCameraReset;
            oProtocol.m_bAsynchronous = bAsynchronous;
            m_oProtocols.Add(oProtocol);
        }

        public void DoneAddProtocol()
        {
            FillProtocols(GetProtocolId());
        }

        #endregion

        #region Lists

        /// <summary>
        /// Each Fill lists the entries under the current parent, selects the one with nKeepId (or
        /// the first) and fills the level below.
        /// </summary>
        private void FillBrands(int nKeepId)
        {
            IEnumerable<BrandItem> oBrands = m_oBrands;
            if (m_bSortBrands)
            {
                oBrands = m_oBrands.OrderBy(b => b.m_sName, StringComparer.CurrentCultureIgnoreCase);
            }
            m_oShownBrands = oBrands.ToList();

            comboBrand.Clear();
            foreach (BrandItem oBrand in m_oShownBrands)
            {
                comboBrand.AddString(oBrand.m_sName);
            }
            comboBrand.SelectedIndex = FindRow(m_oShownBrands.Select(b => b.m_nId), nKeepId);
            FillModels(GetModelId());
        }

        private void FillModels(int nKeepId)
        {
            int nBrandId = GetBrandId();
            m_oShownModels = m_oModels.Where(m => comboBrand.SelectedIndex >= 0 && m.m_nBrandId == nBrandId).ToList();

            comboModel.Clear();
            foreach (ModelItem oModel in m_oShownModels)
            {
                comboModel.AddString(oModel.m_sName);
            }
            comboModel.SelectedIndex = FindRow(m_oShownModels.Select(m => m.m_nId), nKeepId);
            FillProtocols(GetProtocolId());
        }

        private void FillProtocols(int nKeepId)
        {
            int nModelId = GetModelId();
            m_oShownProtocols = m_oProtocols.Where(p => comboModel.SelectedIndex >= 0 && p.m_nModelId == nModelId).ToList();

            comboProtocol.Clear();
            foreach (ProtocolItem oProtocol in m_oShownProtocols)
            {
                comboProtocol.AddString(oProtocol.m_sName);
            }
            comboProtocol.SelectedIndex = FindRow(m_oShownProtocols.Select(p => p.m_nId), nKeepId);
        }

        /// <summary>
        /// Row of nId, or 0 when it is not listed, or -1 for an empty list.
        /// </summary>
        private static int FindRow(IEnumerable<int> oIds, int nId)
        {
            List<int> oList = oIds.ToList();
            int nRow = oList.IndexOf(nId);
            if (nRow < 0 && oList.Count > 0)
                nRow = 0;
            return nRow;
        }

        private int GetBrandId()
        {
            int nRow = comboBrand.SelectedIndex;
            return (nRow >= 0 && nRow < m_oShownBrands.Count) ? m_oShownBrands[nRow].m_nId : -1;
        }

        private int GetModelId()
        {
            int nRow = comboModel.SelectedIndex;
            return (nRow >= 0 && nRow < m_oShownModels.Count) ? m_oShownModels[nRow].m_nId : -1;
        }

        private int GetProtocolId()
        {
            int nRow = comboProtocol.SelectedIndex;
            return (nRow >= 0 && nRow < m_oShownProtocols.Count) ? m_oShownProtocols[nRow].m_nId : -1;
        }

        #endregion

        #region Selection

        /// <summary>
        /// Selects the brand and the first of its models and protocols; false when the brand is not
        /// listed, and then nothing changes.
        /// </summary>
        public bool SelectBrandById(int nBrandId)
        {
            int nRow = m_oShownBrands.FindIndex(b => b.m_nId == nBrandId);
            if (nRow < 0)
                return false;

            comboBrand.SelectedIndex = nRow;
            FillModels(-1);
            OnSelectionChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Only the models of the selected brand can be selected.
        /// </summary>
        public bool SelectModelById(int nModelId)
        {
            int nRow = m_oShownModels.FindIndex(m => m.m_nId == nModelId);
            if (nRow < 0)
                return false;

            comboModel.SelectedIndex = nRow;
            FillProtocols(-1);
            OnSelectionChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Only the protocols of the selected model can be selected.
        /// </summary>
        public bool SelectProtocolById(int nProtocolId)
        {
            int nRow = m_oShownProtocols.FindIndex(p => p.m_nId == nProtocolId);
            if (nRow < 0)
                return false;

            comboProtocol.SelectedIndex = nRow;
            OnSelectionChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Writes the ids of the selected entries and the flags of the selected protocol; an output
        /// whose level has no selection is left as the caller set it.
        /// </summary>
        public void GetSelectionEx(ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam,
            ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute,
            ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            int nRow = comboBrand.SelectedIndex;
            if (nRow >= 0 && nRow < m_oShownBrands.Count)
            {
                nBrandId = m_oShownBrands[nRow].m_nId;
                bNetworkCam = m_oShownBrands[nRow].m_bNetworkCam;
            }

            nRow = comboModel.SelectedIndex;
            if (nRow >= 0 && nRow < m_oShownModels.Count)
            {
                nModelId = m_oShownModels[nRow].m_nId;
            }

            nRow = comboProtocol.SelectedIndex;
            if (nRow >= 0 && nRow < m_oShownProtocols.Count)
            {
                ProtocolItem oProtocol = m_oShownProtocols[nRow];
                nProtocolId = oProtocol.m_nId;
                bAllowAbsolute = oProtocol.m_bAllowAbsolute;
                bAllowRelative = oProtocol.m_bAllowRelative;
                bAllowUnidirAbsolute = oProtocol.m_bAllowUnidirAbsolute;
                bSupportCameraReset = oProtocol.m_bSupportCameraReset;
                bAsynchronous = oProtocol.m_bAsynchronous;
            }
        }

        #endregion

        #region Layout

        public void ShowModel(bool bShow)
        {
            m_bShowModel = bShow;
            comboModel.Visible = bShow;
            comboProtocol.Top = bShow ? comboModel.Top + (comboModel.Top - comboBrand.Top) : comboModel.Top;
        }

        /// <summary>
        /// Bottom of the protocol row: 84 with the model row shown, 54 without it.
        /// </summary>
        public int GetDynamicHeight()
        {
            return comboProtocol.Top + comboProtocol.Height;
        }

        #endregion

        #region Combo events

        private void comboBrand_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            FillModels(-1);
            OnSelectionChanged(EventArgs.Empty);
        }

        private void comboModel_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            FillProtocols(-1);
            OnSelectionChanged(EventArgs.Empty);
        }

        private void comboProtocol_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSelectionChanged(EventArgs.Empty);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBrand = new GalraRo.VstComboBoxV03();
            this.comboModel = new GalraRo.VstComboBoxV03();
            this.comboProtocol = new GalraRo.VstComboBoxV03();
            this.SuspendLayout();
            // 
            // comboBrand
            // 
            this.comboBrand.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboBrand.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboBrand.Location = new System.Drawing.Point(0, 0);
            this.comboBrand.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBrand.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboBrand.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboBrand.Name = "comboBrand";
            this.comboBrand.SelectedIndex = -1;
            this.comboBrand.Size = new System.Drawing.Size(245, 24);
            this.comboBrand.TabIndex = 0;
            this.comboBrand.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboBrand.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboBrand_SelectedIndexChanged);
            // 
            // comboModel
            // 
            this.comboModel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModel.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboModel.Location = new System.Drawing.Point(0, 30);
            this.comboModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModel.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModel.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModel.Name = "comboModel";
            this.comboModel.SelectedIndex = -1;
            this.comboModel.Size = new System.Drawing.Size(245, 24);
            this.comboModel.TabIndex = 1;
            this.comboModel.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModel.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModel_SelectedIndexChanged);
            // 
            // comboProtocol
            // 
            this.comboProtocol.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboProtocol.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboProtocol.Location = new System.Drawing.Point(0, 60);
            this.comboProtocol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboProtocol.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboProtocol.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.SelectedIndex = -1;
            this.comboProtocol.Size = new System.Drawing.Size(245, 24);
            this.comboProtocol.TabIndex = 2;
            this.comboProtocol.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboProtocol.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboProtocol_SelectedIndexChanged);
            // 
            // ProtocolSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.comboProtocol);
            this.Controls.Add(this.comboModel);
            this.Controls.Add(this.comboBrand);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "ProtocolSelector";
            this.Size = new System.Drawing.Size(245, 87);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
