/*
 * The schedule work of ScheduleForm: the camera's week of 96 quarter hours by 7 days and its
 * special days between m_pConfigTemp and the dialog (the special days pass through the form's list
 * of 32-byte records), the profiles they run, duplicating both to other cameras, the captions and
 * freeing the list.
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;

	public partial class ScheduleForm
	{
		/// <summary>
		/// The camera's profiles, week and special days into the dialog.
		/// </summary>
		private unsafe void FillGUI()
		{
			CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
			scheduleDlg1.ClearProfileList();
			foreach (CStandInProfile oProfile in oPlan.m_oProfiles)
			{
				scheduleDlg1.AddProfile(oProfile.m_sName);
			}
			Array.Copy(oPlan.m_nSchedule, m_oSchedule, m_oSchedule.Length);
			scheduleDlg1.SetSchedule(m_oSchedule);

			NativeMethods.LinkedListRemoveAll(m_pSpecialDayList);
			stCfgSpecialDay oDay;
			foreach (KeyValuePair<DateTime, int> o in oPlan.m_oSpecialDays)
			{
				oDay = new stCfgSpecialDay { nYear = o.Key.Year, nMonth = o.Key.Month, nDay = o.Key.Day, nProfile = o.Value };
				NativeMethods.LinkedListAdd(m_pSpecialDayList, &oDay);
			}
			scheduleDlg1.ClearSpecialDays();
			for (int i = 0; i < Module1.GetLinkedListCount(m_pSpecialDayList); i++)
			{
				if (Module1.GetLinkedListItem(m_pSpecialDayList, i, &oDay))
				{
					scheduleDlg1.AddSpecialDay(new DateTime(oDay.nYear, oDay.nMonth, oDay.nDay), oDay.nProfile);
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The dialog's week and special days into the camera's record.
		/// </summary>
		private unsafe void RefreshFromGUI()
		{
			CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
			scheduleDlg1.GetSchedule(m_oSchedule);
			Array.Copy(m_oSchedule, oPlan.m_nSchedule, m_oSchedule.Length);

			NativeMethods.LinkedListRemoveAll(m_pSpecialDayList);
			stCfgSpecialDay oDay;
			for (int i = 0; i < scheduleDlg1.GetSpecialDayCount(); i++)
			{
				DateTime oDate = DateTime.Today;
				int nProfile = 0;
				if (scheduleDlg1.GetSpecialDay(i, ref oDate, ref nProfile))
				{
					oDay = new stCfgSpecialDay { nYear = oDate.Year, nMonth = oDate.Month, nDay = oDate.Day, nProfile = nProfile };
					NativeMethods.LinkedListAdd(m_pSpecialDayList, &oDay);
				}
			}
			oPlan.m_oSpecialDays.Clear();
			for (int i = 0; i < Module1.GetLinkedListCount(m_pSpecialDayList); i++)
			{
				if (Module1.GetLinkedListItem(m_pSpecialDayList, i, &oDay))
				{
					oPlan.m_oSpecialDays.Add(new KeyValuePair<DateTime, int>(new DateTime(oDay.nYear, oDay.nMonth, oDay.nDay), oDay.nProfile));
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The current camera's week and special days go to every checked camera.
		/// </summary>
		private unsafe void scheduleDlg1_ButtonDuplicate(object sender, EventArgs e)
		{
			RefreshFromGUI();
			CStandInConfig oConfig = m_pConfigTemp->Object();
			CStandInCameraPlan oPlan = oConfig.Plan(m_nCamNo);
			ulong nCameras = scheduleDlg1.GetDuplicateCameras();
			for (int nCam = 0; nCam < 64; nCam++)
			{
				if ((nCameras & (1UL << nCam)) != 0)
				{
					oConfig.Plan(nCam).m_nSchedule = (int[,])oPlan.m_nSchedule.Clone();
					oConfig.Plan(nCam).m_oSpecialDays = new List<KeyValuePair<DateTime, int>>(oPlan.m_oSpecialDays);
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The session's messages and the dialog's captions (Schedule.ini).
		/// </summary>
		private new unsafe void LoadOemSkin()
		{
			base.LoadOemSkin();
			scheduleDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
		}

		/// <summary>
		/// Frees the special day list; safe to run more than once.
		/// </summary>
		private new unsafe void Cleanup()
		{
			if (m_pSpecialDayList != null)
			{
				CLinkedList.Destruct(m_pSpecialDayList);
				Module1.delete(m_pSpecialDayList, 40uL);
				m_pSpecialDayList = null;
			}
		}
	}
}
