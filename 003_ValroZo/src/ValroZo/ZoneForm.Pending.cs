/*
 * Members of ZoneForm that the zone work fills in (the zones between the configuration and the
 * dialog, the video thread, the pattern, motion level, selection and mouse events, closing), and
 * the managed views of the base form's connection, live viewer and permission manager that the
 * form calls as objects, with its connection strings as handles and DisplayWindowAdd for a window
 * handle. The views and DisplayWindowAdd do their work; the rest is in the smallest form that
 * compiles and does nothing yet.
 */
namespace ValroZo
{
	using System;
	using System.Windows.Forms;
	using GarneNix;
	using VstConnectionObject.ConfigClient;
	using VstConnectionObject.SystemConnection;

	public partial class ZoneForm
	{
		private new unsafe CLiveViewerObject m_pLiveViewer
		{
			get { return new CLiveViewerObject(base.m_pLiveViewer); }
		}

		private new unsafe CSystemConnectionObject m_pSystemConnection
		{
			get { return new CSystemConnectionObject(base.m_pSystemConnection); }
		}

		private new unsafe CUserPermissionObject m_pUserPermissionManager
		{
			get { return new CUserPermissionObject(base.m_pUserPermissionManager); }
		}

		private new unsafe IntPtr m_pAddress
		{
			get { return (IntPtr)base.m_pAddress; }
		}

		private new unsafe IntPtr m_pUsername
		{
			get { return (IntPtr)base.m_pUsername; }
		}

		private new unsafe IntPtr m_pPassword
		{
			get { return (IntPtr)base.m_pPassword; }
		}

		private unsafe void DisplayWindowAdd(IntPtr hWnd, bool bKeepRatio, bool bEnableTextOverlay)
		{
			base.DisplayWindowAdd((HWND__*)hWnd.ToPointer(), bKeepRatio, bEnableTextOverlay);
		}

		private void AllZonesLoadSelectedPatterns()
		{
		}

		private void FillGUI()
		{
		}

		private void RefreshFromGUI()
		{
		}

		private void LeaveCamera(bool bKeepData)
		{
		}

		private void VideoThread(object oForm)
		{
		}

		private void ZoneForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void zoneDlg1_ButtonPattern(object sender, EventArgs e)
		{
		}

		private void zoneDlg1_MotionLevelsChanged(object sender, SimpleEventArgs e)
		{
		}

		private void zoneDlg1_SelectionRectDone(object sender, PositionEventArgs e)
		{
		}

		private void zoneDlg1_VideoWndMouseDown(object sender, PositionEventArgs e)
		{
		}

		private void zoneDlg1_VideoWndRightClick(object sender, PositionEventArgs e)
		{
		}
	}
}
