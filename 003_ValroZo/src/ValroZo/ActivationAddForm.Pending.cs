/*
 * Members of ActivationAddForm that the licence activation work fills in (captions, filling the
 * dialog, releasing the buffers, removal by phone, the waiting notice and the error messages).
 * They are here in the smallest form that compiles. The check code and the activation and removal
 * requests go to the stand-in recorder, whose licence refuses them all: the check code is never
 * valid, activation by phone is refused, and the online requests find no licence server.
 */
namespace ValroZo
{
	using System;

	public partial class ActivationAddForm
	{
		private void Cleanup()
		{
		}

		private void LoadOemSkin()
		{
		}

		private void FillGUI()
		{
		}

		private void activationAddDlg1_ButtonRemoveByPhone(object sender, EventArgs e)
		{
		}

		private void ShowWaitForm()
		{
		}

		private void DisplayErrorMessage(EErr eError)
		{
		}

		/// <summary>
		/// The check code's algorithm is not here, so no code passes.
		/// </summary>
		private bool ValidateCheckCode(string sCertificateCode, string sPK1, string sPK2, string sCheckCode)
		{
			return false;
		}

		private EErr ActivateByPhone(string sCertificateCode, string sPK1, string sPK2)
		{
			return CStandInRecorder.Instance().Activate(sCertificateCode + sPK1 + sPK2) ? EErr.OK : EErr.ERR_LICENSE_NOT_VALID;
		}

		private EErr ActivateOnline(string sCertificateCode, bool bRegister, string sFirstName, string sLastName, string sEmail, string sCompany, string sPhone,
			string sAddress, string sCity, string sCountry, string sState, string sZipCode, string sPurchasedFrom)
		{
			return EErr.ERR_CONNECTION_FAILED;
		}

		private EErr RemoveOnline(string sCertificateCode)
		{
			return EErr.ERR_CONNECTION_FAILED;
		}
	}
}
