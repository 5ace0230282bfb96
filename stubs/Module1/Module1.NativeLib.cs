/*
 * Stand-in for the native library functions that Module1 calls by their obfuscated names and
 * that no file defines: the MSVC STL internals (oversized-array error, aligned allocation, c_str
 * and string comparison, list node insertion and release, vector value initialisation), the OpenCV
 * element copies, and the client's own native helpers (frame-rate counter, object list, colour,
 * native string, debug logger, watchdog, preview grid and OpenGL window destructors). What each
 * does is inferred from how Module1 uses it; the STL and OpenCV ones only serve dead code.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// _Throw_bad_array_new_length: an element count whose byte size would not fit in 64 bits.
    /// </summary>
    internal static void ftl()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    /// <summary>
    /// _Allocate_manually_vector_aligned: a block of _Bytes aligned on 32 bytes, for requests of
    /// 4096 bytes or more; the raw block's address is kept in the 8 bytes before the result.
    /// </summary>
    internal static unsafe void* fwu(ulong _Bytes)
    {
        if (_Bytes > ulong.MaxValue - 39)
            ftl();
        byte* pRaw = (byte*)@new(_Bytes + 39);
        byte* pAligned = (byte*)(((ulong)pRaw + 39) & ~31uL);
        ((void**)pAligned)[-1] = pRaw;
        return pAligned;
    }

    /// <summary>c_str of a narrow string: the inline buffer while the capacity is below 16.</summary>
    internal static unsafe sbyte* fva(std.fc* str)
    {
        return str->_Myres < 16 ? str->_Bx._Buf : str->_Bx._Ptr;
    }

    /// <summary>Same as fva (the non-const form).</summary>
    internal static unsafe sbyte* krn(std.fc* str)
    {
        return fva(str);
    }

    /// <summary>c_str of a wide string: the inline buffer while the capacity is below 8.</summary>
    internal static unsafe char* gjz(std.fb* str)
    {
        return str->_Myres < 8 ? str->_Bx._Buf : str->_Bx._Ptr;
    }

    /// <summary>operator== of a narrow string and a zero-terminated string.</summary>
    internal static unsafe bool hhz(std.em* _Left, sbyte* _Right)
    {
        std.fc* pStr = (std.fc*)_Left;
        sbyte* pText = fva(pStr);
        ulong i = 0;
        for (; i < pStr->_Mysize; i++)
        {
            if (_Right[i] != pText[i])
                return false;
        }
        return _Right[i] == 0;
    }

    /// <summary>wcsrchr: the last occurrence of _C in _String (the terminator included), or null.</summary>
    internal static unsafe char* krv(char* _String, char _C)
    {
        char* pFound = null;
        for (char* p = _String; ; p++)
        {
            if (*p == _C)
                pFound = p;
            if (*p == '\0')
                return pFound;
        }
    }

    /// <summary>strrchr: the last occurrence of (char)_Ch in _String (the terminator included), or null.</summary>
    internal static unsafe sbyte* kry(sbyte* _String, int _Ch)
    {
        sbyte* pFound = null;
        for (sbyte* p = _String; ; p++)
        {
            if (*p == (sbyte)_Ch)
                pFound = p;
            if (*p == 0)
                return pFound;
        }
    }

    /// <summary>Copies the bytes [_First, _Last) to _Dest and returns the end of the copy.</summary>
    internal static unsafe byte* htz(byte* _First, byte* _Last, byte* _Dest)
    {
        memmove(_Dest, _First, (ulong)(_Last - _First));
        return _Dest + (_Last - _First);
    }

    /// <summary>
    /// list&lt;void*&gt;::_Free_non_head: frees every 0x18-byte node after the head (node: next,
    /// prev, value).
    /// </summary>
    internal static unsafe void fzn(std.jr* _Al, std.jn* _Head)
    {
        void* pNode = ((void**)_Head)[0];
        while (pNode != _Head)
        {
            void* pNext = ((void**)pNode)[0];
            delete(pNode, 0x18);
            pNode = pNext;
        }
        ((void**)_Head)[0] = _Head;
        ((void**)_Head)[1] = _Head;
    }

    /// <summary>
    /// list&lt;void*&gt;::_Emplace: links a new 0x18-byte node holding *_Val before _Where and
    /// counts it in the list's size (the list is head pointer, size).
    /// </summary>
    internal static unsafe std.jn* fzs(std.ir* list, std.jn* _Where, void** _Val)
    {
        return (std.jn*)InsertListNode(list, _Where, 0x18, _Val, 8);
    }

    /// <summary>
    /// Links a node of nNodeSize bytes before pWhere: next and prev at 0 and 8, the value copied
    /// from pVal at 16. The list's size (second field) grows by one.
    /// </summary>
    static unsafe void* InsertListNode(void* pList, void* pWhere, ulong nNodeSize, void* pVal, ulong nValSize)
    {
        void** pNode = (void**)@new(nNodeSize);
        void** pNext = (void**)pWhere;
        void** pPrev = (void**)pNext[1];
        memmove(pNode + 2, pVal, nValSize);
        pNode[0] = pNext;
        pNode[1] = pPrev;
        pPrev[0] = pNode;
        pNext[1] = pNode;
        ((ulong*)pList)[1]++;
        return pNode;
    }

    /// <summary>
    /// Node guard destructor: frees the 0x18-byte node it still holds (second field), if any.
    /// </summary>
    internal static unsafe void gai(std.jy* guard)
    {
        void* pNode = ((void**)guard)[1];
        if (pNode != null)
            delete(pNode, 0x18);
    }

    /// <summary>
    /// basic_ostream::put. The stream is opaque here and has no buffer to write into.
    /// </summary>
    internal static unsafe std.iy* iux(std.iy* _Ostr, sbyte _Ch)
    {
        return _Ostr;
    }

    /// <summary>~base_any_policy: the base class destructor has nothing to release.</summary>
    internal static unsafe void ive(cvflann.anyimpl.base_any_policy* policy)
    {
    }

    /// <summary>
    /// Owning-pointer releases (ReleaseContainerA to F): free the block the container held.
    /// </summary>
    internal static unsafe void ivk(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    internal static unsafe void ivl(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    internal static unsafe void ivm(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    internal static unsafe void ivn(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    internal static unsafe void ivo(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    internal static unsafe void ivp(ulong pointer)
    {
        delete((void*)pointer, 0uL);
    }

    /// <summary>
    /// _Vector_val constructors: first, last and end pointers start null (ivu to ivz, iwa), or
    /// take the three given pointers (iwa's four-argument form).
    /// </summary>
    internal static unsafe void ivu(std.aja* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void ivv(std.ajb* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void ivw(std.ajh* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void ivx(std.ajj* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void ivy(std.ajk* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void ivz(std.ajm* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void iwa(std.ajn* self)
    {
        ClearVectorVal(self);
    }

    internal static unsafe void iwa(std.ajn* self, int* _First, int* _Last, int* _End)
    {
        ((int**)self)[0] = _First;
        ((int**)self)[1] = _Last;
        ((int**)self)[2] = _End;
    }

    static unsafe void ClearVectorVal(void* self)
    {
        ((void**)self)[0] = null;
        ((void**)self)[1] = null;
        ((void**)self)[2] = null;
    }

    /// <summary>Copy constructor of cv::detail::CameraParams (224 bytes).</summary>
    internal static unsafe void iwb(cv.detail.CameraParams* self, cv.detail.CameraParams* source)
    {
        *self = *source;
    }

    /// <summary>Copy constructor of the 32-byte cv element.</summary>
    internal static unsafe void ksn(cv.yl* self, cv.yl* source)
    {
        *self = *source;
    }

    /// <summary>List iterator destructors: nothing to release.</summary>
    internal static unsafe void idm(std.aqh* self)
    {
    }

    internal static unsafe void idn(std.aqi* self)
    {
    }

    /// <summary>
    /// push_back on the V036 element list: a 40-byte node holding a copy of the 24-byte element,
    /// linked before the head nHead.
    /// </summary>
    internal static unsafe void idb(std.apr* list, long nHead, stObjectElementV036* _Val)
    {
        InsertListNode(list, (void*)nHead, 40, _Val, 24);
    }

    /// <summary>push_back on the V001 element list: 32-byte nodes with 16-byte elements.</summary>
    internal static unsafe void ide(std.aps* list, long nHead, stObjectElementV001* _Val)
    {
        InsertListNode(list, (void*)nHead, 32, _Val, 16);
    }

    /// <summary>Empties the object list.</summary>
    internal static unsafe void ibx(CDorrezoObjectList* self)
    {
        self->m_nCount = 0;
    }

    /// <summary>Sets the list's modified flag.</summary>
    internal static unsafe void ibw(CDorrezoObjectList* self, bool bModified)
    {
        self->m_bModified = bModified;
    }

    /// <summary>
    /// Sets the frame-rate counter's target and maximum rates and the estimated capture rate.
    /// </summary>
    internal static unsafe void hwd(CFpsCounter* self, int nTargetFps, int nMaxFps, int nEstimatedCaptureFps)
    {
        self->m_nTargetFps = nTargetFps;
        self->m_nMaxFps = nMaxFps;
        self->m_nEstimatedCaptureFps = nEstimatedCaptureFps;
        self->m_tkStart = 0;
        self->m_nFrameCount = 0;
    }

    /// <summary>Starts counting from tkStart (a GetTickCount value).</summary>
    internal static unsafe void hwf(CFpsCounter* self, uint tkStart)
    {
        self->m_tkStart = tkStart;
        self->m_nFrameCount = 0;
    }

    /// <summary>
    /// True when a frame at tkNow keeps the count within the target rate since the start, i.e.
    /// fewer frames were taken than the target allows by then; a due frame is counted unless
    /// bNoCount.
    /// </summary>
    internal static unsafe bool hwj(CFpsCounter* self, uint tkNow, bool bNoCount)
    {
        ulong nAllowed = (ulong)(tkNow - self->m_tkStart) * (ulong)Math.Max(self->m_nTargetFps, 0) / 1000uL + 1uL;
        if (self->m_nFrameCount >= nAllowed)
            return false;
        if (!bNoCount)
            self->m_nFrameCount++;
        return true;
    }

    /// <summary>
    /// The seven DorrezoColor constructors (hbp to hbv). No caller reads the colour's value, so
    /// they leave the empty object as it is.
    /// </summary>
    internal static unsafe void hbh(DorrezoColor* self)
    {
    }

    internal static unsafe void hbi(DorrezoColor* self)
    {
    }

    internal static unsafe void hbj(DorrezoColor* self)
    {
    }

    internal static unsafe void hbk(DorrezoColor* self)
    {
    }

    internal static unsafe void hbm(DorrezoColor* self)
    {
    }

    internal static unsafe void hbn(DorrezoColor* self)
    {
    }

    internal static unsafe void hbo(DorrezoColor* self)
    {
    }

    /// <summary>Assigns a copy of the zero-terminated psz to the native string.</summary>
    internal static unsafe void gtd(VString* self, sbyte* psz)
    {
        ulong nLen = 0;
        while (psz[nLen] != 0)
            nLen++;
        sbyte* pCopy = (sbyte*)AllocHeapBlock(nLen + 1);
        memmove(pCopy, psz, nLen + 1);
        FreeHeapBlock(self->m_pStr);
        self->m_pStr = pCopy;
    }

    /// <summary>Writes the message to the trace output with its level.</summary>
    internal static unsafe void gcb(CVstDebugLogger* self, int nLevel, sbyte* str)
    {
        System.Diagnostics.Trace.WriteLine("[" + nLevel + "] " + Marshal.PtrToStringAnsi((IntPtr)str));
    }

    /// <summary>
    /// Reports the handle's state to the watchdog. There is no watchdog process here.
    /// </summary>
    internal static unsafe void ghq(CWatchdogShared* self, int nHandle, bool bAlive)
    {
    }

    /// <summary>~COpenGLMultiWindow: the stand-in window holds nothing to release.</summary>
    internal static unsafe void ium(COpenGLMultiWindow* self)
    {
    }

    /// <summary>~CPlaybackPreviewGrid: the stand-in grid holds nothing to release.</summary>
    internal static unsafe void hdm(CPlaybackPreviewGrid* self)
    {
    }
}
