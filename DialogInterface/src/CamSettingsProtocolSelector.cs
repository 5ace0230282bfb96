/*
 * Shows one of two protocol-selector children, holding network-camera brands and analog brands
 * respectively, depending on the connection-type combo, and passes the catalog and selections
 * through to them. Catalog data arrives through Begin/Add/Done calls that forward to both
 * children, except brands, which go to one child only. Every selection, connection-type,
 * camera-flag or wizard-mode change runs EnableControls, which recomputes visibility and layout
 * and refills the PTZ-mode combo from the current protocol's capabilities. Child and combo changes
 * then raise SelectionChanged. m_bLoaded holds EnableControls back until the Load event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DialogInterface
{
	public partial class CamSettingsProtocolSelector : System.Windows.Forms.UserControl
	{
		public event System.EventHandler SelectionChanged;
		protected virtual void OnSelectionChanged(System.EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		} 
		#region Private Members
        /// <summary>
        /// Set only in the Load handler; until then EnableControls returns at once, so setters
        /// called earlier only store their values.
        /// </summary>
        private bool           m_bLoaded = false;
		/// <summary>
		/// When false and the connection is analog, the brand, model, protocol and PTZ-mode rows
		/// are hidden.
		/// </summary>
		private bool           m_bPtzCamera = true;
        /// <summary>
        /// 1 hides the PTZ-mode row and hides every selector row whenever the connection is analog;
        /// 2 hides the connection-type row; any other value keeps the full layout.
        /// </summary>
        private long           m_nWizardMode = 0;
		private DorrezoTools.CIniFileTools m_oIniFile = new DorrezoTools.CIniFileTools();
        #endregion
		#region Construction and Initialisation
		public CamSettingsProtocolSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Index 0 must be the network entry and index 1 the analog entry, because bIsAnalog,
			// GetConnectionType and SetConnectionType all map by these positions.
			this.comboConnectionType.Clear();
			this.comboConnectionType.AddString( "Network Camera" );
			this.comboConnectionType.AddString( "Analog via network server" );
			// If this raises SelectedIndexChanged, EnableControls returns early because m_bLoaded
			// is still false.
			comboConnectionType.SelectedIndex = 0; // Network
		}
		#endregion
        private void CamSettingsProtocolSelector_Load(object sender, EventArgs e)
        {
            // Must be set before EnableControls, or that call would return without laying anything
            // out.
            m_bLoaded = true;
            // In the designer the network selector sits at x 257 and the analog one at x 112;
            // aligning them puts both in one slot, and EnableControls shows at most one of them.
            protocolSelectorNetwork.Left = protocolSelectorAnalog.Left;
            lbProtocol2.Left = lbCamModel.Left;
            EnableControls();
            FillPtzModes();
        }
        /// <summary>
        /// Sample catalog that follows the required Begin/Add/Done order for each list. Brands 2
        /// and 5 carry the network flag and go to the network child, and the rest go to the analog
        /// child. The first argument of AddProtocol is a model id, so protocol 0 is registered for
        /// models 0, 1 and 2.
        /// </summary>
        private void FillTestProtocolInfo()
		{
			// BRANDS
			BeginAddBrand();
			AddBrand( 0, "Generic (Analog)", false );
			AddBrand( 1, "Pelco", false );
			AddBrand( 2, "Panasonic", true );
			AddBrand( 3, "Elmo", false );
			AddBrand( 4, "Sony", false );
			AddBrand( 5, "Axis", true );
			DoneAddBrand( true );
			// MODELS
			BeginAddModel();
			AddModel( 2, 3, "Panamodel A" );
			AddModel( 2, 5, "Panamodel C" );
			AddModel( 2, 4, "Panamodel B" );
			AddModel( 2, 6, "Panamodel D" );
			AddModel( 1, 0, "Spectra III v1.13" );
			AddModel( 1, 1, "Spectra III v1.1" );
			AddModel( 1, 2, "Spectra III v1.2" );
			AddModel( 4, 7, "Sony Comm Z" );
			AddModel( 4, 8, "Sony Comm Y" );
			AddModel( 4, 9, "Sony Comm X" );
			AddModel( 5, 10, "AXa" );
			AddModel( 5, 11, "AXb" );
			DoneAddModel();
			// PROTOCOLS
			BeginAddProtocol();
			AddProtocol( 0, 0, "Pelco D", true, true, true, true, false );
			AddProtocol( 0, 1, "Pelco P", true, true, true, false, false );
			AddProtocol( 1, 0, "Pelco D", true, true, false, false, false );
			AddProtocol( 2, 0, "Pelco D", true, false, false, false, false );
			AddProtocol( 2, 1, "Pelco P", false, true, false, false, false );
			AddProtocol( 3, 2, "Panaprot A", true, true, false, false, false );
			AddProtocol( 4, 3, "Panaprot B", true, true, false, false, false );
			AddProtocol( 5, 2, "Panaprot A", true, true, false, false, false );
			AddProtocol( 6, 3, "Panaprot B", true, true, false, false, false );
            AddProtocol( 9, 4, "Ipela", false, true, false, true, false );
			AddProtocol( 10, 5, "Axis proto", false, true, false, true, false );
			AddProtocol( 11, 5, "Axis proto", false, true, false, true, false );
			DoneAddProtocol();
			SelectBrandByIdNetwork( 1 );
			SelectBrandByIdAnalog( 1 );
		}
        #region Private Methods
		/// <summary>
		/// Any index other than 0, including -1 with nothing selected, counts as analog.
		/// </summary>
		private bool bIsAnalog()
		{
			return (comboConnectionType.SelectedIndex != 0);
		}
		#endregion
		#region Interface
		public bool PtzCamera
		{
			get { return m_bPtzCamera; }
			set
			{
				m_bPtzCamera = value;
				if (m_bLoaded)
				{
					EnableControls();
				}
			}
		}
        /// <summary>
        /// Example: analog with m_bPtzCamera false and wizard mode 0 gives bNoPtz true, so both
        /// selectors, the brand/model/protocol labels and the PTZ row are hidden. In wizard mode 1,
        /// bNoPtz equals bAnalog whatever the PTZ flag is.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
				return;
			bool bAnalog = bIsAnalog();
			bool bNoPtz = (bAnalog && !m_bPtzCamera);
            if (m_nWizardMode == 1)
                bNoPtz = bAnalog;
            comboConnectionType.Visible = (m_nWizardMode != 2);
            lbConnectionType.Visible = (m_nWizardMode != 2);
			this.protocolSelectorAnalog.Visible = (bAnalog && !bNoPtz);
			this.protocolSelectorNetwork.Visible = (!bAnalog && !bNoPtz);
			// The analog child shows its model row only for PTZ cameras; the network child always
			// shows it.
			this.protocolSelectorAnalog.ShowModel( m_bPtzCamera );
			this.protocolSelectorNetwork.ShowModel( true );
            this.lbProtocol.Visible = !bNoPtz;
            this.lbProtocol2.Visible = false;
            this.lbCamModel.Visible = !bNoPtz;
			this.lbBrand.Visible = !bNoPtz;
			// With the connection row hidden (wizard mode 2) the panel moves to the top; otherwise
			// it takes comboSpacing1's top, 29 in the designer, just below the connection row.
			int nTopAdmin = 0;
            if (comboConnectionType.Visible)
            {
                nTopAdmin = comboSpacing1.Top;
            }
            panel1.Top = nTopAdmin;
			comboPtzMode.Visible = (m_bPtzCamera && !bNoPtz && (m_nWizardMode != 1));
			lbPtzMode.Visible = (m_bPtzCamera && !bNoPtz && (m_nWizardMode != 1));
			// Refilled on every run so the offered modes always match the protocol now selected.
			FillPtzModes();
        }
        /// <summary>
        /// Each visible block overwrites the earlier result, so the height is the bottom of the
        /// last visible one, checked in the order analog selector, network selector, PTZ combo.
        /// panel1.Top is added because those controls live inside the panel. Example: panel top 29,
        /// PTZ combo top 91 and height 24 give 144; with nothing below, the connection combo gives
        /// 0 + 24 = 24.
        /// </summary>
        public int GetDynamicHeight()
        {
            int nMaxBottom = comboConnectionType.Top + comboConnectionType.Height;
            if (this.protocolSelectorAnalog.Visible)
            {
                nMaxBottom = panel1.Top + this.protocolSelectorAnalog.Top + this.protocolSelectorAnalog.GetDynamicHeight();
            }
            if (this.protocolSelectorNetwork.Visible)
            {
                nMaxBottom = panel1.Top + this.protocolSelectorNetwork.Top + this.protocolSelectorNetwork.GetDynamicHeight();
            }
			if (this.comboPtzMode.Visible)
            {
                nMaxBottom = panel1.Top + this.comboPtzMode.Top + this.comboPtzMode.Height;
            }
			return nMaxBottom;
        }
		/// <summary>
		/// Each list must be filled as Begin, then Add calls, then Done, and Begin and Done always
		/// reach both children.
		/// </summary>
		public void BeginAddBrand()
		{
			this.protocolSelectorAnalog.BeginAddBrand();
			this.protocolSelectorNetwork.BeginAddBrand();
		}
		/// <summary>
		/// A brand reaches exactly one child, chosen by bNetworkCam, so an analog brand id can
		/// never be selected through the network child.
		/// </summary>
		public void AddBrand( int nBrandId, string sName, bool bNetworkCam )
		{
			if (bNetworkCam)
				this.protocolSelectorNetwork.AddBrand( nBrandId, sName, bNetworkCam );
			else
				this.protocolSelectorAnalog.AddBrand( nBrandId, sName, bNetworkCam );
		}
		public void DoneAddBrand( bool bSort )
		{
			this.protocolSelectorAnalog.DoneAddBrand( bSort );
			this.protocolSelectorNetwork.DoneAddBrand( bSort );
		}
		public void BeginAddModel()
		{
			this.protocolSelectorAnalog.BeginAddModel();
			this.protocolSelectorNetwork.BeginAddModel();
		}
		public void AddModel( int nBrandId, int nModelId, string sName )
		{
			this.protocolSelectorAnalog.AddModel( nBrandId, nModelId, sName );
			this.protocolSelectorNetwork.AddModel( nBrandId, nModelId, sName );
		}
		public void DoneAddModel()
		{
			this.protocolSelectorAnalog.DoneAddModel();
			this.protocolSelectorNetwork.DoneAddModel();
		}
		public void BeginAddProtocol()
		{
			this.protocolSelectorAnalog.BeginAddProtocol();
			this.protocolSelectorNetwork.BeginAddProtocol();
		}
		/// <summary>
		/// nModelId ties the protocol to a model; the capability flags later drive the PTZ modes
		/// offered by FillPtzModes.
		/// </summary>
		public void AddProtocol( int nModelId, int nProtocolId, string sName, bool bAllowAbsolute,
			bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous )
		{
			this.protocolSelectorAnalog.AddProtocol( nModelId, nProtocolId, sName, 
					bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous );
			this.protocolSelectorNetwork.AddProtocol( nModelId, nProtocolId, sName,
					bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous );
		}
		public void DoneAddProtocol()
		{
			this.protocolSelectorAnalog.DoneAddProtocol();
			this.protocolSelectorNetwork.DoneAddProtocol();
		}
		/// <summary>
		/// Like the other Select methods, this returns the child's result and re-runs
		/// EnableControls; it does not raise SelectionChanged itself.
		/// </summary>
		public bool SelectBrandByIdNetwork( int nBrandId )
		{
			bool bResult = this.protocolSelectorNetwork.SelectBrandById( nBrandId );
			EnableControls();
			return bResult;
		}
		public bool SelectBrandByIdAnalog( int nBrandId )
		{
			bool bResult = this.protocolSelectorAnalog.SelectBrandById( nBrandId );
			EnableControls();
			return bResult;
		}
		public bool SelectModelByIdNetwork( int nModelId )
		{
			bool bResult = this.protocolSelectorNetwork.SelectModelById( nModelId );
			EnableControls();
			return bResult;
		}
		public bool SelectModelByIdAnalog( int nModelId )
		{
			bool bResult = this.protocolSelectorAnalog.SelectModelById( nModelId );
			EnableControls();
			return bResult;
		}
		public bool SelectProtocolByIdNetwork( int nProtocolId )
		{
			bool bResult = this.protocolSelectorNetwork.SelectProtocolById( nProtocolId );
			EnableControls();
			return bResult;
		}
		public bool SelectProtocolByIdAnalog( int nProtocolId )
		{
			bool bResult = this.protocolSelectorAnalog.SelectProtocolById( nProtocolId );
			EnableControls();
			return bResult;
		}
		/// <summary>
		/// Any value other than Network selects the analog entry.
		/// </summary>
		public void SetConnectionType( BriveVan.ECamConnectionType eConnectionType )
		{
			if (eConnectionType == BriveVan.ECamConnectionType.Network)
				comboConnectionType.SelectedIndex = 0;
			else
				comboConnectionType.SelectedIndex = 1;
			EnableControls();
		}
		public BriveVan.ECamConnectionType GetConnectionType()
		{
			if (comboConnectionType.SelectedIndex == 0)
				return BriveVan.ECamConnectionType.Network;
			else
				return BriveVan.ECamConnectionType.AnalogViaNetServer;
		}
		/// <summary>
		/// The connection type and the child that is read both follow the combo index, so the
		/// returned ids always belong to the visible or active selector.
		/// </summary>
		public void GetSelectionCurrent( ref BriveVan.ECamConnectionType eConnectionType,
			ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute,
			ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous )
		{
			if (comboConnectionType.SelectedIndex == 0)
				 eConnectionType = BriveVan.ECamConnectionType.Network;
			else
				eConnectionType = BriveVan.ECamConnectionType.AnalogViaNetServer;
			if (bIsAnalog())
			{
				protocolSelectorAnalog.GetSelectionEx( ref nBrandId, ref nModelId, ref nProtocolId,
					ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
					ref bSupportCameraReset, ref bAsynchronous );
			}
			else
			{
				protocolSelectorNetwork.GetSelectionEx( ref nBrandId, ref nModelId, ref nProtocolId, 
					ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
					ref bSupportCameraReset, ref bAsynchronous);
			}
		}
		/// <summary>
		/// Reads the network child whatever the current connection type is, so callers can fetch
		/// both stored choices.
		/// </summary>
		public void GetSelectionNetwork( ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute,
			ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous )
		{
			protocolSelectorNetwork.GetSelectionEx( ref nBrandId, ref nModelId, ref nProtocolId, 
				ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
				ref bSupportCameraReset, ref bAsynchronous);
		}
		public void GetSelectionAnalog( ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute,
			ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous )
		{
			protocolSelectorAnalog.GetSelectionEx( ref nBrandId, ref nModelId, ref nProtocolId, 
				ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
				ref bSupportCameraReset, ref bAsynchronous );
		}
		#endregion
		#region Event Handlers
        /// <summary>
        /// EnableControls runs before the event so listeners already see a refilled PTZ-mode combo.
        /// </summary>
        private void protocolSelectorAnalog_SelectionChanged(object sender, System.EventArgs e)
        {
            EnableControls();
            OnSelectionChanged(e);
        }
        private void protocolSelectorNetwork_SelectionChanged(object sender, System.EventArgs e)
        {
            EnableControls();
            OnSelectionChanged(e);
        }
        /// <summary>
        /// The combo passes SimpleEventArgs, but listeners of this control get a fresh EventArgs.
        /// </summary>
        private void comboConnectionType_SelectedIndexChanged(System.Object sender, GarneNix.SimpleEventArgs e)
        {
            EnableControls();
            System.EventArgs args = new System.EventArgs();
            OnSelectionChanged(args);
        }
		/// <summary>
		/// Only the capability flags and the analog flag reach the combo; the ids are read but not
		/// passed on.
		/// </summary>
		private void FillPtzModes()
		{
			BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
			int nBrandId = 0;
			int nModelId = 0;
			int nProtocolId = 0;
			bool bNetworkCam = false;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false; 
			bool bSupportCameraReset = false; 
			bool bAsynchronous = false;
			GetSelectionCurrent( ref eConnectionType, ref nBrandId, ref nModelId, ref nProtocolId,
				ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
				ref bSupportCameraReset, ref bAsynchronous );

			bool bAnalog = (eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer);
			comboPtzMode.Fill( bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute,
				bAsynchronous, bAnalog );
		}
		/// <summary>
		/// Only raises the event, because no visibility or layout depends on the chosen mode.
		/// </summary>
		private void comboPtzMode_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			System.EventArgs args = new System.EventArgs();
			OnSelectionChanged(args);
		}
		public void SetPtzMode( int nMode )
		{
			comboPtzMode.SetMode( nMode );
		}
		public int GetPtzMode()
		{
			return comboPtzMode.GetMode();
		}
		#endregion
		#region OEM skinning
		/// <summary>
		/// Looks for General.ini under oPath + "\Captions\" + sLang + "\"; if SetNewPathAndFileName
		/// returns false, nothing changes. Label captions are matched through their Tag values,
		/// such as "LB_BRAND", and the English texts serve as defaults.
		/// </summary>
		public void LoadOemSkin( string oPath, string sLang )
		{ 
			if (m_oIniFile.SetNewPathAndFileName( oPath, "\\Captions\\" + sLang + "\\", "General.ini" ) )
			{
				m_oIniFile.LoadOemStringsFromTag( this.Controls );
				comboPtzMode.LoadOemSkin( oPath, sLang );
                string sNetCamName = m_oIniFile.Read("LABELS", "LB_CONN_NETWORK_CAM", "Network Camera");
                string sVIANetCamName = m_oIniFile.Read("LABELS", "LB_CONN_VIA_NET_SERVER", "Analog via network server");
                // Clear drops the selection, so the index is saved first and restored afterwards
                // to keep the chosen connection type.
                int nSelected = comboConnectionType.SelectedIndex;
                comboConnectionType.Clear();
                comboConnectionType.AddString(sNetCamName);
                comboConnectionType.AddString(sVIANetCamName);
                comboConnectionType.SelectedIndex = nSelected; // as before
            }
		}
		#endregion
		/// <summary>
		/// Takes effect at once once loaded; before Load it is only stored, and it is applied by
		/// the Load handler.
		/// </summary>
		public void SetWizardMode( int nMode )
		{
			m_nWizardMode = nMode;
			EnableControls();
        }
        /// <summary>
        /// Re-runs the layout whenever the control is shown or hidden, so it reflects changes made
        /// while it was not visible.
        /// </summary>
        private void CamSettingsProtocolSelector_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
