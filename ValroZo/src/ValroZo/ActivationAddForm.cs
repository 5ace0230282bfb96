/*
 * Runs the dialog that adds or removes a licence activation. It wraps an ActivationAddDlg control,
 * holds native buffers and a connection pointer supplied by its caller, and turns the control's
 * button events into activation or removal calls whose outcome is shown in a message box. The
 * caller must call the setters before showing the form, because the Load handler copies the mode
 * and certificate code into the control. Both accept and cancel record the choice in
 * m_bSelectedAccept and close the form, and the caller reads that choice through bSelectedAccept
 * afterwards. The first close request is postponed once through BeginInvoke, so closing finishes
 * after the current event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonInterface;
using GalraRo;
using Drawing = System.Drawing;

namespace ValroZo
{
	public partial class ActivationAddForm : Form
	{
		private ActivationAddDlg activationAddDlg1;

		/// <summary>
		/// Set to null in the constructor, and HideWaitForm skips hiding while it is still null.
		/// </summary>
		protected System.Windows.Forms.Form m_pWaitingForm;

		/// <summary>
		/// Each pair supplies the two text arguments of one ShowMessageBox call: activation success
		/// and failure, and online removal success.
		/// </summary>
		protected String m_sMsgActivateSucceed1;
		protected String m_sMsgActivateSucceed2;

		protected String m_sMsgRemovalSucceed1;
		protected String m_sMsgRemovalSucceed2;

		protected String m_sMsgActivateFailed1;
		protected String m_sMsgActivateFailed2;

		protected String m_sMsgRemoveByPhoneSucceed1;
		protected String m_sMsgRemoveByPhoneSucceed2;

		protected String m_sMsgAccessing1;
		protected String m_sMsgAccessing2;

		// Member variables
		private Container components;
		/// <summary>
		/// Stored exactly as passed to SetSystemConnection, so this form and its caller use the
		/// same connection object.
		/// </summary>
		protected unsafe CVstSystemConnectionWrapper* m_pSystemConnection;
		/// <summary>
		/// The constructor writes a zero at index 0 of each native buffer, so each reads as an
		/// empty string until a setter fills it. The sizes the setters pass (260, 256 and 512)
		/// match the ones passed to Module1.cis.
		/// </summary>
		protected unsafe sbyte* m_pInstalledPath;
		protected unsafe sbyte* m_pInitialCertificateCode;
		/// <summary>
		/// Set by the first FormClosing so that the reposted Close is allowed instead of being
		/// cancelled again. It is never reset.
		/// </summary>
		protected bool m_bClosing;
		
		/// <summary>
		/// Read by the caller through bSelectedAccept after the dialog closes. It becomes true only
		/// when an activation or online removal succeeds.
		/// </summary>
		protected bool m_bSelectedAccept;

		protected unsafe sbyte* m_pSiteCode;
		protected unsafe sbyte* m_pMachineID;
		protected unsafe sbyte* m_pStateCode;
		protected unsafe sbyte* m_pRemovalCode;

		/// <summary>
		/// Copied into the control's RemovalMode by the Load handler, so SetMode must be called
		/// before the form is shown.
		/// </summary>
		protected bool m_bRemovalMode;
		protected unsafe CVstErrorMessage* m_pVSTErr;

		/// <summary>
		/// When bEmbeddedMode is true, the title-bar control box is hidden and the inner control is
		/// told it is embedded.
		/// </summary>
		public unsafe ActivationAddForm([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEmbeddedMode) {
			m_pWaitingForm = null;
			m_pVSTErr = null;
			// If anything below throws, initialized stays false and the outer finally disposes the
			// half-built form before the exception propagates.
			var initialized = false;
			try
			{
				InitializeComponent();
				this.ControlBox = !bEmbeddedMode;
				activationAddDlg1.EmbeddedMode = (bEmbeddedMode);
				m_bClosing = false;
				m_bSelectedAccept = false;
				m_pSystemConnection = null;
				m_pInstalledPath = (sbyte*) Module1.cis(260ul);
				m_pInstalledPath[0] = ((sbyte) '\0');
				m_pInitialCertificateCode = (sbyte*) Module1.cis(256ul);
				m_pInitialCertificateCode[0] = ((sbyte) '\0');
				m_pSiteCode = (sbyte*) Module1.cis(512ul);
				m_pSiteCode[0] = ((sbyte) '\0');
				m_pMachineID = (sbyte*) Module1.cis(512ul);
				m_pMachineID[0] = ((sbyte) '\0');
				m_pStateCode = (sbyte*) Module1.cis(512ul);
				m_pStateCode[0] = ((sbyte) '\0');
				m_pRemovalCode = (sbyte*) Module1.cis(512ul);
				m_pRemovalCode[0] = ((sbyte) '\0');
				m_bRemovalMode = false;
				// constructed becomes true as soon as Module1.bws returns, so the raw block is
				// deleted only if that call throws. A null block leaves m_pVSTErr null.
				var errorMessageBuffer = Module1.@new(2096ul);
				bool constructed = false; // Guard this region with a flag
				try
				{
					if (errorMessageBuffer != null)
					{
						CVstErrorMessage* errorMessage = Module1.bws((CVstErrorMessage*) errorMessageBuffer);
						constructed = true;
						m_pVSTErr = errorMessage;
					}
					else
					{
						constructed = true;
						m_pVSTErr = null;
					}
				}
				finally
				{
					if (!constructed)
						Module1.delete(errorMessageBuffer, 2096ul);
				}
				// Keeps the form reachable until the native setup is finished, so the finalizer
				// path through ReleaseUnmanagedResources cannot run partway through it.
				GC.KeepAlive(this);
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public unsafe void SetInstalledPath(sbyte* pPath) {
			Module1.strcpy_s(m_pInstalledPath, 260ul, pPath);
			GC.KeepAlive(this);
		}

		public void SetMode([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRemovalMode) {
			m_bRemovalMode= bRemovalMode;
		}

		/// <summary>
		/// The Load handler reads this buffer, so call this before the form is shown. If it is
		/// never called, the certificate box starts empty.
		/// </summary>
		public unsafe void SetInitialCertificateCode(sbyte* pCertificateCode) {
			Module1.strcpy_s(m_pInitialCertificateCode, 256ul, pCertificateCode);
			GC.KeepAlive(this);
		}

		public unsafe void SetSystemConnection(CVstSystemConnectionWrapper* pSystemConnection) {
			m_pSystemConnection = pSystemConnection;
		}

		/// <summary>
		/// ActivationForm passes its own three config buffers here before it shows this dialog.
		/// </summary>
		public unsafe void SetOriginalConfig(sbyte* pSiteCode, sbyte* pMachineID, sbyte* pRemovalCode) {
			Module1.strcpy_s(m_pSiteCode, 512ul, pSiteCode);
			Module1.strcpy_s(m_pMachineID, 512ul, pMachineID);
			Module1.strcpy_s(m_pRemovalCode, 512ul, pRemovalCode);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool bSelectedAccept() {
			return m_bSelectedAccept;
		}

		/// <summary>
		/// Dispose(true) takes the managed path and Dispose(false), from the finalizer, only
		/// reaches Cleanup. In both branches the base form is disposed in a finally block, so a
		/// throwing cleanup still releases the window.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(
			[MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanagedResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Cleanup runs before the components container is disposed. The null check covers a form
		/// whose container was never created.
		/// </summary>
		private void DisposeManagedResources() {
			Cleanup();
			Container container = components;
			if (container != null)
				container.Dispose();
			GC.KeepAlive(this);
		}

		private void ReleaseUnmanagedResources() {
			Cleanup();
		}

		//------------------------------------------------------------------------

		private void InitializeComponent() {
			activationAddDlg1 = new ActivationAddDlg();
			SuspendLayout();
			activationAddDlg1.ActivationCode1 = ("");
			activationAddDlg1.ActivationCode2 = ("");
			activationAddDlg1.ActivationNumber = (0);
			activationAddDlg1.Address = ("");
#pragma warning disable CS0612
			activationAddDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
#pragma warning restore CS0612
			activationAddDlg1.CertificateCode = ("");
			activationAddDlg1.CheckCode = ("");
			activationAddDlg1.City = ("");
			activationAddDlg1.Company = ("");
			activationAddDlg1.Country = ("");
			activationAddDlg1.Email = ("");
			activationAddDlg1.FirstName = ("");
			activationAddDlg1.Font = new Drawing::Font("Tahoma", 9.75f, Drawing::FontStyle.Regular, Drawing::GraphicsUnit.Point,  0);
			activationAddDlg1.LastName = ("");
			activationAddDlg1.Location = new Drawing::Point(12, 12);
			activationAddDlg1.MachineID = ("");
			activationAddDlg1.Name = ("activationAddDlg1");
			activationAddDlg1.PhoneNumber = ("");
			activationAddDlg1.PurchasedFrom = ("");
			activationAddDlg1.RegisterCheck = (false);
			activationAddDlg1.RemovalMode = (false);
			activationAddDlg1.SiteCode = ("");
			activationAddDlg1.Size = new Drawing::Size(689, 447);
			activationAddDlg1.State = ("");
			activationAddDlg1.StateCode = ("");
			activationAddDlg1.TabIndex = 0;
			activationAddDlg1.ZipCode = ("");
			activationAddDlg1.ButtonCancel += new EventHandler(activationAddDlg1_ButtonCancel);
			activationAddDlg1.ButtonRemoveOnline += new EventHandler(activationAddDlg1_ButtonRemoveOnline);
			activationAddDlg1.ButtonRemoveByPhone += new EventHandler(activationAddDlg1_ButtonRemoveByPhone);
			activationAddDlg1.ButtonActivateOnline += new EventHandler(activationAddDlg1_ButtonActivateOnline);
			activationAddDlg1.ButtonActivateByPhone += new EventHandler(activationAddDlg1_ButtonActivateByPhone);
			AutoScaleDimensions = new Drawing::SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
#pragma warning disable CS0612
			BackColor = GalraRoDefines.SkinColor.Bkg;
#pragma warning restore CS0612
			ClientSize = new Drawing::Size(707, 461);
			this.Controls.Add(activationAddDlg1);
			this.Font = new Drawing::Font("Tahoma", 9.75f, Drawing::FontStyle.Regular, Drawing::GraphicsUnit.Point,  0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ("ActivationAddForm");
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ("ActivationAddForm");
			Load += new EventHandler(ActivationAddForm_Load);
			FormClosing += new FormClosingEventHandler(ActivationAddForm_FormClosing);
			ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clears the result before closing, so every path through here reports a cancel to the
		/// caller.
		/// </summary>
		protected void ButtonCancelInternal() {
			m_bSelectedAccept = (false);
			Close();
		}

		/// <summary>
		/// Sets the result before Close, so the value is already in place when the caller's
		/// ShowDialog returns.
		/// </summary>
		protected void ButtonAcceptInternal() {
			m_bSelectedAccept = (true);
			Close();
		}

		//--------------------------------------------------------------------------

		protected void RefreshFromGUI() {
		}

		protected void ShowWaitCursor() {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.UseWaitCursor = true;
		}

		protected void HideWaitCursor() {
			this.UseWaitCursor = false;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			GC.KeepAlive(this);
		}

		protected void HideWaitForm() {
			Form waitingForm = m_pWaitingForm;
			if (waitingForm != null)
				waitingForm.Hide();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both parameters are ignored. A lost access or lost connection cancels the dialog and
		/// returns 0.
		/// </summary>
		protected long OnAccessLost(ulong WParam, long LParam) {
			ButtonCancelInternal();
			return 0L;
		}

		protected long OnConnectionLost(ulong WParam, long LParam) {
			ButtonCancelInternal();
			return 0L;
		}

		/// <summary>
		/// Resets the result, then pushes the mode and the initial certificate code into the
		/// control before FillGUI runs. new string(sbyte*) reads bytes up to the first zero.
		/// </summary>
		unsafe private void ActivationAddForm_Load(object sender, EventArgs e) {
			LoadOemSkin();
			m_bSelectedAccept=(false);
			activationAddDlg1.RemovalMode = m_bRemovalMode;
			activationAddDlg1.CertificateCode = new string(m_pInitialCertificateCode);
			FillGUI();
		}

		/// <summary>
		/// Example: a cancel click calls Close, this handler cancels it and queues Close again, and
		/// the queued Close finds m_bClosing true and lets the form close.
		/// </summary>
		void ActivationAddForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (!m_bClosing)
			{
				m_bClosing= true;
				e.Cancel=true;
				BeginInvoke(new MethodInvoker(Close));
			}
		}

		void activationAddDlg1_ButtonCancel(System.Object sender, EventArgs e) {
			ButtonCancelInternal();
		}

		/// <summary>
		/// Trims the four inputs, checks the check code locally and only then activates by phone. A
		/// bad check code shows the failure text and leaves the dialog open.
		/// </summary>
		unsafe private void activationAddDlg1_ButtonActivateByPhone(object sender, EventArgs e) {
			string sPK1, sPK2;
			String sCertificateCode = activationAddDlg1.CertificateCode;
			sPK1 = (activationAddDlg1.ActivationCode1);
			sPK2 = (activationAddDlg1.ActivationCode2);
			String sCheckCode = activationAddDlg1.CheckCode;
			// Text longer than a limit is cut to that limit. For example, a 20-character
			// certificate code keeps its first 17 characters, while 17 or fewer are kept
			// unchanged.
			if (sCertificateCode.Length >= 17)
			{
				sCertificateCode = sCertificateCode.Substring( 0, 17 );
			}


			if (sPK1.Length >= 35)
			{
				sPK1 = sPK1.Substring( 0, 35 );
			}
			if (sPK2.Length >= 35)
			{
				sPK2 = sPK2.Substring( 0, 35 );
			}

			if (sCheckCode.Length >= 4)
			{
				sCheckCode = sCheckCode.Substring( 0, 4 );
			}


			// Validate Check Code
			if (!ValidateCheckCode(sCertificateCode, sPK1, sPK2, sCheckCode))
			{
				activationAddDlg1.ShowMessageBox(m_sMsgActivateFailed1, m_sMsgActivateFailed2, 2L);
				GC.KeepAlive(this);
			}
			else
			{
				// A result of eOK shows the success text and closes the dialog as accepted. Any
				// other error goes to DisplayErrorMessage and the dialog stays open.
				EErr eError = ActivateByPhone(sCertificateCode, sPK1, sPK2);
				if (EErr.eOK == eError)
				{
					activationAddDlg1.ShowMessageBox(m_sMsgActivateSucceed1, m_sMsgActivateSucceed2, 3L);
					ButtonAcceptInternal();
				}
				else
				{
					DisplayErrorMessage(eError);
				}
			}
		}

		/// <summary>
		/// Gathers the certificate code, contact details and register flag, caps each at its length
		/// limit, and activates online while a wait cursor and notice are shown.
		/// </summary>
		unsafe private void activationAddDlg1_ButtonActivateOnline(object sender, EventArgs e) {
			string pszOfflineCertificationCode, pszRegisteredUserFirstName, pszRegisteredUserLastName, pszRegisteredUserEmail, pszRegisterdUserCompany, pszRegisteredUserPhone, pszBuyingUserAddress1,
				pszBuyingUserCity, pszBuyingUserCountry, pszBuyingUserStateProvince, pszBuyingUserZipPostCode, pszPurchasedFrom;
			String sCertificateCode = activationAddDlg1.CertificateCode;
			pszRegisteredUserFirstName = (activationAddDlg1.FirstName);
			pszRegisteredUserLastName = (activationAddDlg1.LastName);
			pszRegisteredUserEmail = (activationAddDlg1.Email);
			pszRegisterdUserCompany = (activationAddDlg1.Company);
			pszRegisteredUserPhone = (activationAddDlg1.PhoneNumber);
			pszBuyingUserAddress1 = (activationAddDlg1.Address);
			pszBuyingUserCity = (activationAddDlg1.City);
			pszBuyingUserCountry = (activationAddDlg1.Country);
			pszBuyingUserStateProvince = (activationAddDlg1.State);
			pszBuyingUserZipPostCode = (activationAddDlg1.ZipCode);
			pszPurchasedFrom = (activationAddDlg1.PurchasedFrom);
			EErr eOnlineUpdatesCheck;
			bool bRegisterCheck = activationAddDlg1.RegisterCheck;

			if (sCertificateCode.Length >= 17)
			{
				sCertificateCode = sCertificateCode.Substring(0, 17);
			}

			// Same cut-to-limit rule as above: names, e-mail, city, country, state and purchase
			// source keep at most 50 characters, company 100, phone and zip 20, and address 254.
			if (pszRegisteredUserFirstName.Length >= 50)
			{
				pszRegisteredUserFirstName = pszRegisteredUserFirstName.Substring(0, 50);
			}

			if (pszRegisteredUserLastName.Length >= 50)
			{
				pszRegisteredUserLastName = pszRegisteredUserLastName.Substring(0, 50);
			}

			if (pszRegisteredUserEmail.Length >= 50)
			{
				pszRegisteredUserEmail = pszRegisteredUserEmail.Substring(0, 50);
			}

			if (pszRegisterdUserCompany.Length >= 100)
			{
				pszRegisterdUserCompany = pszRegisterdUserCompany.Substring(0, 100);
			}

			if (pszRegisteredUserPhone.Length >= 20)
			{
				pszRegisteredUserPhone = pszRegisteredUserPhone.Substring(0, 20);
			}

			if (pszBuyingUserAddress1.Length >= 254)
			{
				pszBuyingUserAddress1 = pszBuyingUserAddress1.Substring(0, 254);
			}

			if (pszBuyingUserCity.Length >= 50)
			{
				pszBuyingUserCity = pszBuyingUserCity.Substring(0, 50);
			}

			if (pszBuyingUserCountry.Length >= 50)
			{
				pszBuyingUserCountry = pszBuyingUserCountry.Substring(0, 50);
			}

			if (pszBuyingUserStateProvince.Length >= 50)
			{
				pszBuyingUserStateProvince = pszBuyingUserStateProvince.Substring(0, 50);
			}

			if (pszBuyingUserZipPostCode.Length >= 20)
			{
				pszBuyingUserZipPostCode = pszBuyingUserZipPostCode.Substring(0, 20);
			}

			if (pszPurchasedFrom.Length >= 50)
			{
				pszPurchasedFrom = pszPurchasedFrom.Substring(0, 50);
			}


			// The activation call runs on the UI thread and blocks until it returns. The wait
			// cursor and notice are shown before it and removed before any result message appears.
			ShowWaitCursor();

			// show "Accessing..."
			ShowWaitForm();

			eOnlineUpdatesCheck = ActivateOnline(sCertificateCode, bRegisterCheck, pszRegisteredUserFirstName, pszRegisteredUserLastName, pszRegisteredUserEmail, pszRegisterdUserCompany, pszRegisteredUserPhone,
												pszBuyingUserAddress1, pszBuyingUserCity, pszBuyingUserCountry, pszBuyingUserStateProvince, pszBuyingUserZipPostCode,
												pszPurchasedFrom);

			// Hide "Accessing..." form
			HideWaitForm();

			HideWaitCursor();

			// Success shows the activation text and closes the dialog as accepted. Failure shows
			// the error and leaves the fields in place for another try.
			if (EErr.eOK == eOnlineUpdatesCheck)
			{
				activationAddDlg1.ShowMessageBox(m_sMsgActivateSucceed1, m_sMsgActivateSucceed2, 3L);
				ButtonAcceptInternal();
			}
			else
			{
				DisplayErrorMessage(eOnlineUpdatesCheck);
			}
		}

		/// <summary>
		/// Uses only the certificate code, cut to 17 characters. Success shows the removal text and
		/// closes the dialog as accepted.
		/// </summary>
		unsafe private void activationAddDlg1_ButtonRemoveOnline(object sender, EventArgs e) {
			String sCertificateCode = activationAddDlg1.CertificateCode;
			if (sCertificateCode.Length >= 17)
			{
				sCertificateCode = sCertificateCode.Substring(0, 17);
			}

			ShowWaitCursor();
			// show "Accessing..."
			ShowWaitForm();

			EErr eOnlineUpdatesCheck = RemoveOnline(sCertificateCode);

			// Hide "Accessing..." form
			HideWaitForm();

			HideWaitCursor();

			if (EErr.eOK == eOnlineUpdatesCheck)
			{
				activationAddDlg1.ShowMessageBox(m_sMsgRemovalSucceed1, m_sMsgRemovalSucceed2, 3L);
				ButtonAcceptInternal();
			}
			else
			{
				DisplayErrorMessage(eOnlineUpdatesCheck);
				return;
			}
		}
	}
}
