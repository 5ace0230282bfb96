/*
 * Shows one of two cameras in a large view, with both cameras as small views below it, and passes
 * mouse, selection and camera-steering events to subscribers according to three flags. The Load
 * handler moves both large views to the origin, lays everything out through ResizeInternal and
 * selects the fixed camera. SelectCameraInternal is the only code that changes which large view is
 * on top and which small view shows the focus frame, and it raises CameraChanged only for user
 * clicks. Each public flag setter calls SetCursorMode so that selection-rectangle drawing and
 * cursors follow the flags. ResizeInternal runs again on every size change.
 */
using VciBaseTypeLib100;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using System.Diagnostics;
using VstPublicDefines;
using Vst.Services;
using System;
using System.Drawing;
using Vst;

namespace DialogInterface
{
	public partial class BridgeWnd : System.Windows.Forms.UserControl
	{  
		#region Members

		//-----------------------------------------------------------------------------
		//-----------------------------------------------------------------------------
		public event GarneNix.SimpleEventHandler CameraChanged;
		/// <summary>
		/// Every On... method below calls its event only when a handler is attached, so raising an
		/// event with no subscribers does nothing.
		/// </summary>
		protected virtual void OnCameraChanged(GarneNix.SimpleEventArgs e)
		{
			if (CameraChanged != null)
				CameraChanged(this, e);
		}
		
		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler FixedWndMouseDown;
		protected virtual void OnFixedWndMouseDown(GarneNix.PositionEventArgs e)
		{
			if (FixedWndMouseDown != null)
				FixedWndMouseDown(this, e);
		}      

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler FixedWndMouseMove;
		protected virtual void OnFixedWndMouseMove(GarneNix.PositionEventArgs e)
		{
			if (FixedWndMouseMove != null)
				FixedWndMouseMove(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler FixedWndMouseUp;
		protected virtual void OnFixedWndMouseUp(GarneNix.PositionEventArgs e)
		{
			if (FixedWndMouseUp != null)
				FixedWndMouseUp(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler FixedWndRectDrawn;
		protected virtual void OnFixedWndRectDrawn(GarneNix.PositionEventArgs e)
		{
			if ( FixedWndRectDrawn != null)
				FixedWndRectDrawn(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler FixedWndRightClick;
		protected virtual void OnFixedWndRightClick(GarneNix.PositionEventArgs e)
		{
			if (FixedWndRightClick != null)
				FixedWndRightClick(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler PtzWndRectDrawn;
		protected virtual void OnPtzWndRectDrawn(GarneNix.PositionEventArgs e)
		{
			if ( PtzWndRectDrawn != null)
				PtzWndRectDrawn(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler PtzWndRightClick;
		protected virtual void OnPtzWndRightClick(GarneNix.PositionEventArgs e)
		{
			if (PtzWndRightClick != null)
				PtzWndRightClick(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler MousePtzMoveBegin;
		protected virtual void OnMousePtzMoveBegin(GarneNix.PositionEventArgs e)
		{
			if (MousePtzMoveBegin != null)
				MousePtzMoveBegin(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler MousePtzMove;
		protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e)
		{
			if (MousePtzMove != null)
				MousePtzMove(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.PositionEventHandler MousePtzMoveDone;
		protected virtual void OnMousePtzMoveDone(GarneNix.PositionEventArgs e)
		{
			if (MousePtzMoveDone != null)
				MousePtzMoveDone(this, e);
		}

		//-----------------------------------------------------------------------------
		public event GarneNix.SimpleEventHandler MousePtzWheel;
		protected virtual void OnMousePtzWheel(GarneNix.SimpleEventArgs e)
		{
			if (MousePtzWheel != null)
				MousePtzWheel(this, e);
		}
		
		//-----------------------------------------------------------------------------
		private bool m_bEnabledPtz = true;
		/// <summary>
		/// When true, the fixed large view passes on finished selection rectangles and right
		/// clicks. When false, it passes on mouse down, move and up instead. It only matters while
		/// m_bEnabledMode and m_bEnabledPtz are both true.
		/// </summary>
		private bool m_bTestMode = false;
		/// <summary>
		/// While false, the fixed large view draws no rectangle, shows the unknown cursor and
		/// passes on none of its mouse events.
		/// </summary>
		private bool m_bEnabledMode = false;
		/// <summary>
		/// Tells which camera the large area shows. Load sets it to false just before selecting the
		/// fixed camera, so that the equality check in SelectCameraInternal does not skip the first
		/// switch.
		/// </summary>
		private bool m_bCurrentIsFixed = true;

		#endregion

		#region Construction and Destruction

		//-----------------------------------------------------------------------------
		public BridgeWnd()
			: base()
		{
			// The designer creates the four views and wires their events; their positions and
			// sizes are set again on Load.
			InitializeComponent();
		}

		#endregion

		#region Internals

		//-----------------------------------------------------------------------------
		private void BridgeWnd_Load(object sender, System.EventArgs e)
		{
			// The designer places both large views at y 20. Moving them to the origin makes
			// ResizeInternal put the small views directly below the visible picture.
			this.BigWndFixed.Location = new System.Drawing.Point(0, 0);
			this.BigWndPtz.Location = new System.Drawing.Point(0, 0);

			// Aspect ratio is switched on before ResizeInternal, which sizes the large views
			// through GetFittingSize.
			this.BigWndFixed.EnableAspectRatio(true);
			this.BigWndPtz.EnableAspectRatio(true);
			ResizeInternal();

			// The large views never show the focus frame; only the small views mark the selected
			// camera.
			BigWndFixed.SetFocusRect(false);
			BigWndPtz.SetFocusRect(false);
			BigWndFixed.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_STATIC);
			BigWndPtz.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_PTZ);

      // Internal camera is PTZ so that it is selected later
      m_bCurrentIsFixed = false; 
      // Because m_bCurrentIsFixed was just set to false, this brings the fixed large view to the
      // front and frames the small fixed view. No CameraChanged is raised, because the host did
      // not ask for a change.
      SelectCameraInternal(true, false);
			// With the default flags (PTZ enabled, mode disabled), the PTZ view draws rectangles
			// and the fixed view shows the unknown cursor.
			SetCursorMode();
		}

		//-----------------------------------------------------------------------------
		private void SelectCameraInternal(bool bFixed, bool bRaiseEventIfChanged)
		{
      // Clicking the small view of the camera already shown returns here, so CameraChanged fires
      // only when the large view really changes.
      if(bFixed == m_bCurrentIsFixed)
        return;

			// Set new member
      m_bCurrentIsFixed = bFixed;

			if (bFixed == true) // Switch to fixed cam
			{
        // Both large views share one location and size, so the view that is brought to the front
        // is the one that can be seen. The other stays among the controls and keeps its video
        // window.
        BigWndFixed.BringToFront();
				SmallWndFixed.SetFocusRect(true);
				SmallWndPtz.SetFocusRect(false);
			}
			else  // Switch to ptz cam
			{
				BigWndPtz.BringToFront();
				SmallWndFixed.SetFocusRect(false);
				SmallWndPtz.SetFocusRect(true);
			}

			// Raise Event
      if (bRaiseEventIfChanged == true)
      {
			  // The first argument is !bFixed, so it is true exactly when the PTZ camera has
			  // become the large view.
			  SimpleEventArgs kEvtArgs = new SimpleEventArgs(!bFixed, false);  // switch veto, PTZ status not used!
			  OnCameraChanged(kEvtArgs);
      }
		}

		//-----------------------------------------------------------------------------
		private void SmallWndFixed_BorderClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
      // A border, title, left or right click on a small view all do the same thing: they select
      // that view's camera.
      SelectCameraInternal(true, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndFixed_TitleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal(true, true);
		}
		//-----------------------------------------------------------------------------
		private void SmallWndPtz_BorderClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal(false, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndPtz_TitleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal(false, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndFixed_VideoWndClickEvent(object sender, GarneNix.PositionEventArgs e)
		{
      SelectCameraInternal(true, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndFixed_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
      // Unlike the large views, a right click on a small view only switches the camera and passes
      // no right-click event on.
      SelectCameraInternal(true, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndPtz_VideoWndClickEvent(object sender, GarneNix.PositionEventArgs e)
		{
      SelectCameraInternal(false, true);
		}

		//-----------------------------------------------------------------------------
		private void SmallWndPtz_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
      SelectCameraInternal(false, true);
		}

    //-----------------------------------------------------------------------------
    private void SetCursorMode()
    {
      // PTZ enabled ?
      if(m_bEnabledPtz == true)
      {
	      // PTZ access alone decides how the PTZ large view behaves; the mode flags affect only
	      // the fixed large view.
	      this.BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectAlwaysDraw;
	      this.BigWndPtz.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_PTZ);
      }

			// Setup Cursor only if PTZ enabled
			if (m_bEnabledPtz == false)
      {
				// With PTZ access off, both large views draw no rectangle and show the unknown
				// cursor, whatever the test and enabled flags say. This matches the event filters,
				// which all require m_bEnabledPtz.
				this.BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
	      this.BigWndFixed.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_UNKNOWN);
				this.BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
	      this.BigWndPtz.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_UNKNOWN);
			}
      else
      {
			  // The checks go in order: disabled mode first, then test mode, then config. So
			  // m_bTestMode has no effect while m_bEnabledMode is false.
			  if(this.m_bEnabledMode == false) // Cursor
			  {
				  this.BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
				  this.BigWndFixed.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_UNKNOWN);
			  }
			  else if(this.m_bTestMode == true)  // Test
			  {
				  // Test mode: the fixed view draws rectangles with the PTZ cursor, and
				  // BigWndFixed_SelectionRectDoneEvent and BigWndFixed_VideoWndRightClickEvent
				  // pass their events on.
				  this.BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectAlwaysDraw;
				  this.BigWndFixed.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_PTZ);
			  }
			  else // Config
			  {
				  // Config mode: no rectangle and the static cursor; instead the mouse down, move
				  // and up handlers pass raw positions on. Example: EnablePtzAccess(true),
				  // SetEnabledMode(true), SetTestMode(false) lead here.
				  this.BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.DisplaySelectionRectMode.SelectionRectNoDraw;
				  this.BigWndFixed.SelectMouseCursor(VciCameraType.VCI_CAMERA_TYPE_STATIC);
			  }
		  }
    }
    
    //-----------------------------------------------------------------------------
		private void BigWndFixed_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
		{
			// Mouse down, move and up from the fixed large view are passed on only in config mode,
			// that is, enabled, not test, and with PTZ access on.
			if(this.m_bTestMode == false && m_bEnabledMode == true && m_bEnabledPtz == true)
				OnFixedWndMouseDown(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndFixed_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
		{
			if (this.m_bTestMode == false && m_bEnabledMode == true && m_bEnabledPtz == true)
				OnFixedWndMouseMove(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndFixed_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
		{
			if(this.m_bTestMode == false && m_bEnabledMode == true && m_bEnabledPtz == true)
				OnFixedWndMouseUp(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndFixed_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			// Selection rectangles from the fixed view are passed on only in test mode, the mode
			// in which SetCursorMode lets them be drawn.
			if(this.m_bTestMode == true && m_bEnabledMode == true && m_bEnabledPtz == true)
				OnFixedWndRectDrawn(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndPtz_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			// PTZ rectangles and right clicks depend only on PTZ access, not on the test or
			// enabled flags.
			if (m_bEnabledPtz == true)
				OnPtzWndRectDrawn(e);
		}

    //-----------------------------------------------------------------------------
		private void BigWndFixed_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			if(this.m_bTestMode == true && m_bEnabledMode == true && m_bEnabledPtz == true)
				OnFixedWndRightClick(e);
		}

    //-----------------------------------------------------------------------------
		private void BigWndPtz_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			if (m_bEnabledPtz == true)
				OnPtzWndRightClick(e);
		}

    //-----------------------------------------------------------------------------
    public System.IntPtr GetBigFixedWnd()
    {
			// These four getters hand the host the video window of each view, obtained from the
			// view's GetVideoWnd. A camera's large and small views are separate windows.
			return this.BigWndFixed.GetVideoWnd();
    }

    //-----------------------------------------------------------------------------
    public System.IntPtr GetBigPtzWnd()
    {
			return this.BigWndPtz.GetVideoWnd();
    }

    //-----------------------------------------------------------------------------
    public System.IntPtr GetSmallFixedWnd()
    {
			return this.SmallWndFixed.GetVideoWnd();
    }

    //-----------------------------------------------------------------------------
    public System.IntPtr GetSmallPtzWnd()
    {
			return this.SmallWndPtz.GetVideoWnd();
    }
		
    //-----------------------------------------------------------------------------
    public void SetTestMode(bool bTestMode)
    {
      // Each setter stores its flag before calling SetCursorMode, which reads the flag, so the
      // cursor and rectangle mode change at once.
      m_bTestMode = bTestMode;
	    SetCursorMode();
    }
	
		//-----------------------------------------------------------------------------
    public void SetEnabledMode(bool bEnabledMode)
    {
      m_bEnabledMode = bEnabledMode;
	    SetCursorMode();
    }
	
		//-----------------------------------------------------------------------------
    public void SetCameraNames(string sFixed, string sPtz)
    {
      // Each camera's name goes to both its large and its small view so the two titles agree.
      this.SmallWndFixed.CameraName = sFixed;
      this.SmallWndPtz.CameraName = sPtz;
      this.BigWndFixed.CameraName = sFixed;
      this.BigWndPtz.CameraName = sPtz;
    }

		//-----------------------------------------------------------------------------
		public void EnablePtzAccess(bool bEnable)
		{
			m_bEnabledPtz = bEnable;
			SetCursorMode();
		}

		//-----------------------------------------------------------------------------
		public void EnableMousePtz(int nEnable)
		{
			// The fixed view is always set to 0, whatever nEnable is. Until the host calls this
			// method, the PTZ view keeps its designer value of 0, which the designer comment says
			// does not move the camera with the mouse.
			this.BigWndFixed.MousePtzMode = 0;  // no mouse ptz in fixed wnd!
			this.BigWndPtz.MousePtzMode = nEnable;
		}

		//-----------------------------------------------------------------------------
		private void BigWndPtz_MousePtzBeginEvent(object sender, PositionEventArgs e)
		{
			// The mouse-steering events of the PTZ view are passed on without checking any flag;
			// only MousePtzMode, set in EnableMousePtz, governs them.
			OnMousePtzMoveBegin(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndPtz_MousePtzMoveEvent(object sender, PositionEventArgs e)
		{
			OnMousePtzMove(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndPtz_MousePtzDoneEvent(object sender, PositionEventArgs e)
		{
			OnMousePtzMoveDone(e);
		}

		//-----------------------------------------------------------------------------
		private void BigWndPtz_MousePtzWheelEvent(object sender, SimpleEventArgs e)
		{
			OnMousePtzWheel(e);
		}

		//-----------------------------------------------------------------------------
		public int GetBigFixedVideoWndWidth()
		{
			// These getters return the inner video sizes reported by each large view. Both large
			// views get the same outer size in ResizeInternal.
			return this.BigWndFixed.GetVideoWndWidth();
		}

		//-----------------------------------------------------------------------------
		public int GetBigFixedVideoWndHeight()
		{
			return this.BigWndFixed.GetVideoWndHeight();
		}

		//-----------------------------------------------------------------------------
		public int GetBigPtzVideoWndWidth()
		{
			return this.BigWndPtz.GetVideoWndWidth();
		}

		//-----------------------------------------------------------------------------
		public int GetBigPtzVideoWndHeight()
		{
			return this.BigWndPtz.GetVideoWndHeight();
		}
		#endregion Internals

		//-----------------------------------------------------------------------------
		private void BridgeWnd_SizeChanged(object sender, EventArgs e)
		{
			// The layout is worked out again on every size change, as well as once on Load.
			ResizeInternal();
		}

		//-----------------------------------------------------------------------------
		private void ResizeInternal()
		{
			// Default width and height for ctrl size
			int nMaxWidth = this.Width;
			// The small views keep their current height (ResizeInternal changes only their width),
			// so the large view gets whatever height is left under them.
			int nMaxBigHeight = this.Height - this.SmallWndFixed.Height;  // max windth and height of big ctrls
			int nDefWidth = nMaxWidth;
			int nDefBigHeight = nMaxBigHeight;

			// Find big size
			bool bExit = false;
			// The starting size is twice the limits, so the first pass always finds it too large
			// and narrows the limits before asking for a fit.
			System.Drawing.Size kSize = new System.Drawing.Size(nMaxWidth * 2, nMaxBigHeight * 2);  // we do not know video size !!!
			// Each pass rounds both limits down to a multiple of 8. If the last fitted size was
			// too big, it lowers a limit by one, which the next rounding turns into a full step of
			// 8, and then asks BigWndFixed for a new fit. Example: a control of 564 by 577 with
			// small views 154 high starts with limits 564 and 423. Pass one rounds them to 560 and
			// 416, finds 1128 by 846 too large and asks for a fit within 559 by 415. Pass two
			// rounds these to 552 and 408.
			while (!bExit)
			{
				// Condition for next loop
				bExit = true;

				// Ensure aspect ratio is correct (height can change last time!)
				nMaxWidth -= nMaxWidth % 8;
				nMaxBigHeight -= nMaxBigHeight % 8;

				// The fitted size is always checked against the original limits, not against the
				// narrowed ones.
				if (kSize.Width > nDefWidth)
				{
					bExit = false;
					nMaxWidth--;
				}
				if (kSize.Height > nDefBigHeight)
				{
					bExit = false;
					nMaxBigHeight--;
				}

				// Loop
				kSize = this.BigWndFixed.GetFittingSize(nMaxWidth, nMaxBigHeight);   
			}

			// Resize Big Fixed and Big PTZ
			this.BigWndFixed.Size = kSize;
			// Both large views take the size fitted by BigWndFixed, so they stay exactly on top of
			// each other.
			this.BigWndPtz.Size = kSize;

			// Size of small ctrls
			System.Drawing.Size kSmallSizeFixed = this.SmallWndFixed.Size;
      // The large width is split between the two small views, with any odd pixel going to the PTZ
      // view. For example, 553 becomes 276 and 277, so together they span exactly the large width.
      kSmallSizeFixed.Width = kSize.Width / 2;
			System.Drawing.Size kSmallSizePtz = kSmallSizeFixed;
			kSmallSizePtz.Width = kSize.Width - kSmallSizeFixed.Width;

			// Move small ctrls
			this.SmallWndFixed.Left = this.BigWndFixed.Left;
			// The small views sit directly under the large area, with the fixed view on the left.
			this.SmallWndFixed.Top = this.BigWndFixed.Top + this.BigWndFixed.Height;
			this.SmallWndFixed.Size = kSmallSizeFixed;

			// The PTZ small view starts where the fixed one ends, so there is no gap or overlap.
			this.SmallWndPtz.Left = SmallWndFixed.Left + SmallWndFixed.Width;
			this.SmallWndPtz.Top = SmallWndFixed.Top;
			this.SmallWndPtz.Size = kSmallSizePtz;
		}

		//-----------------------------------------------------------------------------
		public void SetAspectRatioFixed(float fRatio)
		{
			// This method does not call ResizeInternal. Because ResizeInternal fits through
			// BigWndFixed, the new ratio changes the shared layout at the next size change.
			this.BigWndFixed.SetAspectRatio(fRatio);
		}

		//-----------------------------------------------------------------------------
		public void SetAspectRatioPtz(float fRatio)
		{
			// ResizeInternal fits only through BigWndFixed, so this ratio does not change the
			// shared size computed there.
			this.BigWndPtz.SetAspectRatio(fRatio);
		}
	}
}
