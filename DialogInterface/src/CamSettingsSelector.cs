/*
 * Groups two protocol selectors, one for pan-tilt-zoom cameras and one for fixed cameras, and
 * shows only the one chosen by PtzCamera. Brands, models and protocols are loaded into both in
 * three passes, each Begin, Add and Done in turn, with per-item flags deciding which selector
 * receives each entry. The Select, SetConnectionType and Get methods forward to the matching
 * child. The Select and SetConnectionType methods also refresh which child is visible. Child
 * SelectionChanged events re-raise as this control's SelectionChanged. m_bLoaded holds back
 * visibility changes until the Load event has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;




using GarneNix;
using VstTools;

using BriveVan;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for CamSettingsSelector.
	/// </summary>
	public partial class CamSettingsSelector : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set only in the Load handler. Until then EnableControls returns at once, so PtzCamera,
		/// Select or SetWizardMode calls made before loading store state without touching child
		/// visibility.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// Starts true, so once loaded the pan-tilt-zoom selector shows and the fixed one hides
		/// unless PtzCamera is set to false.
		/// </summary>
		private bool m_bPtzCamera = true;
		private VstTools.CIniFileTools m_oIniFile = new CIniFileTools();
		
		/// <summary>
		/// Raised whenever either child selector raises its own SelectionChanged, after visibility
		/// has been refreshed.
		/// </summary>
		public event System.EventHandler SelectionChanged;
		
		/// <summary>
		/// Null check skips raising the event when no handler is attached.
		/// </summary>
		protected virtual void OnSelectionChanged(EventArgs e) 
		{
			if (SelectionChanged != null) 
			{
				SelectionChanged(this, e);
			}
		}
		
		public CamSettingsSelector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Marks the control as loaded, overlays the two selectors and applies the stored PtzCamera
		/// choice.
		/// </summary>
		private void CamSettingsSelector_Load(object sender, System.EventArgs e)
		{
			this.m_bLoaded = true;
			// The fixed selector is placed to the right of the pan-tilt-zoom selector at design
			// time. Copying the left edge stacks them in one spot so that swapping Visible swaps
			// what the user sees.
			this.camSettingsProtocolSelectorFixed.Left = this.camSettingsProtocolSelectorPtz.Left;
			EnableControls();
		}

		/// <summary>
		/// Before loading, the setter only stores the flag, and the Load handler applies it later.
		/// After loading, it switches the visible selector at once.
		/// </summary>
		public bool PtzCamera
		{
			get
			{				
				return m_bPtzCamera;
			}			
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
		/// Keeps exactly one child visible, the pan-tilt-zoom one when m_bPtzCamera is true and the
		/// fixed one otherwise.
		/// </summary>
		private void EnableControls()
		{
			if (!m_bLoaded)
			{
				return;
			}
			
			this.camSettingsProtocolSelectorFixed.Visible = !m_bPtzCamera;
			this.camSettingsProtocolSelectorPtz.Visible   =  m_bPtzCamera;
		}
		
		/// <summary>
		/// Opens a brand pass on both children, so both brand lists go through the same Begin, Add
		/// and Done cycle even if AddBrand only feeds one of them.
		/// </summary>
		public void BeginAddBrand()
		{
			this.camSettingsProtocolSelectorFixed.BeginAddBrand();
			this.camSettingsProtocolSelectorPtz.BeginAddBrand();			
		}
		
		/// <summary>
		/// Routes one brand by its flags. With bPtzCam and bFixedCam both true it lands in both
		/// lists. With only bFixedCam true it lands only in the fixed list. With both false it is
		/// dropped. bNetworkCam is passed on so the child can file it under network or analog.
		/// </summary>
		public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
		{
			if (bPtzCam)
			{
				this.camSettingsProtocolSelectorPtz.AddBrand(nBrandId, sName, bNetworkCam);
			}
			
			if (bFixedCam)
			{
				this.camSettingsProtocolSelectorFixed.AddBrand(nBrandId, sName, bNetworkCam);
			}
		}

		/// <summary>
		/// Closes the brand pass on both children and passes bSort to each unchanged.
		/// </summary>
		public void DoneAddBrand(bool bSort)
		{
			this.camSettingsProtocolSelectorFixed.DoneAddBrand(bSort);
			this.camSettingsProtocolSelectorPtz.DoneAddBrand(bSort);
		}

		/// <summary>
		/// Models come after brands because each model is added under an nBrandId.
		/// </summary>
		public void BeginAddModel()
		{
			this.camSettingsProtocolSelectorFixed.BeginAddModel();
			this.camSettingsProtocolSelectorPtz.BeginAddModel();
		}
		
		/// <summary>
		/// Uses the same routing as AddBrand. A model goes to each selector whose flag is set,
		/// keyed by its brand id.
		/// </summary>
		public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
		{
			if (bPtzCam)
			{
				this.camSettingsProtocolSelectorPtz.AddModel(nBrandId, nModelId, sName);
			}
			
			if (bFixedCam)
			{
				this.camSettingsProtocolSelectorFixed.AddModel(nBrandId, nModelId, sName);
			}
		}

		/// <summary>
		/// Closes the model pass on both children.
		/// </summary>
		public void DoneAddModel()
		{
			this.camSettingsProtocolSelectorFixed.DoneAddModel();
			this.camSettingsProtocolSelectorPtz.DoneAddModel();
		}

		/// <summary>
		/// Protocols follow models, since each is added under an nModelId.
		/// </summary>
		public void BeginAddProtocol()
		{
			this.camSettingsProtocolSelectorFixed.BeginAddProtocol();
			this.camSettingsProtocolSelectorPtz.BeginAddProtocol();
		}
		
		/// <summary>
		/// The capability flags for absolute, relative and unidirectional absolute movement, camera
		/// reset and asynchronous use are forwarded unchanged to each selected child. bPtzCam and
		/// bFixedCam choose which children receive the entry.
		/// </summary>
		public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous, bool bPtzCam, bool bFixedCam)
		{
			if (bPtzCam)
			{
				this.camSettingsProtocolSelectorPtz.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
			}
			
			if (bFixedCam)
			{
				this.camSettingsProtocolSelectorFixed.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
			}
		}
		
		/// <summary>
		/// Closes the protocol pass on both children.
		/// </summary>
		public void DoneAddProtocol()
		{
			this.camSettingsProtocolSelectorFixed.DoneAddProtocol();
			this.camSettingsProtocolSelectorPtz.DoneAddProtocol();
		}

		/// <summary>
		/// Each Select method hands the id to one child's network or analog list and returns that
		/// child's result unchanged. It then reapplies visibility, so the child shown still follows
		/// PtzCamera after the selection.
		/// </summary>
		public bool SelectBrandByIdPtzNetwork(int nBrandId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectBrandByIdNetwork(nBrandId);
			EnableControls();
			return bReturn;	
		}
		
		/// <summary>
		/// Analog variant of the pan-tilt-zoom brand selection.
		/// </summary>
		public bool SelectBrandByIdPtzAnalog(int nBrandId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectBrandByIdAnalog(nBrandId);
			EnableControls();
			return bReturn;	
		}
		
		/// <summary>
		/// Fixed-camera brand selection from the network list.
		/// </summary>
		public bool SelectBrandByIdFixedNetwork(int nBrandId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectBrandByIdNetwork(nBrandId);
			EnableControls();
			return bReturn;	
		}
		
		public bool SelectBrandByIdFixedAnalog(int nBrandId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectBrandByIdAnalog(nBrandId);
			EnableControls();
			return bReturn;	
		}
		
		/// <summary>
		/// Models are selected by model id. The pattern is the same as the brand methods: delegate,
		/// refresh visibility, return the child's result.
		/// </summary>
		public bool SelectModelByIdPtzNetwork(int nModelId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectModelByIdNetwork(nModelId);
			EnableControls();
			return bReturn;	
		}		
		
		public bool SelectModelByIdPtzAnalog(int nModelId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectModelByIdAnalog(nModelId);
			EnableControls();
			return bReturn;	
		}		
		
		public bool SelectModelByIdFixedNetwork(int nModelId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectModelByIdNetwork(nModelId);
			EnableControls();
			return bReturn;	
		}		
		
		public bool SelectModelByIdFixedAnalog(int nModelId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectModelByIdAnalog(nModelId);
			EnableControls();
			return bReturn;	
		}		
		
		/// <summary>
		/// Protocols are selected by protocol id, in the four combinations of camera kind and
		/// connection kind.
		/// </summary>
		public bool SelectProtocolByIdPtzNetwork(int nProtocolId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectProtocolByIdNetwork(nProtocolId);
			EnableControls();
			return bReturn;	
		}		
		
		public bool SelectProtocolByIdPtzAnalog(int nProtocolId)
		{
			bool bReturn = this.camSettingsProtocolSelectorPtz.SelectProtocolByIdAnalog(nProtocolId);
			EnableControls();
			return bReturn;	
		}	
		
		public bool SelectProtocolByIdFixedNetwork(int nProtocolId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectProtocolByIdNetwork(nProtocolId);
			EnableControls();
			return bReturn;	
		}		
		
		public bool SelectProtocolByIdFixedAnalog(int nProtocolId)
		{
			bool bReturn = this.camSettingsProtocolSelectorFixed.SelectProtocolByIdAnalog(nProtocolId);
			EnableControls();
			return bReturn;	
		}		
		
		/// <summary>
		/// Sets the pan-tilt-zoom child's connection type and refreshes visibility. The fixed child
		/// keeps its own setting.
		/// </summary>
		public void SetConnectionTypePtz(ECamConnectionType eConnectionType)
		{
			this.camSettingsProtocolSelectorPtz.SetConnectionType(eConnectionType);
			EnableControls();
		}		
				
		/// <summary>
		/// Sets the fixed child's connection type only.
		/// </summary>
		public void SetConnectionTypeFixed(ECamConnectionType eConnectionType)
		{
			this.camSettingsProtocolSelectorFixed.SetConnectionType(eConnectionType);
			EnableControls();
		}		

		
		/// <summary>
		/// Reads the connection type from the pan-tilt-zoom child alone, whichever child is
		/// visible.
		/// </summary>
		public ECamConnectionType GetConnectionTypePtz()
		{
			return this.camSettingsProtocolSelectorPtz.GetConnectionType();
		}

		public ECamConnectionType GetConnectionTypeFixed()
		{
			return this.camSettingsProtocolSelectorFixed.GetConnectionType();
		}
		
		/// <summary>
		/// Each of the twelve getters fetches a child's full network or analog selection through
		/// ref parameters and returns one field. Here it returns the brand, and the model, protocol
		/// and flag outputs are discarded. All locals start at 0 or false, so a field the child
		/// does not write comes back as that value.
		/// </summary>
		public int GetBrandPtzNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nBrand;
		}	
		
		/// <summary>
		/// Same as GetBrandPtzNetwork, but reads the analog selection.
		/// </summary>
		public int GetBrandPtzAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nBrand;
		}	
		
		/// <summary>
		/// Reads the brand from the fixed child's network selection.
		/// </summary>
		public int GetBrandFixedNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nBrand;
		}	
		
		public int GetBrandFixedAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nBrand;
		}	
		
		/// <summary>
		/// Model getters call the same child methods as the brand getters and return nModel
		/// instead.
		/// </summary>
		public int GetModelPtzNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nModel;
		}	
		
		public int GetModelPtzAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nModel;
		}	
		
		public int GetModelFixedNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nModel;
		}	
		
		public int GetModelFixedAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nModel;
		}	
		
		/// <summary>
		/// Protocol getters follow the same pattern and return nProtocol.
		/// </summary>
		public int GetProtocolPtzNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nProtocol;
		}	
		
		public int GetProtocolPtzAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorPtz.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nProtocol;
		}	
		
		public int GetProtocolFixedNetwork()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionNetwork(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nProtocol;
		}	
		
		public int GetProtocolFixedAnalog()
		{
			int nBrand               = 0;
			int nModel               = 0;
			int nProtocol            = 0;
			bool bSupportCameraReset = false;
			bool bNetworkCam         = false;
			bool bAllowAbsolute      = false;
			bool bAllowRelative      = false;
			bool bAllowUnidirAbsolute= false;
			bool bAsynchronous       = false;
			
			this.camSettingsProtocolSelectorFixed.GetSelectionAnalog(
				ref nBrand, 
				ref nModel, 
				ref nProtocol, 
				ref bSupportCameraReset,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative,
				ref bAllowUnidirAbsolute,
				ref bAsynchronous);
			return nProtocol;
		}	
		
		/// <summary>
		/// Fills all ten outputs from whichever child m_bPtzCamera selects, so the result matches
		/// the selector shown after loading. The connection type comes back with the ids, so the
		/// caller need not know whether the network or analog list is active.
		/// </summary>
		public void GetSelectionCurrent(
			ref ECamConnectionType	eConnectionType,
			ref int					nBrandId,
			ref int					nModelId,       
			ref int					nProtocolId,
			ref bool				bNetworkCam,
			ref bool				bAllowAbsolute,
			ref bool				bAllowRelative, 
			ref bool				bAllowUnidirAbsolute,
			ref bool				bSupportCameraReset,
			ref bool				bAsynchronous)
		{
			
			// For a fixed camera, the fixed child writes the outputs and the method returns early
			// so the pan-tilt-zoom child cannot overwrite them.
			if (!this.m_bPtzCamera)
			{
				this.camSettingsProtocolSelectorFixed.GetSelectionCurrent(
					ref eConnectionType,
					ref nBrandId,
					ref nModelId,       
					ref nProtocolId,
					ref bNetworkCam,
					ref bAllowAbsolute,
					ref bAllowRelative, 
					ref bAllowUnidirAbsolute,
					ref bSupportCameraReset, 
					ref bAsynchronous);
				
				return;
			}
			
			this.camSettingsProtocolSelectorPtz.GetSelectionCurrent(
				ref eConnectionType,
				ref nBrandId,
				ref nModelId,       
				ref nProtocolId,
				ref bNetworkCam,
				ref bAllowAbsolute,
				ref bAllowRelative, 
				ref bAllowUnidirAbsolute,
				ref bSupportCameraReset, 
				ref bAsynchronous);

		}	

		/// <summary>
		/// Reapplies visibility before notifying, so handlers of SelectionChanged see the settled
		/// layout. The child's EventArgs are passed through unchanged.
		/// </summary>
		private void camSettingsProtocolSelectorPtz_SelectionChanged(object sender, System.EventArgs e)
		{
			EnableControls();
			OnSelectionChanged(e);
		}
		
		/// <summary>
		/// Same handling for changes in the fixed selector.
		/// </summary>
		private void camSettingsProtocolSelectorFixed_SelectionChanged(object sender, System.EventArgs e)
		{
			EnableControls();
			OnSelectionChanged(e);
		}
		
		/// <summary>
		/// Points the ini reader at General.ini in the Captions subfolder for sLang under oPath.
		/// Only when that call returns true are tag-keyed strings applied to this control's
		/// children and the same path and language passed on to both selectors. If it returns
		/// false, no captions change anywhere.
		/// </summary>
		public void LoadOemSkin(String oPath, String sLang)
		{
			if (this.m_oIniFile.SetNewPathAndFileName(
				oPath,
				"\\Captions\\" + sLang + "\\",
				"General.ini"))
			{
				this.m_oIniFile.LoadOemStringsFromTag(this.Controls);	
		
				this.camSettingsProtocolSelectorPtz.LoadOemSkin(
					oPath,
					sLang);
		
				this.camSettingsProtocolSelectorFixed.LoadOemSkin(
					oPath,
					sLang);
			}
		}
		
		/// <summary>
		/// The movement mode exists only on the pan-tilt-zoom child. The fixed child is never told
		/// about it.
		/// </summary>
		public void SetPtzMode(int nMode)
		{
			this.camSettingsProtocolSelectorPtz.SetPtzMode(nMode);
		}

		/// <summary>
		/// Always reads the mode from the pan-tilt-zoom child, even while the fixed selector is
		/// shown.
		/// </summary>
		public int GetPtzMode()
		{
			return this.camSettingsProtocolSelectorPtz.GetPtzMode();
		}

		/// <summary>
		/// Reapplies child visibility whenever this control's own Visible changes. Before loading
		/// this has no effect.
		/// </summary>
		private void CamSettingsSelector_VisibleChanged(object sender, EventArgs e)
		{
			EnableControls();
		}
		/// <summary>
		/// returns the dynamic height of the visible protocol selector
		/// </summary>
		/// <returns></returns>
		public int GetDynamicHeight()
		{
			// The choice follows m_bPtzCamera, not the children's Visible state. Before loading,
			// it can name a child that is not yet the only visible one.
			if (this.m_bPtzCamera == false)
				return this.camSettingsProtocolSelectorFixed.GetDynamicHeight();
			else
				return this.camSettingsProtocolSelectorPtz.GetDynamicHeight();
			
		}
		/// <summary>
		/// Sends the wizard mode to both children and then refreshes which one is visible.
		/// </summary>
		public void SetWizardMode(int nMode)
		{
			this.camSettingsProtocolSelectorFixed.SetWizardMode(nMode);
			this.camSettingsProtocolSelectorPtz.SetWizardMode(nMode);

			EnableControls();
		}
	}
}
