/*
 * Hosts the activation list control and opens ActivationAddForm when the add button is pressed,
 * passing it the same native connection pointer and config buffers this form holds. The caller
 * must set the connection, path and config before the form is shown, and without a connection the
 * add button does nothing. While the add dialog is open it is kept in m_pSubForm, so a lost
 * connection or lost config access can close it before this form closes. Closing is postponed once
 * through BeginInvoke.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;

namespace ValroZo
{
	public partial class ActivationForm : Form
	{
		private ActivationDlg activationDlg1;
		protected unsafe CVstSystemConnectionWrapper* m_pSystemConnection;
		protected unsafe sbyte* m_pInstalledPath;
		// Member variables
		private Container components;
		protected bool m_bClosing;
		/// <summary>
		/// Non-null only while the add dialog is showing modally. It is cleared as soon as
		/// ShowDialog returns.
		/// </summary>
		protected System.Windows.Forms.Form m_pSubForm;
		protected bool m_bSelectedAccept;
		protected System.Windows.Forms.Form m_pWaitingForm;

		protected unsafe sbyte* m_pSiteCode;
		protected unsafe sbyte* m_pMachineID;
		protected unsafe sbyte* m_pRemovalCode;

		protected int m_nMode;
		/// <summary>
		/// Passed on to ActivationAddForm so the child dialog uses the same embedded setting.
		/// </summary>
		protected bool m_bEmbeddedMode;
		protected unsafe CVstErrorMessage* m_pVSTErr;

		protected String m_sMsgValidateOnlineSucceed1;
		protected String m_sMsgValidateOnlineSucceed2;
		protected String m_sMsgValidateOnlineInaccessible1;
		protected String m_sMsgValidateOnlineInaccessible2;
		protected String m_sMsgValidateOnlineFailed1;
		protected String m_sMsgValidateOnlineFailed2;

		protected String m_sMsgAccessing1;
		protected String m_sMsgAccessing2;

		public unsafe ActivationForm([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEmbeddedMode) {
			m_pWaitingForm = null;
			m_pVSTErr = null;
			var initialized = false;
			try
			{
				InitializeComponent();
				m_bEmbeddedMode = bEmbeddedMode;
				this.ControlBox = !bEmbeddedMode;
				activationDlg1.EmbeddedMode = m_bEmbeddedMode;
				m_bClosing = false;
				m_pSubForm = null;
				m_bSelectedAccept = false;
				m_pSystemConnection = null;
				m_pInstalledPath = (sbyte*) Module1.cis(260ul);
				m_pInstalledPath[0] = ((sbyte) '\0');
				m_pSiteCode = (sbyte*) Module1.cis(512ul);
				m_pSiteCode[0] = ((sbyte) '\0');
				m_pMachineID = (sbyte*) Module1.cis(512ul);
				m_pMachineID[0] = ((sbyte) '\0');
				m_pRemovalCode = (sbyte*) Module1.cis(512ul);
				m_pRemovalCode[0] = ((sbyte) '\0');
				m_nMode = (0);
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

		public unsafe void SetSystemConnection(CVstSystemConnectionWrapper* pSystemConnection) {
			m_pSystemConnection = pSystemConnection;
		}

		/// <summary>
		/// Fills the buffers that activationDlg1_ButtonAdd later hands to
		/// ActivationAddForm.SetOriginalConfig, so call this before the add button can be pressed.
		/// </summary>
		public unsafe void SetOriginalConfig(sbyte* pSiteCode, sbyte* pMachineID, sbyte* pRemovalCode, int nMode) {
			Module1.strcpy_s(m_pSiteCode, 512ul, pSiteCode);
			Module1.strcpy_s(m_pMachineID, 512ul, pMachineID);
			Module1.strcpy_s(m_pRemovalCode, 512ul, pRemovalCode);
			m_nMode = nMode;
		}

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool bSelectedAccept() {
			return m_bSelectedAccept;
		}

		/// <summary>
		/// Closes a still-open add dialog before cancelling this form, so the caller sees a
		/// cancelled result.
		/// </summary>
		public void OnConfigAccessLost() {
			Form subForm = m_pSubForm;
			if (subForm != null)
				subForm.Close();
			ButtonCancelInternal();
		}

		public void OnConnectionLost() {
			Form subForm = m_pSubForm;
			if (subForm != null)
				subForm.Close();
			ButtonCancelInternal();
		}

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
			activationDlg1 = new ActivationDlg();
			SuspendLayout();
#pragma warning disable CS0612
			activationDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
#pragma warning restore CS0612
			activationDlg1.EmbeddedMode = true;
			activationDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point,  0);
			activationDlg1.Location = new Point(12, 12);
			activationDlg1.Name = "activationDlg1";
			activationDlg1.Size = new Size(489, 341);
			activationDlg1.TabIndex = 0;
			activationDlg1.ButtonClose += new EventHandler(activationDlg1_ButtonClose);
			activationDlg1.ButtonAdd += new EventHandler(activationDlg1_ButtonAdd);
			activationDlg1.ButtonRemove += new GarneNix.SimpleEventHandler(activationDlg1_ButtonRemove);
			activationDlg1.ButtonRemoveAll += new EventHandler(activationDlg1_ButtonRemoveAll);
			activationDlg1.ButtonValidate += new GarneNix.SimpleEventHandler(activationDlg1_ButtonValidate);
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
#pragma warning disable CS0612
			BackColor = GalraRoDefines.SkinColor.Bkg;
#pragma warning restore CS0612
			ClientSize = new Size(506, 358);
			Controls.Add(activationDlg1);
			Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point,  0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ("ActivationForm");
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = ("ActivationForm");
			FormClosing += new FormClosingEventHandler(ActivationForm_FormClosing);
			Load += new EventHandler(ActivationForm_Load);
			ResumeLayout(false);
		}
		#endregion

		protected void ButtonCancelInternal() {
			m_bSelectedAccept = (false);
			Close();
		}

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

		/// <summary>
		/// Clears TopMost before hiding the notice window.
		/// </summary>
		protected void HideWaitForm() {
			Form waitingForm = m_pWaitingForm;
			if (waitingForm != null)
			{
				waitingForm.TopMost = (false);
				m_pWaitingForm.Hide();
			}
			GC.KeepAlive(this);
		}
		
		private void ActivationForm_Load(object sender, EventArgs e) {
			LoadOemSkin();
			m_bSelectedAccept=(false);
			FillGUI();
		}

		/// <summary>
		/// Same one-time postponement as ActivationAddForm: the first close is cancelled and
		/// reposted, and the second one goes through.
		/// </summary>
		void ActivationForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (!m_bClosing)
			{
				m_bClosing= true;
				e.Cancel=true;
				BeginInvoke(new MethodInvoker(Close));
			}
		}

		void activationDlg1_ButtonClose(System.Object sender, EventArgs e) {
			ButtonCancelInternal();
		}

		/// <summary>
		/// Does nothing until SetSystemConnection has supplied a connection.
		/// </summary>
		private unsafe void activationDlg1_ButtonAdd(object sender, EventArgs e) {
			if (m_pSystemConnection != null)
			{

				// The child shares this form's connection pointer and config buffers, and
				// SetMode(false) puts it in activation mode rather than removal mode.
				ActivationAddForm pForm = new ActivationAddForm(m_bEmbeddedMode);
				m_pSubForm = (pForm);
				pForm.SetSystemConnection(m_pSystemConnection);
				pForm.SetOriginalConfig(m_pSiteCode, m_pMachineID, m_pRemovalCode);
				pForm.SetInstalledPath(m_pInstalledPath);
				pForm.SetMode(false);
				// ShowDialog blocks until the child closes. The list is refilled only when the
				// child reports an accepted activation.
				pForm.ShowDialog(this);
				m_pSubForm=(null);
				if (pForm.bSelectedAccept())
				{
					FillGUI();
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here after its result has been read.
				pForm.Dispose();
				GC.KeepAlive(this);
			}
		}
		
		private void activationDlg1_ButtonRemoveAll(object sender, EventArgs e) {
		}
	}
}
