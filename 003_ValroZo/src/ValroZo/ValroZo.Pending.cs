/*
 * Members of ScheduleForm, SystemForm and UserAccountForm that the schedule, system and user work
 * fills in (their dialogs' contents, the duplicate, user, licence, notification, import and export
 * buttons, the alarm device scan, the account checks and captions), and ScheduleForm's
 * DisplayWindowAdd under the argument names it calls it with. They are here in the smallest form
 * that compiles; only DisplayWindowAdd does its work.
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;
	using GarneNix;

	public partial class ScheduleForm
	{
		private unsafe void DisplayWindowAdd(HWND__* hWnd, bool bGuardMeTemporarily, bool bShowMe)
		{
			base.DisplayWindowAdd(hWnd, bGuardMeTemporarily, bShowMe);
		}

		private void FillGUI()
		{
		}

		private void RefreshFromGUI()
		{
		}

		private void scheduleDlg1_ButtonDuplicate(object sender, EventArgs e)
		{
		}
	}

	public partial class SystemForm
	{
		private void FillGUI()
		{
		}

		private void RefreshFromGUI()
		{
		}

		private void AlarmDiscovery(int nDevice, string sAddress, int nPort, string sUser, string sPass, List<string> oResult)
		{
		}

		private void systemDlg1_ButtonAddUser(object sender, SimpleEventArgs e)
		{
		}

		private void systemDlg1_ButtonModifyUser(object sender, SimpleEventArgs e)
		{
		}

		private void systemDlg1_ButtonDeleteUser(object sender, SimpleEventArgs e)
		{
		}

		private void systemDlg1_ButtonLicenseSettings(object sender, EventArgs e)
		{
		}

		private void systemDlg1_ButtonEmailSettings(object sender, EventArgs e)
		{
		}

		private void systemDlg1_ButtonPushSettings(object sender, EventArgs e)
		{
		}

		private void systemDlg1_ButtonFtpSettings(object sender, EventArgs e)
		{
		}

		private void systemDlg1_ButtonImport(object sender, StringEventArgs e)
		{
		}

		private void systemDlg1_ButtonExport(object sender, StringEventArgs e)
		{
		}
	}

	public partial class UserAccountForm
	{
		private void LoadOemSkin()
		{
		}

		private void FillGUI()
		{
		}

		private void RefreshFromGUI()
		{
		}

		private bool bValidate()
		{
			return false;
		}
	}
}
