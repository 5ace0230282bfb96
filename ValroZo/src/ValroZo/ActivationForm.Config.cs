/*
 * The licence work of ActivationForm: the captions, the list of the recorder's activations, the
 * release of the buffers, and the remove (ActivationAddForm in removal mode, on the line's
 * certificate) and validate buttons (an online check, which finds no licence server here).
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;

	public partial class ActivationForm
	{
		/// <summary>
		/// Frees the buffers and the error message; safe to run more than once.
		/// </summary>
		private unsafe void Cleanup()
		{
			Module1.cit(m_pInstalledPath);
			m_pInstalledPath = null;
			Module1.cit(m_pSiteCode);
			m_pSiteCode = null;
			Module1.cit(m_pMachineID);
			m_pMachineID = null;
			Module1.cit(m_pRemovalCode);
			m_pRemovalCode = null;
			Module1.delete(m_pVSTErr, 2096UL);
			m_pVSTErr = null;
			if (m_pWaitingForm != null)
			{
				m_pWaitingForm.Dispose();
				m_pWaitingForm = null;
			}
		}

		/// <summary>
		/// The dialog's captions (Activation.ini of the English caption folder); this form's
		/// messages, like the wizard's, come from the string table and stay unset.
		/// </summary>
		private unsafe void LoadOemSkin()
		{
			string sPath = CStandInObjects.ReadString(m_pInstalledPath);
			activationDlg1.LoadOemSkin(sPath, "English");
		}

		/// <summary>
		/// One line per activation (its certificate code) of the recorder.
		/// </summary>
		private void FillGUI()
		{
			activationDlg1.ClearActivationList();
			foreach (string sCertificateCode in CStandInSystemServices.Activations())
			{
				activationDlg1.AddActivation(sCertificateCode);
			}
		}

		private unsafe void activationDlg1_ButtonRemove(object sender, GarneNix.SimpleEventArgs e)
		{
			List<string> oActivations = CStandInSystemServices.Activations();
			if (m_pSystemConnection == null || e.nParam1 < 0 || e.nParam1 >= oActivations.Count)
			{
				return;
			}
			ActivationAddForm pForm = new ActivationAddForm(m_bEmbeddedMode);
			m_pSubForm = pForm;
			try
			{
				sbyte* pCertificateCode = stackalloc sbyte[256];
				Module1.bde(pCertificateCode, 256U, oActivations[(int)e.nParam1]);
				pForm.SetSystemConnection(m_pSystemConnection);
				pForm.SetOriginalConfig(m_pSiteCode, m_pMachineID, m_pRemovalCode);
				pForm.SetInstalledPath(m_pInstalledPath);
				pForm.SetInitialCertificateCode(pCertificateCode);
				pForm.SetMode(true);
				pForm.ShowDialog(this);
				if (pForm.bSelectedAccept())
				{
					FillGUI();
				}
			}
			finally
			{
				m_pSubForm = null;
				pForm.Dispose();
			}
		}

		/// <summary>
		/// Validating an activation asks the licence server, which can't be reached from here.
		/// </summary>
		private void activationDlg1_ButtonValidate(object sender, GarneNix.SimpleEventArgs e)
		{
			activationDlg1.ShowMessageBox(m_sMsgValidateOnlineInaccessible1, m_sMsgValidateOnlineInaccessible2, 2L);
		}
	}
}
