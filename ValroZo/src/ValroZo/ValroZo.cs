/*
 * Three configuration dialogs each wrap a single dialog control and move data between it and
 * native structures through Module1 calls. ScheduleForm edits one camera at a time beside a live
 * view, SystemForm gathers licence, network, email, push and FTP data before filling its dialog,
 * and UserAccountForm edits one account record for a caller. All three close in two passes: the
 * first FormClosing cancels and posts Close again with BeginInvoke, and the second lets the close
 * go ahead. Dispose runs Cleanup on both paths, but disposes the components container only when
 * called with disposing set to true.
 */
using DialogInterface;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using GalraRoDefines;
using GarneNix;

namespace ValroZo
{
	public partial class ScheduleForm : CDorrezoConfigCamForm
	{
		private ScheduleDlg scheduleDlg1;

		private IContainer components;

		private bool m_bClosing;

		private int[,] m_oSchedule;

		private unsafe CLinkedList* m_pSpecialDayList;

		/// <summary>
		/// If any step fails, the catch disposes the half-built form and rethrows, so a failed
		/// constructor leaves nothing for the caller to clean up.
		/// </summary>
		public unsafe ScheduleForm()
		{
			try
			{
				InitializeComponent();
				// In embedded mode the title-bar buttons are hidden and the same flag is passed on
				// to the dialog.
				ControlBox = !m_bEmbeddedMode;
				scheduleDlg1.EmbeddedMode = m_bEmbeddedMode;
				m_bClosing = false;
				// Module1.@new returns a 40-byte block that is handed to Module1.ConstructLinkedList; if that call
				// throws, the block is freed with Module1.delete before the exception is rethrown.
				CLinkedList* pList = (CLinkedList*)Module1.@new(40uL);
				try
				{
					m_pSpecialDayList = (pList != null) ? Module1.ConstructLinkedList(pList) : null;
				}
				catch
				{
					Module1.delete(pList, 40uL);
					throw;
				}
				Module1.InitializeLinkedList(m_pSpecialDayList, 32);
				// The grid is 96 rows by 7 columns, and every cell starts at zero.
				m_oSchedule = new int[96, 7];
				int num = 0;
				do
				{
					int num2 = 0;
					do
					{
						m_oSchedule[num, num2] = 0;
						num2++;
					}
					while (num2 < 7);
					num++;
				}
				while (num < 96);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Managed dispose path: runs Cleanup, then disposes the designer container; KeepAlive
		/// keeps the form reachable until both have finished.
		/// </summary>
		private void ReleaseAll()
		{
			Cleanup();
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void ReleaseNative()
		{
			Cleanup();
		}

		/// <summary>
		/// With disposing set to false only native cleanup runs, and in both branches the finally
		/// block still reaches the base Dispose even if cleanup throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseAll();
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
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		/// <summary>
		/// Designer layout: the inherited m_pTimer is enabled with an 800 ms interval, and the four
		/// dialog button events are wired to this form's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scheduleDlg1 = new DialogInterface.ScheduleDlg();
			this.SuspendLayout();
			// 
			// m_pTimer
			// 
			this.m_pTimer.Enabled = true;
			this.m_pTimer.Interval = 800;
			// 
			// scheduleDlg1
			// 
			this.scheduleDlg1.BackColor = SkinColor.Bkg;
			this.scheduleDlg1.CameraCount = 16;
			this.scheduleDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.scheduleDlg1.Location = new System.Drawing.Point(0, 0);
			this.scheduleDlg1.Name = "scheduleDlg1";
			this.scheduleDlg1.Size = new System.Drawing.Size(938, 585);
			this.scheduleDlg1.TabIndex = 0;
			this.scheduleDlg1.ButtonAccept += new System.EventHandler(this.scheduleDlg1_ButtonAccept);
			this.scheduleDlg1.ButtonCancel += new System.EventHandler(this.scheduleDlg1_ButtonCancel);
			this.scheduleDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.scheduleDlg1_ButtonCamera);
			this.scheduleDlg1.ButtonDuplicate += new System.EventHandler(this.scheduleDlg1_ButtonDuplicate);
			// 
			// ScheduleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = SkinColor.Bkg;
			this.ClientSize = new System.Drawing.Size(939, 549);
			this.Controls.Add(this.scheduleDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ScheduleForm";
			this.Load += new System.EventHandler(this.ScheduleForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// LockUnavailableCameras has to run first, because it can change m_nCamNo through GetScheduleCamera
		/// before EnterCamera opens that camera.
		/// </summary>
		protected unsafe override DialogInterface.EErr OnFormOpened(DialogInterface.EErr nConnectionResult)
		{
			LockUnavailableCameras();
			DisplayWindowAdd((HWND__*)scheduleDlg1.GetHeaderVideoWnd().ToPointer(), false, true);
			EnterCamera();
			StartUpdating();
			scheduleDlg1.Width = base.Width;
			scheduleDlg1.Visible = true;
			GC.KeepAlive(this);
			return nConnectionResult;
		}
		protected override void OnConfigAccessLost()
		{
			scheduleDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
			ButtonCancelInternal();
		}
		protected override void OnConnectionLost()
		{
			scheduleDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
			ButtonCancelInternal();
		}
		/// <summary>
		/// LeaveCamera is called with bKeepData false, so unsaved edits for the current camera are
		/// dropped before the form closes.
		/// </summary>
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();
			LeaveCamera(bKeepData: false);
			Close();
		}
		/// <summary>
		/// Opens the live view with the stored connection details and camera number through ConnectLiveViewer and
		/// StartLiveViewer, then loads that camera's settings into the dialog.
		/// </summary>
		private unsafe void EnterCamera()
		{
			Module1.ConnectLiveViewer(m_pLiveViewer, m_eNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword, m_eRtspTunneling);
			Module1.StartLiveViewer(m_pLiveViewer);
			FillGUI();
		}
		/// <summary>
		/// With bKeepData true the dialog's edits are read back through RefreshFromGUI before the
		/// preview window is painted black.
		/// </summary>
		private unsafe void LeaveCamera(bool bKeepData)
		{
			Module1.StopLiveViewer(m_pLiveViewer);
			if (bKeepData)
			{
				RefreshFromGUI();
			}
			DisplayWindowPaintAllBlack();
		}
		/// <summary>
		/// Always loops over all 64 camera slots, whatever the value of m_nCamCount.
		/// </summary>
		private unsafe void SetCameraTypes()
		{
			int num = 0;
			do
			{
				scheduleDlg1.SetCameraType(num, (int)Module1.GetSystemCameraType(m_pSystemConnection, num));
				num++;
			}
			while (num < 64);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Each camera whose IsCameraAllowedForSchedule result is false gets locked, and the dialog's camera count is cut
		/// back to the highest index for which bvj is true, plus one. Example: with 4 cameras and
		/// bvj true only for 0 and 2, num ends at 2 and CameraCount becomes 3; if bvj is never
		/// true, CameraCount becomes 1.
		/// </summary>
		private unsafe void LockUnavailableCameras()
		{
			scheduleDlg1.CameraCount = m_nCamCount;
			SetCameraTypes();
			m_nCamNo = Module1.GetScheduleCamera(m_pUserPermissionManager, m_nCamNo);
			scheduleDlg1.SelectCamera(m_nCamNo);
			int num = 0;
			int i = 0;
			if (0 < m_nCamCount)
			{
				do
				{
					scheduleDlg1.LockCamera(i, !Module1.IsCameraAllowedForSchedule(m_pUserPermissionManager, i));
					num = ((!Module1.bvj(m_pUserPermissionManager, i)) ? num : i);
					i++;
				}
				while (i < m_nCamCount);
			}
			scheduleDlg1.CameraCount = num + 1;
			GC.KeepAlive(this);
		}

		private void ScheduleForm_Load(object sender, System.EventArgs e)
		{
			scheduleDlg1.Visible = false;
			LoadOemSkin();
		}

		/// <summary>
		/// On the first pass the close is cancelled and posted again, so it runs after the current
		/// message has been handled; on the second pass updating stops, the camera is left without
		/// keeping data and the display windows are removed before Cleanup.
		/// </summary>
		private void ScheduleForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ShowWaitCursor();
			if (!m_bClosing)
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new System.Windows.Forms.MethodInvoker(Close));
			}
			else
			{
				StopUpdating();
				LeaveCamera(bKeepData: false);
				DisplayWindowRemoveAll();
				Cleanup();
			}
		}

		/// <summary>
		/// The current camera's edits are kept before saving, and the form closes even when saving
		/// fails, right after the error box.
		/// </summary>
		private void scheduleDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(bKeepData: true);
			if (SaveConfigToServer() != 0)
			{
				scheduleDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2L);
			}
			Close();
		}

		private void scheduleDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}

		/// <summary>
		/// Edits for the camera being left are kept before m_nCamNo changes. An index of 64 or more
		/// is clamped to 63 and reselected in the dialog, so a request for 70 opens camera 63.
		/// </summary>
		private void scheduleDlg1_ButtonCamera(object sender, SimpleEventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(bKeepData: true);
			int num = (int)e.nParam1;
			if (num >= 64)
			{
				num = 63;
				scheduleDlg1.SelectCamera(63);
			}
			m_nCamNo = num;
			EnterCamera();
			HideWaitCursor();
		}
	}
	public partial class SystemForm : CDorrezoConfigForm
	{
		private SystemDlg systemDlg1;

		private Container components;

		private bool m_bClosing;

		private Form m_pSubForm;

		private ActivationForm m_pActivationForm;

		private bool m_bSelectedWizard;

		private unsafe stLicenseInfo* m_pLicenseInfo;

		private unsafe stRegInfo* m_pRegInfo;

		private unsafe stCfgFileEmailSettings* m_pEmailSettingsTemp;

		private unsafe stCfgFilePushSettings* m_pPushSettingsTemp;

		private unsafe stCfgFileFtpSettings* m_pFtpSettingsTemp;

		private unsafe CLinkedList* m_pUserAccountList;

		private unsafe stCfgFileUserAccount* m_pUserAccountTemp;

		private unsafe sbyte* m_pCamPackVersion;

		private bool m_bSaveNetworkSettings;

		private unsafe stNetworkSettings* m_pNetworkSettings;

		private string m_sMsgRemoveRefused1;

		private string m_sMsgRemoveRefused2;

		private string m_sMsgRemoveLicenseConfirm1;

		private string m_sMsgRemoveLicenseConfirm2;

		private string m_sMsgRemoveLicenseFailed1;

		private string m_sMsgRemoveLicenseFailed2;

		private string m_sMsgOldActivation1;

		private string m_sMsgOldActivation2;

		private string m_sMsgImportPassword;

		private string m_sMsgImportFailed;

		private string m_sMsgImportFailed2;

		private string m_sMsgImportFailed3;

		private string m_sMsgImportSucceed;

		private string m_sMsgImportSucceed2;

		private string m_sMsgExportFailed;

		private string m_sMsgExportFailed2;

		private string m_sMsgExportSucceed;

		private string m_sMsgExportSucceed2;

		private unsafe CConfigServerSystem* m_pConfigTempOriginal;

		/// <summary>
		/// After any close that came from the wizard button, the result is replaced with
		/// ERROR_ABORT_CONFIG, whatever the base dialog returned; accept and cancel clear the flag
		/// first.
		/// </summary>
		public override EErr ShowDialog(IWin32Window owner)
		{
			EErr result = base.ShowDialog(owner);
			if (m_bSelectedWizard)
			{
				result = EErr.ERROR_ABORT_CONFIG;
			}
			return result;
		}

		public override EErr ShowDialog()
		{
			EErr result = base.ShowDialog();
			if (m_bSelectedWizard)
			{
				result = EErr.ERROR_ABORT_CONFIG;
			}
			return result;
		}
		private void ReleaseAll()
		{
			Cleanup();
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void ReleaseNative()
		{
			Cleanup();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseAll();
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
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		private void InitializeComponent()
		{
			this.systemDlg1 = new DialogInterface.SystemDlg();
			this.SuspendLayout();
			// 
			// systemDlg1
			// 
			this.systemDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
			systemDlg1.BandwidthUnlimited = false;
			systemDlg1.BandwidthValue = 600;
			systemDlg1.ControlPort = 9393;
			this.systemDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			systemDlg1.IgnoreHikvision = false;
			this.systemDlg1.Location = new System.Drawing.Point(0, 0);
			this.systemDlg1.Name = "systemDlg1";
			this.systemDlg1.Size = new System.Drawing.Size(821, 570);
			systemDlg1.StreamPort = 9394;
			this.systemDlg1.TabIndex = 0;
			systemDlg1.VideoCodec = 0;
			this.systemDlg1.ButtonCancel += new System.EventHandler(this.systemDlg1_ButtonCancel);
			this.systemDlg1.ButtonAddUser += new GarneNix.SimpleEventHandler(this.systemDlg1_ButtonAddUser);
			this.systemDlg1.ButtonModifyUser += new GarneNix.SimpleEventHandler(this.systemDlg1_ButtonModifyUser);
			this.systemDlg1.ButtonLicenseSettings += new System.EventHandler(this.systemDlg1_ButtonLicenseSettings);
			this.systemDlg1.ButtonEmailSettings += new System.EventHandler(this.systemDlg1_ButtonEmailSettings);
			this.systemDlg1.ButtonPushSettings += new System.EventHandler(this.systemDlg1_ButtonPushSettings);
			this.systemDlg1.ButtonWizard += new System.EventHandler(this.systemDlg1_ButtonWizard);
			this.systemDlg1.ButtonAlarmScan += new GarneNix.ConnectionEventHandler(this.systemDlg1_ButtonAlarmScan);
			this.systemDlg1.ButtonAccept += new System.EventHandler(this.systemDlg1_ButtonAccept);
			this.systemDlg1.ButtonFtpSettings += new System.EventHandler(this.systemDlg1_ButtonFtpSettings);
			this.systemDlg1.ButtonDeleteUser += new GarneNix.SimpleEventHandler(this.systemDlg1_ButtonDeleteUser);
			this.systemDlg1.ButtonImport += new GarneNix.StringEventHandler(this.systemDlg1_ButtonImport);
			this.systemDlg1.ButtonExport += new GarneNix.StringEventHandler(this.systemDlg1_ButtonExport);
			// 
			// SystemForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.ClientSize = new System.Drawing.Size(823, 572);
			this.Controls.Add(this.systemDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SystemForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SystemForm";
			this.Load += new System.EventHandler(this.SystemForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemForm_FormClosing);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// A non-zero result from the licence or server-details refresh is returned at once and the
		/// dialog stays hidden; otherwise the temporary structures are loaded before FillGUI reads
		/// them.
		/// </summary>
		protected unsafe override DialogInterface.EErr OnFormOpened(DialogInterface.EErr nConnectionResult)
		{
			DialogInterface.EErr eErr = RefreshLicenseInfo();
			if (eErr != 0)
			{
				return eErr;
			}
			eErr = RefreshServerDetails();
			if (eErr != 0)
			{
				return eErr;
			}
			m_bSelectedWizard = false;
			Module1.CopyServerConfiguration(m_pConfigTemp, m_pConfigTempOriginal, bKeepAppendices: false);
			Module1.bni(m_pSystemConnection, m_pLicenseInfo);
			Module1.GetNetworkSettings(m_pSystemConnection, m_pNetworkSettings);
			Module1.ReadEmailSettings(m_pConfigTemp, m_pEmailSettingsTemp);
			Module1.ReadPushSettings(m_pConfigTemp, m_pPushSettingsTemp);
			Module1.ReadFtpSettings(m_pConfigTemp, m_pFtpSettingsTemp);
			FillGUI();
			StartUpdating();
			systemDlg1.Width = base.Width;
			systemDlg1.Visible = true;
			GC.KeepAlive(this);
			return nConnectionResult;
		}
		/// <summary>
		/// The activation form and any open sub-form are dealt with before this form cancels, so no
		/// child window stays open on a lost session.
		/// </summary>
		protected override void OnConfigAccessLost()
		{
			systemDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
			ActivationForm pActivationForm = m_pActivationForm;
			if (pActivationForm != null)
			{
				pActivationForm.OnConfigAccessLost();
			}
			Form pSubForm = m_pSubForm;
			if (pSubForm != null)
			{
				pSubForm.Close();
			}
			systemDlg1.CloseSubForms();
			ButtonCancelInternal();
		}
		protected override void OnConnectionLost()
		{
			systemDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
			ActivationForm pActivationForm = m_pActivationForm;
			if (pActivationForm != null)
			{
				pActivationForm.OnConnectionLost();
			}
			Form pSubForm = m_pSubForm;
			if (pSubForm != null)
			{
				pSubForm.Close();
			}
			systemDlg1.CloseSubForms();
			ButtonCancelInternal();
		}
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();
			m_bSelectedWizard = false;
			Close();
		}
		/// <summary>
		/// bmk fills both m_pLicenseInfo and m_pRegInfo, and its error code is passed straight back
		/// to the caller.
		/// </summary>
		private unsafe DialogInterface.EErr RefreshLicenseInfo()
		{
			DialogInterface.EErr result = Module1.bmk(m_pSystemConnection, m_pLicenseInfo, m_pRegInfo);
			GC.KeepAlive(this);
			return result;
		}

		private void SystemForm_Load(object sender, System.EventArgs e)
		{
			systemDlg1.Visible = false;
			LoadOemSkin();
			// In health or IoT mode the client area is resized to the height the dialog reports.
			if (m_bHealthMode || m_bIotMode)
			{
				ClientSize = new System.Drawing.Size(systemDlg1.Width, systemDlg1.GetDlgHeight());
			}
			GC.KeepAlive(this);
		}

		private void SystemForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ShowWaitCursor();
			if (!m_bClosing)
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new System.Windows.Forms.MethodInvoker(Close));
			}
			else
			{
				StopUpdating();
				Cleanup();
			}
		}

		/// <summary>
		/// The dialog is read back before the save; the network settings are passed along with the
		/// flag m_bSaveNetworkSettings.
		/// </summary>
		private unsafe void systemDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			RefreshFromGUI();
			m_bSelectedWizard = false;
			DialogInterface.EErr eErr = SaveConfigToServer(m_bSaveNetworkSettings, m_pNetworkSettings);
			if (eErr != 0)
			{
				systemDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2L);
			}
			Close();
		}

		private void systemDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}

		private void systemDlg1_ButtonWizard(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			m_bSelectedWizard = true;
			Close();
		}

		/// <summary>
		/// A fresh list is filled by AlarmDiscovery with the address, port and credentials from the
		/// event, then handed to the dialog by reference.
		/// </summary>
		private void systemDlg1_ButtonAlarmScan(object sender, ConnectionEventArgs e)
		{
			System.Collections.Generic.List<string> list = null;
			ShowWaitCursor();
			list = new System.Collections.Generic.List<string>();
			AlarmDiscovery((int)e.nParam1, e.oAddress, (int)e.nPort, e.oUser, e.oPass, list);
			HideWaitCursor();
			systemDlg1.SetAlarmScanResult(ref list);
			HideWaitCursor();
		}
	}
	public partial class UserAccountForm : Form
	{
		private UserAccountDlg userAccountDlg1;

		private Container components;

		protected unsafe sbyte* m_pInstalledPath;

		protected bool m_bClosing;

		protected bool m_bSelectedAccept;

		protected unsafe CLinkedList* m_pUserList;

		protected unsafe stCfgFileUserAccount* m_pUserAccountOriginal;

		protected unsafe stCfgFileUserAccount* m_pUserAccountTemp;

		protected string m_sMsgUsernameExist1;

		protected string m_sMsgUsernameExist2;

		protected string m_sMsgUsernameReserved1;

		protected string m_sMsgUsernameReserved2;

		/// <summary>
		/// strcpy_s limits the copy to 260 bytes, counting the terminator, in the buffer at
		/// m_pInstalledPath.
		/// </summary>
		public unsafe void SetInstalledPath(sbyte* pPath)
		{
			Module1.strcpy_s(m_pInstalledPath, 260uL, pPath);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The pointer handed out is still owned by this form and is freed in Cleanup, so the
		/// caller must finish with it before the form is disposed.
		/// </summary>
		public unsafe void GetModifiedConfig(stCfgFileUserAccount** pUserAccount)
		{
			*pUserAccount = m_pUserAccountTemp;
		}

		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}
		private void ReleaseAll()
		{
			Cleanup();
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void ReleaseNative()
		{
			Cleanup();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseAll();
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
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		private void InitializeComponent()
		{
			this.userAccountDlg1 = new DialogInterface.UserAccountDlg();
			this.SuspendLayout();
			// 
			// userAccountDlg1
			// 
			this.userAccountDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.userAccountDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.userAccountDlg1.Location = new System.Drawing.Point(12, 12);
			this.userAccountDlg1.Name = "userAccountDlg1";
			this.userAccountDlg1.Password = "1234";
			this.userAccountDlg1.Size = new System.Drawing.Size(886, 525);
			this.userAccountDlg1.TabIndex = 0;
			this.userAccountDlg1.Username = "username";
			this.userAccountDlg1.ButtonAccept += new System.EventHandler(this.userAccountDlg1_ButtonAccept);
			this.userAccountDlg1.ButtonCancel += new System.EventHandler(this.userAccountDlg1_ButtonCancel);
			// 
			// UserAccountForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.ClientSize = new System.Drawing.Size(900, 531);
			this.Controls.Add(this.userAccountDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserAccountForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UserAccountForm";
			this.Load += new System.EventHandler(this.UserAccountForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserAccountForm_FormClosing);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Frees the path buffer with cit and both 2592-byte account records, then sets each
		/// pointer to null so no stale address is left behind.
		/// </summary>
		protected unsafe void Cleanup()
		{
			sbyte* pInstalledPath = m_pInstalledPath;
			if (pInstalledPath != null)
			{
				Module1.cit(pInstalledPath);
			}
			m_pInstalledPath = null;
			Module1.delete(m_pUserAccountOriginal, 2592uL);
			m_pUserAccountOriginal = null;
			Module1.delete(m_pUserAccountTemp, 2592uL);
			m_pUserAccountTemp = null;
		}
		protected void ButtonCancelInternal()
		{
			m_bSelectedAccept = false;
			Close();
		}
		protected long OnAccessLost(ulong WParam, long LParam)
		{
			ButtonCancelInternal();
			return 0L;
		}
		protected long OnConnectionLost(ulong WParam, long LParam)
		{
			ButtonCancelInternal();
			return 0L;
		}

		private void UserAccountForm_Load(object sender, System.EventArgs e)
		{
			LoadOemSkin();
			m_bSelectedAccept = false;
			FillGUI();
		}

		/// <summary>
		/// Only the first pass is cancelled and posted again; when the posted Close arrives,
		/// m_bClosing is already set and the close goes ahead.
		/// </summary>
		private void UserAccountForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!m_bClosing)
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new System.Windows.Forms.MethodInvoker(Close));
			}
		}

		/// <summary>
		/// Nothing happens unless bValidate passes; the edits are read back before the accept flag
		/// is set, so the caller sees the flag only with updated data.
		/// </summary>
		private void userAccountDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			if (bValidate())
			{
				RefreshFromGUI();
				m_bSelectedAccept = true;
				Close();
			}
		}

		private void userAccountDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}
	}
}
