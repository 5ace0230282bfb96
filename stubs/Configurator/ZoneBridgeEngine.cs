/*
 * Stand-in for the engine pieces that only the zone and bridge forms use, in the namespaces those
 * forms import: the calls the zone form makes on its live viewer, connection and permission
 * manager pointers, the display system that paints a camera's frames with an overlay into a video
 * window (VstCommon; the bridge form's CVideoDisplaySystem struct holds one), the zone editing
 * state that the zone form's mouse and buttons drive and that draws the zones over the video
 * (VstServerFileDll.CZonesPtr), the bridge form's bridge, mutex and frame callback helper and the
 * Win32 and C runtime calls of its base library (DorrezoInterfaceManager,
 * DorrezoPublicDataStructs, DorrezoCommonDefines), and the message box codes of the tour form
 * (GuiDefines). Positions in a picture run from 0 to 1000 on each axis (ZoneAlarmBridgeRecords).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The zone form's calls on its live viewer.
/// </summary>
public partial struct CVstLiveViewer
{
    internal unsafe void InitEx(ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Connect(pAddress, nPort, nCamNo, pUsername, pPassword);
    }

    internal void Start()
    {
        Object().Start();
    }

    internal void Stop()
    {
        Object().Stop();
    }

    internal void StartPanTilt(byte nDirection)
    {
        Object().PtzStart(nDirection);
    }

    internal void StopPanTilt()
    {
        Object().PtzStop();
    }

    internal void SetAbsolutePanTiltZoom(float fPan, float fTilt, float fZoom, bool bPan, bool bTilt, bool bZoom)
    {
        Object().PtzAbsolute(fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    internal void CallPreset(int nPreset)
    {
        Object().CallPreset(nPreset);
    }
}

/// <summary>
/// The zone form's call on its system connection.
/// </summary>
public partial struct CVstSystemConnectionWrapper
{
    internal ECamType GetCamTypeEx(int nCamNo)
    {
        return Object().CameraType(nCamNo);
    }
}

/// <summary>
/// The zone form's calls on its permission manager (the zone right).
/// </summary>
public partial struct CUserPermissionManager
{
    internal int RemoveUnavailableCameras(int nPreferredCamNo)
    {
        return Connection().FirstAllowedCamera("Zone", nPreferredCamNo);
    }

    internal bool VideoAvailable(int nCamNo)
    {
        return Connection().CameraAllowed("Zone", nCamNo);
    }

    internal bool AnyPermissionAvailable(int nCamNo)
    {
        return Connection().CameraAvailable(nCamNo);
    }
}

namespace VstCommon.Systems
{
    /// <summary>
    /// Paints frames into one video window: the frame stretched to the window, then an overlay
    /// drawn in window pixels. The picture is posted to the window's thread, so any thread may
    /// paint; nothing is painted while painting is off (SetPaintMode 0), locked, or for the one
    /// frame after PausePainting.
    /// </summary>
    public class CVideoDisplaySystem
    {
        private Control m_oWnd;
        private int m_nWidth;
        private int m_nHeight;
        private bool m_bPaintEnabled = true;
        private bool m_bSkipNext;
        private bool m_bLocked;

        /// <summary>
        /// Called on the window's thread.
        /// </summary>
        public void InitEx(IntPtr hWnd, int x, int y, int nWidth, int nHeight)
        {
            m_oWnd = Control.FromHandle(hWnd);
            Move(x, y, nWidth, nHeight);
        }

        /// <summary>
        /// The picture is always stretched here, with or without halftone.
        /// </summary>
        public void EnableStretchDIBits(bool bEnable, bool bHalftone)
        {
        }

        public bool Supports422DirectToVMemoryGPU()
        {
            return false;
        }

        public void Enable422DirectToVMemoryGPU(bool bEnable)
        {
        }

        public void Move(int x, int y, int nWidth, int nHeight)
        {
            m_nWidth = Math.Max(1, nWidth);
            m_nHeight = Math.Max(1, nHeight);
        }

        /// <summary>
        /// The window's current size.
        /// </summary>
        internal void Resize()
        {
            if (m_oWnd != null)
            {
                Move(0, 0, m_oWnd.Width, m_oWnd.Height);
            }
        }

        public void PausePainting()
        {
            m_bSkipNext = true;
        }

        /// <summary>
        /// Mode 0 turns painting on or off.
        /// </summary>
        public void SetPaintMode(int nMode, bool bEnable)
        {
            if (nMode == 0)
            {
                m_bPaintEnabled = bEnable;
            }
        }

        /// <summary>
        /// A locked window keeps its last picture.
        /// </summary>
        internal void Lock(bool bLocked)
        {
            m_bLocked = bLocked;
        }

        /// <summary>
        /// Paints a frame of nWidth by nHeight RGB24 pixels (null for none: black) with the overlay
        /// fnOverlay(graphics, window width, window height).
        /// </summary>
        internal unsafe void Paint(byte* pFrame, int nWidth, int nHeight, Action<Graphics, int, int> fnOverlay)
        {
            Control oWnd = m_oWnd;
            if (m_bSkipNext)
            {
                m_bSkipNext = false;
                return;
            }
            if (oWnd == null || !m_bPaintEnabled || m_bLocked)
            {
                return;
            }
            int w = m_nWidth;
            int h = m_nHeight;
            Bitmap oPicture = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(oPicture))
            {
                g.Clear(Color.Black);
                if (pFrame != null && nWidth > 0 && nHeight > 0)
                {
                    using (Bitmap oFrame = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb))
                    {
                        BitmapData oData = oFrame.LockBits(new Rectangle(0, 0, nWidth, nHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                        for (int y = 0; y < nHeight; y++)
                        {
                            Buffer.MemoryCopy(pFrame + y * nWidth * 3, (byte*)oData.Scan0 + y * oData.Stride, nWidth * 3, nWidth * 3);
                        }
                        oFrame.UnlockBits(oData);
                        g.DrawImage(oFrame, 0, 0, w, h);
                    }
                }
                if (fnOverlay != null)
                {
                    fnOverlay(g, w, h);
                }
            }
            try
            {
                oWnd.BeginInvoke(new MethodInvoker(delegate
                {
                    if (oWnd.IsDisposed)
                    {
                        oPicture.Dispose();
                        return;
                    }
                    Image oOld = oWnd.BackgroundImage;
                    oWnd.BackgroundImageLayout = ImageLayout.Stretch;
                    oWnd.BackgroundImage = oPicture;
                    if (oOld != null)
                    {
                        oOld.Dispose();
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                oPicture.Dispose();
            }
        }
    }
}

namespace VstCommon.Misc
{
    public enum EPerspectiveType
    {
        T_PERSPECTIVE_NONE = 0,
        T_PERSPECTIVE_DOME
    }
}

namespace VstCommon.Products
{
    /// <summary>
    /// Camera licence kind of the zone form's perspective query.
    /// </summary>
    public enum ECamLicense
    {
    }
}

namespace VstServerFileDll
{
    /// <summary>
    /// The zones of a camera as the zone editor shows and edits them: the zones of each type
    /// (0 mask, 1 detection, 2 transition, 3 perspective) and the motion grid (4), the active type
    /// (5 shows every type and edits none) and the editing mode. Mouse positions are pixels of the
    /// video window (SetWindowSize). In draw mode a press adds a corner to the selected zone while
    /// it is open, in erase mode it removes the nearest corner, in close mode it closes the zone,
    /// which needs three corners at least. In grid mode a perspective zone is the rectangle dragged
    /// out, and the motion grid's cells are switched by pressing and dragging (in every mode).
    /// </summary>
    public struct CZonesPtr
    {
        internal IntPtr m_hZones;

        public static readonly CZonesPtr Empty = new CZonesPtr();

        public static bool operator ==(CZonesPtr a, CZonesPtr b)
        {
            return a.m_hZones == b.m_hZones;
        }

        public static bool operator !=(CZonesPtr a, CZonesPtr b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is CZonesPtr && (CZonesPtr)o == this;
        }

        public override int GetHashCode()
        {
            return m_hZones.GetHashCode();
        }

        internal static CZonesPtr Create()
        {
            return new CZonesPtr { m_hZones = CStandInObjects.Add(new CZones()) };
        }

        internal static void Destroy(ref CZonesPtr oZones)
        {
            CStandInObjects.Free(ref oZones.m_hZones);
        }

        private CZones Z
        {
            get { return CStandInObjects.Get<CZones>(m_hZones); }
        }

        /// <summary>
        /// Removes every zone of the active type (the motion grid's cells for motion).
        /// </summary>
        public void Reset() { Z.Reset(); }
        public void SetGridSizeExclusive(int nZoneType) { Z.SetMode(nZoneType, CZones.EMode.Grid); }
        public void SetDrawingModeExclusive(int nZoneType) { Z.SetMode(nZoneType, CZones.EMode.Draw); }
        public void SetErasingModeExclusive(int nZoneType) { Z.SetMode(nZoneType, CZones.EMode.Erase); }
        public void SetCloseModeExclusive(int nZoneType) { Z.SetMode(nZoneType, CZones.EMode.Close); }
        /// <summary>
        /// The selected zone is the one the next presses edit: a press or drag under way ends.
        /// </summary>
        public void SetDoingClosableZoneExclusive() { Z.EndDrag(); }
        /// <summary>
        /// A mode change follows: a press or drag under way ends.
        /// </summary>
        public void SetDrawingModeTemp() { Z.EndDrag(); }
        /// <summary>
        /// Appends an empty open zone to the type and selects it.
        /// </summary>
        public void AddZoneExclusive(int nZoneType, int nSubType) { Z.Add(nZoneType, nSubType); }
        public void DeleteZoneExclusive(int nPos) { Z.Delete(nPos); }
        /// <summary>
        /// Selects the zone and hides the others of its type.
        /// </summary>
        public void MakeOnlyZoneVisible(int nPos) { Z.Select(nPos); }
        /// <summary>
        /// Swaps the zone with its neighbour before (-1) or after (1).
        /// </summary>
        public void SwitchZonesExclusive(int nPos, int nDirection) { Z.Swap(nPos, nDirection); }
        /// <summary>
        /// Reverses the arrows of the selected zone (shows them first).
        /// </summary>
        public void ToggleArrows() { Z.ToggleArrows(); }
        /// <summary>
        /// The next width (or height) of the person shown in a perspective zone: 50 to 200 percent
        /// in steps of 25, then back to 50.
        /// </summary>
        public void ChangeZoneScaleHorExclusive(int nPos) { Z.Scale(nPos, true); }
        public void ChangeZoneScaleVerExclusive(int nPos) { Z.Scale(nPos, false); }
        public void OnMouseDown(int x, int y) { Z.MouseDown(x, y); }
        public void OnMouseMove(int x, int y) { Z.MouseMove(x, y); }
        public void OnMouseUp(int x, int y) { Z.MouseUp(x, y); }

        internal void SetWindowSize(int nWidth, int nHeight) { Z.SetWindowSize(nWidth, nHeight); }
        /// <summary>
        /// The zones of a type (0 to 3), which the editor then owns; the selection ends.
        /// </summary>
        internal void Load(int nZoneType, List<CStandInZone> oZones) { Z.Load(nZoneType, oZones); }
        internal List<CStandInZone> Zones(int nZoneType) { return Z.m_oZones[nZoneType]; }
        internal void LoadMotion(CStandInMotionGrid oMotion) { Z.m_oMotion = oMotion; }
        internal CStandInMotionGrid Motion() { return Z.m_oMotion; }
        /// <summary>
        /// Draws the zones of the active type (every type for 5) into a window of nWidth by nHeight.
        /// </summary>
        internal void Draw(Graphics g, int nWidth, int nHeight) { Z.Draw(g, nWidth, nHeight); }
    }

    internal class CZones
    {
        public enum EMode
        {
            Grid,
            Draw,
            Erase,
            Close
        }

        /// <summary>
        /// Distance (of 1000) within which a press reaches a corner.
        /// </summary>
        private const int REACH = 40;
        private static readonly Color[] COLORS = { Color.Gray, Color.Red, Color.Yellow, Color.Cyan, Color.Lime };

        public List<CStandInZone>[] m_oZones = Enumerable.Range(0, 4).Select(i => new List<CStandInZone>()).ToArray();
        public CStandInMotionGrid m_oMotion = new CStandInMotionGrid();
        private int m_nType;
        private EMode m_eMode;
        private int m_nSelected = -1;
        private bool m_bOnlySelected;
        private int m_nWidth = 800;
        private int m_nHeight = 600;
        private bool m_bDown;
        private bool m_bCellValue;
        private Point m_oDown;
        private Point m_oPointer;

        private List<CStandInZone> Active()
        {
            return (m_nType >= 0 && m_nType < 4) ? m_oZones[m_nType] : null;
        }

        private CStandInZone Selected()
        {
            List<CStandInZone> o = Active();
            return (o != null && m_nSelected >= 0 && m_nSelected < o.Count) ? o[m_nSelected] : null;
        }

        public void SetWindowSize(int nWidth, int nHeight)
        {
            m_nWidth = Math.Max(1, nWidth);
            m_nHeight = Math.Max(1, nHeight);
        }

        public void Load(int nType, List<CStandInZone> oZones)
        {
            m_oZones[nType] = oZones;
            m_nSelected = -1;
            m_bOnlySelected = false;
        }

        public void SetMode(int nType, EMode eMode)
        {
            if (nType != m_nType)
            {
                m_nSelected = -1;
                m_bOnlySelected = false;
            }
            m_nType = nType;
            m_eMode = eMode;
        }

        public void EndDrag()
        {
            m_bDown = false;
        }

        public void Reset()
        {
            List<CStandInZone> o = Active();
            if (o != null)
            {
                o.Clear();
            }
            else if (m_nType == 4)
            {
                m_oMotion.m_bCells = new bool[m_oMotion.m_bCells.Length];
            }
            m_nSelected = -1;
            m_bOnlySelected = false;
        }

        public void Add(int nType, int nSubType)
        {
            if (nType >= 0 && nType < 4)
            {
                m_nType = nType;
                m_oZones[nType].Add(new CStandInZone { m_nSubType = nSubType });
                m_nSelected = m_oZones[nType].Count - 1;
                m_bOnlySelected = false;
            }
        }

        public void Delete(int nPos)
        {
            List<CStandInZone> o = Active();
            if (o != null && nPos >= 0 && nPos < o.Count)
            {
                o.RemoveAt(nPos);
            }
            m_nSelected = -1;
            m_bOnlySelected = false;
        }

        public void Select(int nPos)
        {
            m_nSelected = nPos;
            m_bOnlySelected = nPos >= 0;
        }

        public void Swap(int nPos, int nDirection)
        {
            List<CStandInZone> o = Active();
            int nOther = nPos + nDirection;
            if (o != null && nPos >= 0 && nPos < o.Count && nOther >= 0 && nOther < o.Count)
            {
                CStandInZone z = o[nPos];
                o[nPos] = o[nOther];
                o[nOther] = z;
                if (m_nSelected == nPos)
                {
                    m_nSelected = nOther;
                }
                else if (m_nSelected == nOther)
                {
                    m_nSelected = nPos;
                }
            }
        }

        public void ToggleArrows()
        {
            CStandInZone z = Selected();
            if (z != null)
            {
                z.m_bArrows = !z.m_bArrows;
            }
        }

        public void Scale(int nPos, bool bHorizontal)
        {
            List<CStandInZone> o = Active();
            if (o != null && nPos >= 0 && nPos < o.Count)
            {
                CStandInZone z = o[nPos];
                int n = (bHorizontal ? z.m_nScaleHor : z.m_nScaleVer) + 25;
                if (n > 200)
                {
                    n = 50;
                }
                if (bHorizontal)
                {
                    z.m_nScaleHor = n;
                }
                else
                {
                    z.m_nScaleVer = n;
                }
            }
        }

        private Point ToPicture(int x, int y)
        {
            return new Point(Math.Max(0, Math.Min(1000, x * 1000 / m_nWidth)), Math.Max(0, Math.Min(1000, y * 1000 / m_nHeight)));
        }

        private int Cell(Point p)
        {
            int nColumn = Math.Min(CStandInMotionGrid.COLUMNS - 1, p.X * CStandInMotionGrid.COLUMNS / 1000);
            int nRow = Math.Min(CStandInMotionGrid.ROWS - 1, p.Y * CStandInMotionGrid.ROWS / 1000);
            return nRow * CStandInMotionGrid.COLUMNS + nColumn;
        }

        private static List<Point> Rectangle(Point a, Point b)
        {
            return new List<Point> { a, new Point(b.X, a.Y), b, new Point(a.X, b.Y) };
        }

        public void MouseDown(int x, int y)
        {
            Point p = ToPicture(x, y);
            m_oPointer = p;
            m_oDown = p;
            m_bDown = true;
            CStandInZone z = Selected();
            if (m_nType == 4)
            {
                int c = Cell(p);
                m_bCellValue = !m_oMotion.m_bCells[c];
                m_oMotion.m_bCells[c] = m_bCellValue;
            }
            else if (z == null)
            {
                return;
            }
            else if (m_eMode == EMode.Grid)
            {
                if (m_nType == 3)
                {
                    z.m_oPoints = Rectangle(p, p);
                    z.m_bClosed = false;
                }
            }
            else if (m_eMode == EMode.Draw)
            {
                if (!z.m_bClosed)
                {
                    z.m_oPoints.Add(p);
                }
            }
            else if (m_eMode == EMode.Erase)
            {
                int nNearest = -1;
                for (int i = 0; i < z.m_oPoints.Count; i++)
                {
                    if (Math.Abs(z.m_oPoints[i].X - p.X) <= REACH && Math.Abs(z.m_oPoints[i].Y - p.Y) <= REACH)
                    {
                        nNearest = i;
                    }
                }
                if (nNearest >= 0)
                {
                    z.m_oPoints.RemoveAt(nNearest);
                    z.m_bClosed = z.m_bClosed && z.m_oPoints.Count >= 3;
                }
            }
            else if (z.m_oPoints.Count >= 3)
            {
                z.m_bClosed = true;
            }
        }

        public void MouseMove(int x, int y)
        {
            Point p = ToPicture(x, y);
            m_oPointer = p;
            if (!m_bDown)
            {
                return;
            }
            CStandInZone z = Selected();
            if (m_nType == 4)
            {
                m_oMotion.m_bCells[Cell(p)] = m_bCellValue;
            }
            else if (m_nType == 3 && m_eMode == EMode.Grid && z != null)
            {
                z.m_oPoints = Rectangle(m_oDown, p);
            }
        }

        public void MouseUp(int x, int y)
        {
            MouseMove(x, y);
            CStandInZone z = Selected();
            if (m_bDown && m_nType == 3 && m_eMode == EMode.Grid && z != null)
            {
                z.m_bClosed = z.m_oPoints.Count == 4 && z.m_oPoints[0].X != z.m_oPoints[2].X && z.m_oPoints[0].Y != z.m_oPoints[2].Y;
            }
            m_bDown = false;
        }

        public void Draw(Graphics g, int nWidth, int nHeight)
        {
            Func<Point, PointF> fnWnd = p => new PointF(p.X * nWidth / 1000f, p.Y * nHeight / 1000f);
            if (m_nType == 4 || m_nType == 5)
            {
                float fCellW = nWidth / (float)CStandInMotionGrid.COLUMNS;
                float fCellH = nHeight / (float)CStandInMotionGrid.ROWS;
                using (Brush oBrush = new SolidBrush(Color.FromArgb(80, COLORS[4])))
                {
                    for (int i = 0; i < m_oMotion.m_bCells.Length; i++)
                    {
                        if (m_oMotion.m_bCells[i])
                        {
                            g.FillRectangle(oBrush, (i % CStandInMotionGrid.COLUMNS) * fCellW, (i / CStandInMotionGrid.COLUMNS) * fCellH, fCellW, fCellH);
                        }
                    }
                }
            }
            for (int t = 0; t < 4; t++)
            {
                if (t != m_nType && m_nType != 5)
                {
                    continue;
                }
                for (int i = 0; i < m_oZones[t].Count; i++)
                {
                    if (t == m_nType && m_bOnlySelected && i != m_nSelected)
                    {
                        continue;
                    }
                    CStandInZone z = m_oZones[t][i];
                    PointF[] oPoints = z.m_oPoints.Select(fnWnd).ToArray();
                    bool bSelected = t == m_nType && i == m_nSelected;
                    using (Pen oPen = new Pen(COLORS[t], bSelected ? 3 : 2))
                    using (Brush oFill = new SolidBrush(Color.FromArgb(60, COLORS[t])))
                    {
                        if (z.m_bClosed)
                        {
                            g.FillPolygon(oFill, oPoints);
                            g.DrawPolygon(oPen, oPoints);
                        }
                        else if (oPoints.Length > 1)
                        {
                            g.DrawLines(oPen, oPoints);
                        }
                        foreach (PointF p in oPoints)
                        {
                            g.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                        }
                        if (bSelected && !z.m_bClosed && m_eMode == EMode.Draw && oPoints.Length > 0)
                        {
                            g.DrawLine(Pens.White, oPoints[oPoints.Length - 1], fnWnd(m_oPointer));
                        }
                        if (z.m_oPoints.Count > 0 && (z.m_bArrows || t == 3))
                        {
                            PointF c = new PointF(oPoints.Average(p => p.X), oPoints.Average(p => p.Y));
                            if (t == 3)
                            {
                                float w = nWidth / 30f * z.m_nScaleHor / 100f;
                                float h = nHeight / 6f * z.m_nScaleVer / 100f;
                                g.DrawEllipse(oPen, c.X - w / 2, c.Y - h, w, h);
                            }
                            else
                            {
                                oPen.CustomEndCap = new AdjustableArrowCap(4, 4);
                                g.DrawLine(oPen, c.X, c.Y + 15, c.X, c.Y - 15);
                            }
                        }
                    }
                }
            }
        }
    }
}

namespace DorrezoInterfaceManager
{
    /// <summary>
    /// A bridge form's display system of one video window (a VstCommon display system).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CVideoDisplaySystem
    {
        internal IntPtr m_hSystem;

        internal static unsafe CVideoDisplaySystem* Create(IntPtr hWnd, int nWidth, int nHeight)
        {
            CVideoDisplaySystem* p = CStandInObjects.New<CVideoDisplaySystem>();
            VstCommon.Systems.CVideoDisplaySystem o = new VstCommon.Systems.CVideoDisplaySystem();
            o.InitEx(hWnd, 0, 0, nWidth, nHeight);
            p->m_hSystem = CStandInObjects.Add(o);
            return p;
        }

        internal static unsafe void Destroy(CVideoDisplaySystem* p)
        {
            if (p != null)
            {
                CStandInObjects.Free(ref p->m_hSystem);
                CStandInObjects.Release(p);
            }
        }

        internal VstCommon.Systems.CVideoDisplaySystem System()
        {
            return CStandInObjects.Get<VstCommon.Systems.CVideoDisplaySystem>(m_hSystem);
        }
    }

    /// <summary>
    /// Registers the bridge form's handler of the fixed camera's frames with its live viewer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CFixedVideoCallbackHelper
    {
        internal IntPtr m_hViewer;

        internal static unsafe CFixedVideoCallbackHelper* Create(CVstLiveViewer* pViewer, Action<IntPtr, int, int, int, EErr, EPixelFormat> fnFrame)
        {
            CFixedVideoCallbackHelper* p = CStandInObjects.New<CFixedVideoCallbackHelper>();
            CStandInLiveViewer o = pViewer->Object();
            o.m_fnFrame = fnFrame;
            p->m_hViewer = CStandInObjects.Add(o);
            return p;
        }

        internal static unsafe void Destroy(CFixedVideoCallbackHelper* p)
        {
            if (p != null)
            {
                CStandInLiveViewer o = CStandInObjects.Get<CStandInLiveViewer>(p->m_hViewer);
                if (o != null)
                {
                    o.m_fnFrame = null;
                }
                CStandInObjects.Free(ref p->m_hViewer);
                CStandInObjects.Release(p);
            }
        }
    }
}

namespace DorrezoPublicDataStructs
{
    /// <summary>
    /// The calibration that bridges a fixed camera to a PTZ camera (the bridge being edited), and
    /// whether it is tested or edited.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CBridgeFixedToPtz
    {
        internal byte m_bTestMode;
        internal byte m_bEditing;
        internal IntPtr m_hBridge;

        internal static unsafe CBridgeFixedToPtz* Create()
        {
            CBridgeFixedToPtz* p = CStandInObjects.New<CBridgeFixedToPtz>();
            p->m_hBridge = CStandInObjects.Add(new CStandInBridge());
            return p;
        }

        internal static unsafe void Destroy(CBridgeFixedToPtz* p)
        {
            if (p != null)
            {
                CStandInObjects.Free(ref p->m_hBridge);
                CStandInObjects.Release(p);
            }
        }

        internal CStandInBridge Bridge()
        {
            return CStandInObjects.Get<CStandInBridge>(m_hBridge);
        }

        /// <summary>
        /// Takes a copy of a bridge record to edit.
        /// </summary>
        internal void Load(CStandInBridge oBridge)
        {
            CStandInObjects.Free(ref m_hBridge);
            m_hBridge = CStandInObjects.Add(oBridge.Clone());
        }
    }

    /// <summary>
    /// A native mutex; its first field is the handle that BaseDLL waits on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CDorrezoMutex
    {
        internal void* m_hMutex;

        internal static CDorrezoMutex* Create()
        {
            CDorrezoMutex* p = CStandInObjects.New<CDorrezoMutex>();
            p->m_hMutex = DorrezoCommonDefines.BaseDLL.CreateSemaphore(1, 1);
            return p;
        }

        internal static void Destroy(CDorrezoMutex* p)
        {
            if (p != null)
            {
                DorrezoCommonDefines.BaseDLL.CloseHandle(p->m_hMutex);
                CStandInObjects.Release(p);
            }
        }
    }
}

namespace DorrezoCommonDefines
{
    public enum ButtonTypes
    {
        Ok = 2
    }

    /// <summary>
    /// Results of the bridge form's own. A bridge form that cannot open (no fixed and PTZ camera
    /// to bridge, or no licence for it) answers BRIDGE_FORM_FORM_OPENED, which is the result of
    /// an invalid licence, so the session shows the invalid bridge camera message.
    /// </summary>
    public enum EClient
    {
        BRIDGE_FORM_FORM_OPENED = EErr.ERR_LICENSE_NOT_VALID
    }

    /// <summary>
    /// The Win32 and C runtime calls of the base library: semaphores and mutexes are handles of
    /// managed semaphores (CreateSemaphore), memory comes from the process heap.
    /// </summary>
    internal static class BaseDLL
    {
        public const uint INFINITE = uint.MaxValue;

        public static unsafe void* CreateSemaphore(int nInitialCount, int nMaximumCount)
        {
            return (void*)CStandInObjects.Add(new SemaphoreSlim(nInitialCount, nMaximumCount));
        }

        /// <summary>
        /// 0 once the semaphore or mutex is acquired, 0x102 on time-out.
        /// </summary>
        public static unsafe uint WaitForSingleObject(void* hHandle, uint nMilliseconds)
        {
            SemaphoreSlim o = CStandInObjects.Get<SemaphoreSlim>((IntPtr)hHandle);
            if (o == null)
            {
                return 0xFFFFFFFF;
            }
            return o.Wait(nMilliseconds == INFINITE ? Timeout.Infinite : (int)nMilliseconds) ? 0u : 0x102u;
        }

        public static unsafe bool ReleaseSemaphore(void* hHandle, int nReleaseCount, void* pPreviousCount)
        {
            SemaphoreSlim o = CStandInObjects.Get<SemaphoreSlim>((IntPtr)hHandle);
            if (o == null)
            {
                return false;
            }
            o.Release(nReleaseCount);
            return true;
        }

        public static unsafe bool ReleaseMutex(void* hHandle)
        {
            return ReleaseSemaphore(hHandle, 1, null);
        }

        public static unsafe bool CloseHandle(void* hHandle)
        {
            IntPtr h = (IntPtr)hHandle;
            CStandInObjects.Free(ref h);
            return true;
        }

        public static unsafe void* malloc(long nSize)
        {
            return CStandInObjects.Alloc((ulong)Math.Max(0L, nSize));
        }

        public static unsafe void free(void* p)
        {
            CStandInObjects.Release(p);
        }
    }
}

namespace GuiDefines
{
    public enum EMBOX
    {
        BOX2OK = 2
    }
}
