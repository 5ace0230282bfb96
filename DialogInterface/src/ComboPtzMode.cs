/*
 * Shows a drop-down of up to three pan-tilt-zoom movement modes, built from capability flags.
 * m_nModeIndex maps each row of the list to its mode value. Fill rebuilds the rows and then
 * reselects the previous mode, or the nearest one still offered. An "Unsupported" label appears
 * when a pan-tilt-zoom camera has no modes. Captions come from an ini file.
 */
using System;
using System.Windows.Forms;

using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for ComboPtzMode.
	/// </summary>

	public partial class ComboPtzMode : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These values are stored in m_nModeIndex, returned by GetMode and accepted by SetMode.
		/// </summary>
		private enum ECameraMode
		{
			Absolut = 0,
			Relative = 1,
			AbsolutUnidirectional = 2
		}

		private bool m_bLoaded = false;

		/// <summary>
		/// Row-to-mode table. Slot i holds the mode shown in row i, and -1 marks a slot with no
		/// row. Each mode is added at most once, so three slots are enough.
		/// </summary>
		int[] m_nModeIndex = new int[3];
		bool m_bPtz = true;
		/// <summary>
		/// Default captions, used until LoadOemSkin reads replacements. Fill copies whichever text
		/// is current, so rows that already exist keep their old captions until the next Fill.
		/// </summary>
		string m_sOemPtzModeAbsolute = "Absolute - Bidirectional";
		string m_sOemPtzModeRelative = "Relative - Bidirectional";
		string m_sOemPtzModeUniAbsolute = "Absolute - Unidirectional";
		VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

		public event GarneNix.SimpleEventHandler SelectedIndexChanged;

		protected virtual void OnSelectedIndexChanged(SimpleEventArgs e)
		{
			if (this.SelectedIndexChanged != null)
			{
				this.SelectedIndexChanged(this, e);
			}
		}

		public ComboPtzMode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_nModeIndex[0] = -1; //Invalid but sure 
			m_nModeIndex[1] = -1; //Invalid but sure
			m_nModeIndex[2] = -1; //Invalid but sure
			this.SetCameraType(1); //Until now all cameras....      
			// Runs a first fill with absolute and unidirectional absolute allowed. Rows become
			// Absolute, then Absolute - Unidirectional, with the table {0, 2, -1}. The earlier
			// mode reads as -1, which SelectClosestMode turns into Absolut, so row 0 is selected.
			this.Fill(true, false, true, true, false);
		}

		private void ComboPtzMode_Load(object sender, System.EventArgs e)
		{
			this.m_bLoaded = true;
			ResizeInternal();
			EnableControls();
		}

		private void EnableControls()
		{
			// bNone is true only for a pan-tilt-zoom camera with an empty list. A camera that is
			// not pan-tilt-zoom just disables the combo and shows no label.
			bool bNone = this.combo1.GetCount() <= 0 && m_bPtz;
			this.label1.Visible = bNone;
			this.combo1.Enabled = (m_bPtz && bNone == false);
			this.TabStop = (m_bPtz && bNone == false);
		}

		private void ComboPtzMode_Resize(object sender, System.EventArgs e)
		{
			ResizeInternal();
		}

		private void ResizeInternal()
		{
			if (!this.m_bLoaded)
			{
				return;
			}

			// Caps this control's height at the combo's height, then stretches the combo to fill
			// the control.
			this.MaximumSize = new System.Drawing.Size(9999, this.combo1.Height);
			this.combo1.Size = this.Size;
		}

		private void combo1_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSelectedIndexChanged(e);
		}

		public void SetCameraType(int nType)
		{
			this.m_bPtz = (nType == 1);
			EnableControls();
		}


		public void Fill(bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bAsynchronous, bool bUseVideoServer)
		{
			int nOldMode;

			// Captured before Clear so the user's mode can be restored after the rows are rebuilt.
			nOldMode = GetMode();

			combo1.Clear();

			// With a video server and synchronous use, only unidirectional absolute can remain,
			// and only if bAllowUnidirAbsolute is set.
			if (bUseVideoServer && bAsynchronous == false)
			{
				bAllowRelative = false;
				bAllowAbsolute = false;
			}
			int nCounter;

			// Clears stale mappings so that slots past the new row count read -1.
			for (nCounter = 0; nCounter <= 2; nCounter++)
			{
				m_nModeIndex[nCounter] = -1;      //Invalid
			}

			nCounter = 0;

			// Rows are added in a fixed order: absolute, relative, then unidirectional absolute.
			// nCounter is the next free row.
			if (bAllowAbsolute == true)
			{
				combo1.AddString(this.m_sOemPtzModeAbsolute);
				this.m_nModeIndex[nCounter] = (int)ECameraMode.Absolut;
				nCounter = nCounter + 1;
			}

			if (bAllowRelative == true)
			{
				combo1.AddString(this.m_sOemPtzModeRelative);
				this.m_nModeIndex[nCounter] = (int)ECameraMode.Relative;
				nCounter = nCounter + 1;
			}

			if (bAllowUnidirAbsolute == true)
			{
				combo1.AddString(this.m_sOemPtzModeUniAbsolute);
				this.m_nModeIndex[nCounter] = (int)ECameraMode.AbsolutUnidirectional;
				nCounter = nCounter + 1;
			}

			SelectClosestMode(nOldMode);
			EnableControls();
		}

		public int GetMode()
		{
			// Turns the selected row into its mode value. With no selection the index is -1 and
			// the result is -1.
			int nModeIndex = this.combo1.SelectedIndex;

			if (nModeIndex >= 0 && nModeIndex <= 2)
			{
				return m_nModeIndex[nModeIndex];
			}
			else
			{
				return -1;    //Unsupported;
			}
		}

		public void SetMode(int nMode)
		{
			SelectClosestMode(nMode);
		}

		/// <summary>
		/// Tries an exact match first. If that fails, it falls back in this order: Absolut tries
		/// unidirectional and then relative; Relative tries Absolut and then unidirectional;
		/// unidirectional tries Absolut and then relative. If nothing matches, or the value is
		/// outside 0 to 2, the selection is left unchanged.
		/// </summary>
		private void SelectClosestMode(int nMode)
		{
			int nSelectIndex = -1;

			// -1 means no earlier mode, so absolute is preferred. This also keeps FindModeIndex
			// from matching an empty -1 slot.
			if (nMode == -1)
			{
				nMode = (int)ECameraMode.Absolut;
			}

			nSelectIndex = FindModeIndex(nMode);

			if (nSelectIndex != -1)
			{
				combo1.SelectedIndex = nSelectIndex;
				return;
			}

			if (nMode == (int)ECameraMode.Absolut)
			{
				nSelectIndex = FindModeIndex((int)ECameraMode.AbsolutUnidirectional);

				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}

				nSelectIndex = FindModeIndex((int)ECameraMode.Relative);
				
				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}
			}
			else if (nMode == (int)ECameraMode.Relative)
			{
				nSelectIndex = FindModeIndex((int)ECameraMode.Absolut);

				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}

				nSelectIndex = FindModeIndex((int)ECameraMode.AbsolutUnidirectional);

				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}
			}
			else if (nMode == (int)ECameraMode.AbsolutUnidirectional)
			{
				nSelectIndex = FindModeIndex((int)ECameraMode.Absolut);

				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}

				nSelectIndex = FindModeIndex((int)ECameraMode.Relative);

				if (nSelectIndex != -1)
				{
					combo1.SelectedIndex = nSelectIndex;
					return;
				}
			}
		}


		/// <summary>
		/// Linear search of the three slots. Returns the first row holding nMode, or -1.
		/// </summary>
		private int FindModeIndex(int nMode)
		{
			int nCounter;

			for (nCounter = 0; nCounter <= 2; nCounter++)
			{
				if (nMode == m_nModeIndex[nCounter])
				{
					return nCounter;
				}
			}
			return -1;    //Invalid
		}
		
		/// <summary>
		/// When the ini file is found, it applies tag-keyed captions such as the Unsupported label,
		/// then reads the three mode captions, keeping the built-in texts as defaults.
		/// </summary>
		public void LoadOemSkin(String oPath, String sLang)
		{
			if (this.m_oIniFile.SetNewPathAndFileName(
				oPath,
				"\\Captions\\" + sLang + "\\",
				"General.ini"))
			{
				this.m_oIniFile.LoadOemStringsFromTag(this.Controls);

				m_sOemPtzModeAbsolute = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_ABSOLUTE", "Absolute - Bidirectional");
				m_sOemPtzModeRelative = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_RELATIVE", "Relative - Bidirectional");
				m_sOemPtzModeUniAbsolute = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_UNI_ABSOLUTE", "Absolute - Unidirectional");
			}
		}
	}
}
