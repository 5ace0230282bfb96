/*
 * The system work of SystemForm: its constructor and buffers, moving the system records between
 * the configuration and the dialog (licence, version, name, ports, transmission and advanced
 * options, users, alarm devices), the captions, the alarm device scan, and the dialog's buttons:
 * the user accounts (UserAccountForm), the licence (ActivationForm, or the removal of a registered
 * licence), the e-mail, push and FTP settings (their forms on the temporary records), and the
 * export and import of the configuration file; an import asks for the file's password
 * (PasswordForm, on the file's INI text), replaces the recorder's configuration and saves it.
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;
	using BriveVan;
	using GarneNix;

	public partial class SystemForm
	{
		/// <summary>
		/// Every native record and the user account list are allocated up front. If
		/// InitializeComponent or any allocation throws, bConstructed is still false, so the
		/// finally block disposes the partly built form, and the exception then continues to the
		/// caller.
		/// </summary>
		public unsafe SystemForm()
		{
			// bConstructed is set only by the last statement of the try block, which lets the
			// finally block tell a finished construction from one cut short by an exception.
			bool bConstructed = false;
			try
			{
				InitializeComponent();
				// The control box is shown only when the form is not embedded, and the dialog
				// receives the same embedded flag.
				ControlBox = !base.m_bEmbeddedMode;
				systemDlg1.EmbeddedMode = base.m_bEmbeddedMode;
				m_bClosing = false;
				m_pSubForm = null;
				m_pActivationForm = null;
				m_bSelectedWizard = false;
				m_bSaveNetworkSettings = false;
				// Each record below is allocated with its own sizeof and released in Cleanup with
				// that same size. A new record field needs a matching allocation here and a
				// matching release there.
				m_pLicenseInfo = (stLicenseInfo*)Module1.@new((ulong)sizeof(stLicenseInfo));
				m_pRegInfo = (stRegInfo*)Module1.@new((ulong)sizeof(stRegInfo));
				m_pEmailSettingsTemp = (stCfgFileEmailSettings*)Module1.@new((ulong)sizeof(stCfgFileEmailSettings));
				m_pPushSettingsTemp = (stCfgFilePushSettings*)Module1.@new((ulong)sizeof(stCfgFilePushSettings));
				m_pFtpSettingsTemp = (stCfgFileFtpSettings*)Module1.@new((ulong)sizeof(stCfgFileFtpSettings));
				// The list object is 40 raw bytes constructed in place, and Cleanup destructs it
				// before releasing the same 40 bytes. InitializeLinkedList sets the element size
				// to one user account record, so items are read into caller-owned records of that
				// size, as FillUserList does.
				m_pUserAccountList = Module1.ConstructLinkedList((CLinkedList*)Module1.@new(40UL));
				Module1.InitializeLinkedList(m_pUserAccountList, sizeof(stCfgFileUserAccount));
				Module1.SetLinkedListExportFunctions(m_pUserAccountList);
				m_pUserAccountTemp = (stCfgFileUserAccount*)Module1.@new((ulong)sizeof(stCfgFileUserAccount));
				// A 256-byte text buffer for the CamPack version. FillGUI treats a zero first byte
				// as no version, and Cleanup releases the buffer through Module1.cit rather than
				// delete.
				m_pCamPackVersion = (sbyte*)Module1.cis(256UL);
				m_pNetworkSettings = (stNetworkSettings*)Module1.@new((ulong)sizeof(stNetworkSettings));
				// A separate configuration object. After a complete import the new configuration
				// is copied into it, and Cleanup destroys it.
				m_pConfigTempOriginal = Imports.ConstructConfigServerSystem((CConfigServerSystem*)Module1.@new((ulong)sizeof(CConfigServerSystem)));
				bConstructed = true;
			}
			finally
			{
				// This block runs only when construction was interrupted before its last
				// statement.
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The temporary records into the dialog.
		/// </summary>
		private unsafe void FillGUI()
		{
			CStandInConfig oConfig = base.m_pConfigTemp->Object();
			CStandInIniFile oSystem = oConfig.m_oSystem;
			// Every option below except the recorder name is read from this one section. Each read
			// passes the dialog's current value as its default, so a missing key leaves that
			// control as it was.
			const string S = CStandInConfig.SECTION_SYSTEM;
			// The address label is redrawn by the licence and version setters.
			systemDlg1.IpAddress = CStandInObjects.ReadString(base.m_pAddress);
			FillLicenseInfo();
			systemDlg1.SetVersion(base.m_pServerInfo->nVersion.ToString());
			// The first argument is false when the buffer starts with a zero byte. The text read
			// from the buffer is passed in either case.
			systemDlg1.SetVersionCamPack(m_pCamPackVersion[0] != 0, CStandInObjects.ReadString(m_pCamPackVersion));
			// The name is the only value read from the "Recorder" section. Its default is empty,
			// so an absent name clears the field instead of keeping the dialog's value.
			systemDlg1.SystemName = oSystem.Read("Recorder", "Name", "");
			// The four ports come from the native network record, not from the INI. RefreshFromGUI
			// writes them back through that same record.
			systemDlg1.ControlPort = m_pNetworkSettings->nControlPort;
			systemDlg1.StreamPort = m_pNetworkSettings->nStreamPort;
			systemDlg1.RtspPort = m_pNetworkSettings->nRtspPort;
			systemDlg1.HttpPort = m_pNetworkSettings->nHttpPort;
			systemDlg1.FirstOnvifUdpPort = oSystem.ReadInt(S, "FirstOnvifUdpPort", systemDlg1.FirstOnvifUdpPort);
			systemDlg1.VideoCodec = oSystem.ReadInt(S, "VideoCodec", systemDlg1.VideoCodec);
			systemDlg1.BandwidthUnlimited = oSystem.ReadBool(S, "BandwidthUnlimited", systemDlg1.BandwidthUnlimited);
			systemDlg1.BandwidthValue = oSystem.ReadInt(S, "BandwidthValue", systemDlg1.BandwidthValue);
			systemDlg1.IgnoreHikvision = oSystem.ReadBool(S, "IgnoreHikvision", systemDlg1.IgnoreHikvision);
			systemDlg1.OnvifSharePtzPresets = oSystem.ReadBool(S, "OnvifSharePtzPresets", systemDlg1.OnvifSharePtzPresets);
			systemDlg1.OnvifObjStreamTopmost = oSystem.ReadBool(S, "OnvifObjStreamTopmost", systemDlg1.OnvifObjStreamTopmost);
			systemDlg1.OnvifSendMotionOnObjects = oSystem.ReadBool(S, "OnvifSendMotionOnObjects", systemDlg1.OnvifSendMotionOnObjects);
			systemDlg1.OnvifSendMotionOnPerson = oSystem.ReadBool(S, "OnvifSendMotionOnPerson", systemDlg1.OnvifSendMotionOnPerson);
			systemDlg1.OnvifSendMotionOnVehicule = oSystem.ReadBool(S, "OnvifSendMotionOnVehicule", systemDlg1.OnvifSendMotionOnVehicule);
			systemDlg1.OnvifSendMotionOnOther = oSystem.ReadBool(S, "OnvifSendMotionOnOther", systemDlg1.OnvifSendMotionOnOther);
			systemDlg1.MilestoneBridgeEnabled = oSystem.ReadBool(S, "MilestoneBridgeEnabled", systemDlg1.MilestoneBridgeEnabled);
			systemDlg1.MilestoneAddr = oSystem.Read(S, "MilestoneAddr", systemDlg1.MilestoneAddr);
			systemDlg1.MilestonePort = oSystem.ReadInt(S, "MilestonePort", systemDlg1.MilestonePort);
			systemDlg1.MilestoneMipPort = oSystem.ReadInt(S, "MilestoneMipPort", systemDlg1.MilestoneMipPort);
			systemDlg1.MilestoneMipPassword = oSystem.Read(S, "MilestoneMipPassword", systemDlg1.MilestoneMipPassword);
			systemDlg1.ExacqVisionBridgeEnabled = oSystem.ReadBool(S, "ExacqVisionBridgeEnabled", systemDlg1.ExacqVisionBridgeEnabled);
			systemDlg1.ExacqVisionAddr = oSystem.Read(S, "ExacqVisionAddr", systemDlg1.ExacqVisionAddr);
			systemDlg1.ExacqVisionPort = oSystem.ReadInt(S, "ExacqVisionPort", systemDlg1.ExacqVisionPort);
			systemDlg1.ExacqVisionUsername = oSystem.Read(S, "ExacqVisionUsername", systemDlg1.ExacqVisionUsername);
			systemDlg1.ExacqVisionPassword = oSystem.Read(S, "ExacqVisionPassword", systemDlg1.ExacqVisionPassword);
			systemDlg1.ExacqVisionOneTrackId = oSystem.ReadInt(S, "ExacqVisionOneTrackId", systemDlg1.ExacqVisionOneTrackId);
			systemDlg1.GenetecBridgeEnabled = oSystem.ReadBool(S, "GenetecBridgeEnabled", systemDlg1.GenetecBridgeEnabled);
			systemDlg1.GenetecAddr = oSystem.Read(S, "GenetecAddr", systemDlg1.GenetecAddr);
			systemDlg1.GenetecPort = oSystem.ReadInt(S, "GenetecPort", systemDlg1.GenetecPort);
			systemDlg1.GenetecUsername = oSystem.Read(S, "GenetecUsername", systemDlg1.GenetecUsername);
			systemDlg1.GenetecPassword = oSystem.Read(S, "GenetecPassword", systemDlg1.GenetecPassword);
			// Latitude and longitude stay strings throughout, and each pair defaults to empty. The
			// city pair is applied, then the manual pair, and the mode switch comes last, with
			// false as its default.
			systemDlg1.SelectCityByCoordinates(oSystem.Read(S, "CityLatitude", ""), oSystem.Read(S, "CityLongitude", ""));
			systemDlg1.SetManualCoordinates(oSystem.Read(S, "ManualLatitude", ""), oSystem.Read(S, "ManualLongitude", ""));
			systemDlg1.SetCoordinatesMode(oSystem.ReadBool(S, "ManualCoordinates", false));

			// ReadUsers fills the native user list from the configuration, and FillUserList lists
			// its names. The add, modify and delete handlers edit this same list until
			// RefreshFromGUI hands it back through WriteUsers.
			oConfig.ReadUsers(m_pUserAccountList);
			FillUserList();

			// ReadAlarmDevices fills five parallel lists, which reach the dialog together in one
			// SetDevices call.
			List<stAlarmDevice> oDevices = new List<stAlarmDevice>();
			List<AlarmPins> oInputs = new List<AlarmPins>();
			List<AlarmPins> oOutputs = new List<AlarmPins>();
			List<EventTriggers> oEvents = new List<EventTriggers>();
			List<Maxibus> oBuses = new List<Maxibus>();
			oConfig.ReadAlarmDevices(oDevices, oInputs, oOutputs, oEvents, oBuses);
			systemDlg1.SetDevices(oDevices, oInputs, oOutputs, oEvents, oBuses);
			// Serial ports of the cameras on a serial line are not free for an alarm device.
			for (int i = 0; i < base.m_nCamCount; i++)
			{
				// Each camera whose connection is the serial type marks its m_nSerialPort as in
				// use. Cameras with any other connection type leave the port list untouched.
				CStandInCameraConfig oCamera = oConfig.Camera(i);
				if (oCamera.m_nConnection == (byte)ECamConnectionTypeX.DORREZO_CON_SERIAL)
				{
					systemDlg1.SetInUseCamPorts(oCamera.m_nSerialPort, true);
				}
			}
			// The form is kept reachable to the end because the method works through raw pointers
			// held in its fields.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The dialog into the temporary records and the configuration.
		/// </summary>
		private unsafe void RefreshFromGUI()
		{
			// This mirrors FillGUI: each value FillGUI reads is written back under the same
			// section and key.
			CStandInConfig oConfig = base.m_pConfigTemp->Object();
			CStandInIniFile oSystem = oConfig.m_oSystem;
			const string S = CStandInConfig.SECTION_SYSTEM;
			oSystem.Write("Recorder", "Name", systemDlg1.SystemName);
			m_pNetworkSettings->nControlPort = systemDlg1.ControlPort;
			m_pNetworkSettings->nStreamPort = systemDlg1.StreamPort;
			m_pNetworkSettings->nRtspPort = systemDlg1.RtspPort;
			m_pNetworkSettings->nHttpPort = systemDlg1.HttpPort;
			// Network runs only after the four ports have been copied into the record, so it
			// receives the dialog's values.
			oConfig.Network(m_pNetworkSettings, true);
			// Only the dialog's choice is recorded here; nothing is saved by this method.
			m_bSaveNetworkSettings = systemDlg1.SaveNetworkSettings;
			oSystem.Write(S, "FirstOnvifUdpPort", systemDlg1.FirstOnvifUdpPort);
			oSystem.Write(S, "VideoCodec", systemDlg1.VideoCodec);
			oSystem.Write(S, "BandwidthUnlimited", systemDlg1.BandwidthUnlimited);
			oSystem.Write(S, "BandwidthValue", systemDlg1.BandwidthValue);
			oSystem.Write(S, "IgnoreHikvision", systemDlg1.IgnoreHikvision);
			oSystem.Write(S, "OnvifSharePtzPresets", systemDlg1.OnvifSharePtzPresets);
			oSystem.Write(S, "OnvifObjStreamTopmost", systemDlg1.OnvifObjStreamTopmost);
			oSystem.Write(S, "OnvifSendMotionOnObjects", systemDlg1.OnvifSendMotionOnObjects);
			oSystem.Write(S, "OnvifSendMotionOnPerson", systemDlg1.OnvifSendMotionOnPerson);
			oSystem.Write(S, "OnvifSendMotionOnVehicule", systemDlg1.OnvifSendMotionOnVehicule);
			oSystem.Write(S, "OnvifSendMotionOnOther", systemDlg1.OnvifSendMotionOnOther);
			oSystem.Write(S, "MilestoneBridgeEnabled", systemDlg1.MilestoneBridgeEnabled);
			oSystem.Write(S, "MilestoneAddr", systemDlg1.MilestoneAddr);
			oSystem.Write(S, "MilestonePort", systemDlg1.MilestonePort);
			oSystem.Write(S, "MilestoneMipPort", systemDlg1.MilestoneMipPort);
			oSystem.Write(S, "MilestoneMipPassword", systemDlg1.MilestoneMipPassword);
			oSystem.Write(S, "ExacqVisionBridgeEnabled", systemDlg1.ExacqVisionBridgeEnabled);
			oSystem.Write(S, "ExacqVisionAddr", systemDlg1.ExacqVisionAddr);
			oSystem.Write(S, "ExacqVisionPort", systemDlg1.ExacqVisionPort);
			oSystem.Write(S, "ExacqVisionUsername", systemDlg1.ExacqVisionUsername);
			oSystem.Write(S, "ExacqVisionPassword", systemDlg1.ExacqVisionPassword);
			oSystem.Write(S, "ExacqVisionOneTrackId", systemDlg1.ExacqVisionOneTrackId);
			oSystem.Write(S, "GenetecBridgeEnabled", systemDlg1.GenetecBridgeEnabled);
			oSystem.Write(S, "GenetecAddr", systemDlg1.GenetecAddr);
			oSystem.Write(S, "GenetecPort", systemDlg1.GenetecPort);
			oSystem.Write(S, "GenetecUsername", systemDlg1.GenetecUsername);
			oSystem.Write(S, "GenetecPassword", systemDlg1.GenetecPassword);
			// The same two variables carry the city pair and then the manual pair. Each pair is
			// written before the next Get call overwrites the variables.
			string sLatitude = "";
			string sLongitude = "";
			systemDlg1.GetCityCoordinates(ref sLatitude, ref sLongitude);
			oSystem.Write(S, "CityLatitude", sLatitude);
			oSystem.Write(S, "CityLongitude", sLongitude);
			systemDlg1.GetManualCoordinates(ref sLatitude, ref sLongitude);
			oSystem.Write(S, "ManualLatitude", sLatitude);
			oSystem.Write(S, "ManualLongitude", sLongitude);
			bool bManual = false;
			systemDlg1.GetCoordinatesMode(ref bManual);
			oSystem.Write(S, "ManualCoordinates", bManual);

			// The e-mail, push and FTP records are the ones edited by their settings buttons. They
			// are written even if no button was pressed, holding whatever they were last filled
			// with.
			oConfig.Email(m_pEmailSettingsTemp, true);
			oConfig.Push(m_pPushSettingsTemp, true);
			oConfig.Ftp(m_pFtpSettingsTemp, true);
			oConfig.WriteUsers(m_pUserAccountList);

			List<stAlarmDevice> oDevices = null;
			List<AlarmPins> oInputs = null;
			List<AlarmPins> oOutputs = null;
			List<EventTriggers> oEvents = null;
			List<Maxibus> oBuses = null;
			// GetDevices replaces the null references with the dialog's lists before they are
			// written.
			systemDlg1.GetDevices(ref oDevices, ref oInputs, ref oOutputs, ref oEvents, ref oBuses);
			oConfig.WriteAlarmDevices(oDevices, oInputs, oOutputs, oEvents);
			GC.KeepAlive(this);
		}

		private unsafe void FillLicenseInfo()
		{
			// A non-zero bRegistered counts as registered, and the days left pass through
			// unchanged. FillGUI calls this, and so does the licence button after the licence is
			// read again.
			systemDlg1.SetLicenseInfo(m_pLicenseInfo->bRegistered != 0, m_pLicenseInfo->nDaysLeft);
			// The dialog's counters: most PTZ, fixed and recording cameras.
			systemDlg1.SetLicenseCounters(m_pLicenseInfo->nPtzCount, m_pLicenseInfo->nCameraCount, m_pLicenseInfo->nAnalyticsCount);
		}

		/// <summary>
		/// The names of the user list's accounts into the dialog.
		/// </summary>
		private unsafe void FillUserList()
		{
			// The rows are rebuilt from scratch in list order. While every item reads, a row's
			// index equals the native list index that the modify and delete handlers receive in
			// nParam1.
			systemDlg1.ClearUserList();
			stCfgFileUserAccount oAccount;
			for (int i = 0; i < Module1.GetLinkedListCount(m_pUserAccountList); i++)
			{
				if (Module1.GetLinkedListItem(m_pUserAccountList, i, &oAccount))
				{
					systemDlg1.AddUser(CStandInObjects.ReadString(oAccount.strName));
				}
			}
		}

		/// <summary>
		/// The session's messages and the dialog's captions (System.ini); this form's messages, like
		/// the wizard's, come from the string table and stay unset.
		/// </summary>
		private new unsafe void LoadOemSkin()
		{
			base.LoadOemSkin();
			// Besides the path and language, the dialog's captions receive the health and IoT mode
			// flags.
			systemDlg1.LoadOemSkin(CStandInObjects.ReadString(base.m_pInstalledPath), CStandInObjects.ReadString(base.m_sLang), base.m_bHealthMode, base.m_bIotMode);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Frees the form's records and list; safe to run more than once.
		/// </summary>
		private new unsafe void Cleanup()
		{
			// If the activation form is still set, it is disposed first. Each native record is
			// then released with its allocation size, and its pointer is nulled.
			if (m_pActivationForm != null)
			{
				m_pActivationForm.Dispose();
				m_pActivationForm = null;
			}
			Module1.delete(m_pLicenseInfo, (ulong)sizeof(stLicenseInfo));
			m_pLicenseInfo = null;
			Module1.delete(m_pRegInfo, (ulong)sizeof(stRegInfo));
			m_pRegInfo = null;
			Module1.delete(m_pEmailSettingsTemp, (ulong)sizeof(stCfgFileEmailSettings));
			m_pEmailSettingsTemp = null;
			Module1.delete(m_pPushSettingsTemp, (ulong)sizeof(stCfgFilePushSettings));
			m_pPushSettingsTemp = null;
			Module1.delete(m_pFtpSettingsTemp, (ulong)sizeof(stCfgFileFtpSettings));
			m_pFtpSettingsTemp = null;
			if (m_pUserAccountList != null)
			{
				// The list needs Destruct before its 40 raw bytes go back, matching its in-place
				// construction.
				CLinkedList.Destruct(m_pUserAccountList);
				Module1.delete(m_pUserAccountList, 40UL);
				m_pUserAccountList = null;
			}
			Module1.delete(m_pUserAccountTemp, (ulong)sizeof(stCfgFileUserAccount));
			m_pUserAccountTemp = null;
			// The version text was allocated with Module1.cis and is released through Module1.cit.
			Module1.cit(m_pCamPackVersion);
			m_pCamPackVersion = null;
			Module1.delete(m_pNetworkSettings, (ulong)sizeof(stNetworkSettings));
			m_pNetworkSettings = null;
			// The configuration object built in the constructor is released through
			// CConfigServerSystem.Destroy.
			CConfigServerSystem.Destroy(m_pConfigTempOriginal);
			m_pConfigTempOriginal = null;
		}

		/// <summary>
		/// Scans the alarm device of the alarm settings form through the recorder.
		/// </summary>
		private void AlarmDiscovery(int nDevice, string sAddress, int nPort, string sUser, string sPass, List<string> oResult)
		{
			// Scan results are appended to oResult, so entries already in it stay.
			oResult.AddRange(CStandInSystemServices.ScanAlarmDevice((EAlarmDevice)nDevice, sAddress, nPort));
		}

		/// <summary>
		/// Edits m_pUserAccountTemp in the account form; true when the user accepted.
		/// </summary>
		private unsafe bool EditUserAccount()
		{
			// While the account form is shown, m_pSubForm points at it. The finally block clears
			// it and disposes the form on every exit.
			UserAccountForm oForm = new UserAccountForm(base.m_bEmbeddedMode);
			m_pSubForm = oForm;
			try
			{
				oForm.SetInstalledPath(base.m_pInstalledPath);
				// The form receives the whole account list as well as the record being edited.
				oForm.SetOriginalConfig(m_pUserAccountList, m_pUserAccountTemp);
				oForm.ShowDialog(this);
				if (!oForm.bSelectedAccept())
				{
					return false;
				}
				// The edited record is copied by value into m_pUserAccountTemp inside the try
				// block, before the finally block disposes the form that supplied the pointer.
				stCfgFileUserAccount* pModified = null;
				oForm.GetModifiedConfig(&pModified);
				*m_pUserAccountTemp = *pModified;
				return true;
			}
			finally
			{
				m_pSubForm = null;
				oForm.Dispose();
			}
		}

		/// <summary>
		/// The temporary record is reset to a blank account before editing. Only an accepted edit
		/// is appended to the list, and the names are then refilled.
		/// </summary>
		private unsafe void systemDlg1_ButtonAddUser(object sender, SimpleEventArgs e)
		{
			*m_pUserAccountTemp = new stCfgFileUserAccount();
			if (EditUserAccount())
			{
				m_pUserAccountList->Add(m_pUserAccountTemp);
				FillUserList();
			}
		}

		private unsafe void systemDlg1_ButtonModifyUser(object sender, SimpleEventArgs e)
		{
			// Because of the &&, the account form opens only if the item at that index could be
			// read into the temporary record. The edited record goes back to the same index only
			// on accept.
			int nIndex = (int)e.nParam1;
			if (Module1.GetLinkedListItem(m_pUserAccountList, nIndex, m_pUserAccountTemp) && EditUserAccount())
			{
				Module1.SetLinkedListItem(m_pUserAccountList, nIndex, m_pUserAccountTemp);
				FillUserList();
			}
		}

		private unsafe void systemDlg1_ButtonDeleteUser(object sender, SimpleEventArgs e)
		{
			// The row index from the dialog is used directly as the list index. Refilling the
			// names realigns the rows with the list.
			Module1.RemoveLinkedListItem(m_pUserAccountList, (int)e.nParam1);
			FillUserList();
		}

		/// <summary>
		/// An unregistered server opens the activation list; a registered one is asked to remove
		/// its licence. The licence is read again afterwards.
		/// </summary>
		private unsafe void systemDlg1_ButtonLicenseSettings(object sender, EventArgs e)
		{
			if (m_pLicenseInfo->bRegistered != 0)
			{
				// Because of the &&, RemoveLicense runs only after the user confirms. The failure
				// message appears only when the removal returns false.
				if (systemDlg1.ShowMessageBox(m_sMsgRemoveLicenseConfirm1, m_sMsgRemoveLicenseConfirm2, 1L) && !CStandInRecorder.Instance().RemoveLicense())
				{
					systemDlg1.ShowMessageBox(m_sMsgRemoveLicenseFailed1, m_sMsgRemoveLicenseFailed2, 2L);
				}
			}
			else
			{
				// The activation form is kept in a field, so Cleanup can dispose it if it is still
				// set. Here the finally block disposes and nulls it after the dialog closes.
				m_pActivationForm = new ActivationForm(base.m_bEmbeddedMode);
				try
				{
					m_pActivationForm.SetSystemConnection(base.m_pSystemConnection);
					m_pActivationForm.SetInstalledPath(base.m_pInstalledPath);
					// The registration record supplies the site code, machine ID, removal code and
					// mode.
					m_pActivationForm.SetOriginalConfig(m_pRegInfo->strSiteCode, m_pRegInfo->strMachineID, m_pRegInfo->strRemovalCode, m_pRegInfo->nMode);
					m_pActivationForm.ShowDialog(this);
				}
				finally
				{
					m_pActivationForm.Dispose();
					m_pActivationForm = null;
				}
			}
			// Both branches end here, whether the user confirmed, declined or closed the
			// activation form. The licence is read again and the dialog's licence fields are
			// redrawn.
			RefreshLicenseInfo();
			FillLicenseInfo();
		}

		private unsafe void systemDlg1_ButtonEmailSettings(object sender, EventArgs e)
		{
			// The e-mail, push and FTP buttons share a pattern: the form opens on the temporary
			// record, and only an accept copies the modified record over it. The configuration
			// changes only later, in RefreshFromGUI.
			EmailSettingsForm oForm = new EmailSettingsForm(base.m_bEmbeddedMode);
			m_pSubForm = oForm;
			try
			{
				oForm.SetInstalledPath(base.m_pInstalledPath);
				oForm.SetSystemConnection(base.m_pSystemConnection);
				oForm.SetOriginalConfig(m_pEmailSettingsTemp);
				oForm.ShowDialog(this);
				if (oForm.bSelectedAccept())
				{
					stCfgFileEmailSettings* pModified = null;
					oForm.GetModifiedConfig(&pModified);
					*m_pEmailSettingsTemp = *pModified;
				}
			}
			finally
			{
				m_pSubForm = null;
				oForm.Dispose();
			}
		}

		private unsafe void systemDlg1_ButtonPushSettings(object sender, EventArgs e)
		{
			// Unlike the e-mail and FTP forms, the push form is built without the embedded flag
			// and receives no system connection.
			PushSettingsForm oForm = new PushSettingsForm();
			m_pSubForm = oForm;
			try
			{
				oForm.SetInstalledPath(base.m_pInstalledPath);
				oForm.SetOriginalConfig(m_pPushSettingsTemp);
				oForm.ShowDialog(this);
				if (oForm.bSelectedAccept())
				{
					stCfgFilePushSettings* pModified = null;
					oForm.GetModifiedConfig(&pModified);
					*m_pPushSettingsTemp = *pModified;
				}
			}
			finally
			{
				m_pSubForm = null;
				oForm.Dispose();
			}
		}

		private unsafe void systemDlg1_ButtonFtpSettings(object sender, EventArgs e)
		{
			FtpSettingsForm oForm = new FtpSettingsForm(base.m_bEmbeddedMode);
			m_pSubForm = oForm;
			try
			{
				oForm.SetInstalledPath(base.m_pInstalledPath);
				oForm.SetOriginalConfig(m_pFtpSettingsTemp);
				oForm.ShowDialog(this);
				if (oForm.bSelectedAccept())
				{
					stCfgFileFtpSettings* pModified = null;
					oForm.GetModifiedConfig(&pModified);
					*m_pFtpSettingsTemp = *pModified;
				}
			}
			finally
			{
				m_pSubForm = null;
				oForm.Dispose();
			}
		}

		/// <summary>
		/// The file's password is asked for (and may be changed in the file) before the recorder
		/// takes the file's configuration; the session then holds it and saves it.
		/// </summary>
		private unsafe void systemDlg1_ButtonImport(object sender, StringEventArgs e)
		{
			string sPassword = CStandInSystemServices.ConfigurationPassword(e.oString);
			// A null password ends the import with the first failure message before any form
			// opens.
			if (sPassword == null)
			{
				systemDlg1.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed2, 2L);
				return;
			}
			PasswordForm oForm = new PasswordForm(base.m_bEmbeddedMode);
			m_pSubForm = oForm;
			bool bAccepted;
			try
			{
				// One 260-byte stack buffer is reused. It first holds e.oString for SetIniFile,
				// then the password, limited to 256 bytes, for SetOriginalConfig, so each setter
				// sees only the text written just before it.
				sbyte* pText = stackalloc sbyte[260];
				oForm.SetInstalledPath(base.m_pInstalledPath);
				Module1.bde(pText, 260U, e.oString);
				oForm.SetIniFile(pText);
				Module1.bde(pText, 256U, sPassword);
				oForm.SetOriginalConfig(pText);
				oForm.SetDescription(m_sMsgImportPassword);
				oForm.ShowDialog(this);
				// The accept state is read inside the try block, before the finally block disposes
				// the form.
				bAccepted = oForm.bSelectedAccept();
			}
			finally
			{
				m_pSubForm = null;
				oForm.Dispose();
			}
			if (!bAccepted)
			{
				return;
			}
			// The wait cursor covers the import, the reload, the save and the refresh. It is
			// hidden before either result message appears.
			ShowWaitCursor();
			// Once the recorder takes the file, the configuration is loaded fresh and copied over
			// the session's temporary one. Both the save and the refresh must return EErr.OK, and
			// the && skips the refresh when the save fails.
			bool bImported = CStandInSystemServices.ImportConfiguration(e.oString, base.m_pSystemConnection->Object());
			if (bImported)
			{
				CStandInConfig.Load().CopyTo(base.m_pConfigTemp->Object());
				bImported = (SaveConfigToServer() == EErr.OK) && (RefreshServerDetails() == EErr.OK);
			}
			if (bImported)
			{
				// Only a complete import updates the local copies: the original snapshot, the
				// network ports, and the e-mail, push and FTP records. These are refreshed before
				// FillGUI because FillGUI reads them.
				Module1.CopyServerConfiguration(base.m_pConfigTemp, m_pConfigTempOriginal, bKeepAppendices: false);
				Module1.GetNetworkSettings(base.m_pSystemConnection, m_pNetworkSettings);
				Module1.ReadEmailSettings(base.m_pConfigTemp, m_pEmailSettingsTemp);
				Module1.ReadPushSettings(base.m_pConfigTemp, m_pPushSettingsTemp);
				Module1.ReadFtpSettings(base.m_pConfigTemp, m_pFtpSettingsTemp);
				FillGUI();
			}
			HideWaitCursor();
			if (bImported)
			{
				systemDlg1.ShowMessageBox(m_sMsgImportSucceed, m_sMsgImportSucceed2, 3L);
			}
			else
			{
				// A failure after the password step shows m_sMsgImportFailed3, while a missing
				// password shows m_sMsgImportFailed2.
				systemDlg1.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed3, 2L);
			}
		}

		/// <summary>
		/// The recorder's configuration, as last saved, into the file, protected by the session's
		/// password.
		/// </summary>
		private unsafe void systemDlg1_ButtonExport(object sender, StringEventArgs e)
		{
			// No form opens here. The wait cursor surrounds only the export call, and one of two
			// messages then reports the result.
			ShowWaitCursor();
			bool bExported = CStandInSystemServices.ExportConfiguration(e.oString, CStandInObjects.ReadString(base.m_pPassword));
			HideWaitCursor();
			if (bExported)
			{
				systemDlg1.ShowMessageBox(m_sMsgExportSucceed, m_sMsgExportSucceed2, 3L);
			}
			else
			{
				systemDlg1.ShowMessageBox(m_sMsgExportFailed, m_sMsgExportFailed2, 2L);
			}
		}
	}
}
