/*
 * The licence work of ActivationAddForm: the captions, filling the dialog with the registration
 * data, releasing the buffers, removal by phone, the waiting notice and the error messages. The
 * check code and the activation and removal requests go to the stand-in recorder's licence, which
 * refuses them all: no check code is valid, activation and removal are refused, and the online
 * requests find no licence server.
 */
namespace ValroZo
{
	using System;

	public partial class ActivationAddForm
	{
		/// <summary>
		/// Frees the buffers, the error message and the waiting notice; safe to run more than once.
		/// </summary>
		private unsafe void Cleanup()
		{
			Module1.cit(m_pInstalledPath);
			m_pInstalledPath = null;
			Module1.cit(m_pInitialCertificateCode);
			m_pInitialCertificateCode = null;
			Module1.cit(m_pSiteCode);
			m_pSiteCode = null;
			Module1.cit(m_pMachineID);
			m_pMachineID = null;
			Module1.cit(m_pStateCode);
			m_pStateCode = null;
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
			activationAddDlg1.LoadOemSkin(sPath, "English");
		}

		/// <summary>
		/// The registration data to read out by phone.
		/// </summary>
		private unsafe void FillGUI()
		{
			activationAddDlg1.SiteCode = CStandInObjects.ReadString(m_pSiteCode);
			activationAddDlg1.MachineID = CStandInObjects.ReadString(m_pMachineID);
			activationAddDlg1.StateCode = CStandInObjects.ReadString(m_pStateCode);
		}

		private void activationAddDlg1_ButtonRemoveByPhone(object sender, EventArgs e)
		{
			EErr eError = RemoveByPhone();
			if (eError == EErr.eOK)
			{
				activationAddDlg1.ShowMessageBox(m_sMsgRemoveByPhoneSucceed1, m_sMsgRemoveByPhoneSucceed2, 3L);
				ButtonAcceptInternal();
			}
			else
			{
				DisplayErrorMessage(eError);
			}
		}

		/// <summary>
		/// The "Accessing..." notice over the dialog while the licence server is asked.
		/// </summary>
		private void ShowWaitForm()
		{
			if (m_pWaitingForm == null)
			{
				LoadingForm oForm = new LoadingForm();
				oForm.SetDesc(m_sMsgAccessing2);
				m_pWaitingForm = oForm;
			}
			m_pWaitingForm.TopMost = true;
			m_pWaitingForm.Show(this);
			m_pWaitingForm.Refresh();
		}

		/// <summary>
		/// Every refusal shows the failure message; the dialog stays open.
		/// </summary>
		private void DisplayErrorMessage(EErr eError)
		{
			activationAddDlg1.ShowMessageBox(m_sMsgActivateFailed1, m_sMsgActivateFailed2, 2L);
		}

		private bool ValidateCheckCode(string sCertificateCode, string sPK1, string sPK2, string sCheckCode)
		{
			return CStandInSystemServices.ValidateCheckCode(sCertificateCode, sPK1, sPK2, sCheckCode);
		}

		private EErr ActivateByPhone(string sCertificateCode, string sPK1, string sPK2)
		{
			return CStandInRecorder.Instance().Activate(sCertificateCode + sPK1 + sPK2) ? EErr.OK : EErr.ERR_LICENSE_NOT_VALID;
		}

		/// <summary>
		/// The registration details stay here: the recorder has no licence server to send them to.
		/// </summary>
		private EErr ActivateOnline(string sCertificateCode, bool bRegister, string sFirstName, string sLastName, string sEmail, string sCompany, string sPhone,
			string sAddress, string sCity, string sCountry, string sState, string sZipCode, string sPurchasedFrom)
		{
			return CStandInRecorder.Instance().Activate(sCertificateCode) ? EErr.OK : EErr.ERR_CONNECTION_FAILED;
		}

		private EErr RemoveOnline(string sCertificateCode)
		{
			return CStandInRecorder.Instance().RemoveLicense() ? EErr.OK : EErr.ERR_CONNECTION_FAILED;
		}

		private EErr RemoveByPhone()
		{
			return CStandInRecorder.Instance().RemoveLicense() ? EErr.OK : EErr.ERR_LICENSE_NOT_VALID;
		}
	}
}
