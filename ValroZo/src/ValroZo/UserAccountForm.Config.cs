/*
 * The account work of UserAccountForm: its constructor and records, the account given by the
 * system form with the list of all accounts, moving the name, password and rights between the
 * record and the dialog, the checks before an accept (a name another account has, or the reserved
 * name of the automatic logon for a new name, is refused) and the captions.
 */
namespace ValroZo
{
	using System;

	public partial class UserAccountForm
	{
		/// <summary>
		/// The account the client logs on with automatically; only an account that has it keeps it.
		/// </summary>
		private const string RESERVED_USERNAME = "autologon";

		public unsafe UserAccountForm(bool bEmbeddedMode)
		{
			bool bConstructed = false;
			try
			{
				InitializeComponent();
				ControlBox = !bEmbeddedMode;
				userAccountDlg1.EmbeddedMode = bEmbeddedMode;
				m_bClosing = false;
				m_bSelectedAccept = false;
				m_pUserList = null;
				m_pInstalledPath = (sbyte*)Module1.cis(260UL);
				*m_pInstalledPath = 0;
				m_pUserAccountOriginal = (stCfgFileUserAccount*)Module1.@new((ulong)sizeof(stCfgFileUserAccount));
				m_pUserAccountTemp = (stCfgFileUserAccount*)Module1.@new((ulong)sizeof(stCfgFileUserAccount));
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The account to edit (copied) and the list of all accounts (read for the name checks; it
		/// stays the caller's).
		/// </summary>
		public unsafe void SetOriginalConfig(CLinkedList* pUserList, stCfgFileUserAccount* pUserAccount)
		{
			m_pUserList = pUserList;
			*m_pUserAccountOriginal = *pUserAccount;
			*m_pUserAccountTemp = *pUserAccount;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The dialog's captions (UserAccount.ini of the English caption folder); this form's
		/// messages, like the wizard's, come from the string table and stay unset.
		/// </summary>
		private unsafe void LoadOemSkin()
		{
			string sPath = CStandInObjects.ReadString(m_pInstalledPath);
			userAccountDlg1.LoadOemSkin(sPath, "English");
		}

		private unsafe void FillGUI()
		{
			stCfgFileUserAccount* p = m_pUserAccountTemp;
			userAccountDlg1.Username = CStandInObjects.ReadString(p->strName);
			userAccountDlg1.Password = CStandInObjects.ReadString(p->strPassword);
			for (int g = 0; g < stCfgFileUserAccount.GLOBAL_FLAGS; g++)
			{
				userAccountDlg1.SetGlobalFlag(g, p->bGlobalFlags[g] != 0);
			}
			for (int f = 0; f < stCfgFileUserAccount.CAMERA_FLAGS; f++)
			{
				for (int c = 0; c < stCfgFileUserAccount.MAX_CAMERAS; c++)
				{
					userAccountDlg1.SetCameraFlag(c, f, p->bCameraFlags[f * stCfgFileUserAccount.MAX_CAMERAS + c] != 0);
				}
			}
			GC.KeepAlive(this);
		}

		private unsafe void RefreshFromGUI()
		{
			stCfgFileUserAccount* p = m_pUserAccountTemp;
			CStandInObjects.CopyString(p->strName, 256UL, userAccountDlg1.Username.Trim());
			CStandInObjects.CopyString(p->strPassword, 256UL, userAccountDlg1.Password);
			for (int g = 0; g < stCfgFileUserAccount.GLOBAL_FLAGS; g++)
			{
				p->bGlobalFlags[g] = (byte)(userAccountDlg1.GetGlobalFlag(g) ? 1 : 0);
			}
			for (int f = 0; f < stCfgFileUserAccount.CAMERA_FLAGS; f++)
			{
				for (int c = 0; c < stCfgFileUserAccount.MAX_CAMERAS; c++)
				{
					p->bCameraFlags[f * stCfgFileUserAccount.MAX_CAMERAS + c] = (byte)(userAccountDlg1.GetCameraFlag(c, f) ? 1 : 0);
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Refuses, with its message, a name another account of the list has (names match whatever
		/// their case, as at logon), and the reserved name for an account that did not have it.
		/// </summary>
		private unsafe bool bValidate()
		{
			string sName = userAccountDlg1.Username.Trim();
			string sOriginal = CStandInObjects.ReadString(m_pUserAccountOriginal->strName);
			if (string.Equals(sName, RESERVED_USERNAME, StringComparison.OrdinalIgnoreCase) && !string.Equals(sOriginal, RESERVED_USERNAME, StringComparison.OrdinalIgnoreCase))
			{
				userAccountDlg1.ShowMessageBox(m_sMsgUsernameReserved1, m_sMsgUsernameReserved2, 2L);
				return false;
			}
			stCfgFileUserAccount oAccount;
			bool bOwnSkipped = (sOriginal.Length == 0);
			for (int i = 0; m_pUserList != null && i < Module1.GetLinkedListCount(m_pUserList); i++)
			{
				if (!Module1.GetLinkedListItem(m_pUserList, i, &oAccount))
				{
					continue;
				}
				string sOther = CStandInObjects.ReadString(oAccount.strName);
				// The account being modified is in the list under its original name once.
				if (!bOwnSkipped && string.Equals(sOther, sOriginal, StringComparison.OrdinalIgnoreCase))
				{
					bOwnSkipped = true;
					continue;
				}
				if (string.Equals(sOther, sName, StringComparison.OrdinalIgnoreCase))
				{
					userAccountDlg1.ShowMessageBox(m_sMsgUsernameExist1, m_sMsgUsernameExist2, 2L);
					return false;
				}
			}
			GC.KeepAlive(this);
			return true;
		}
	}
}
