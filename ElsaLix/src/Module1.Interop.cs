/*
 * Bridges native structures and managed objects: it copies .NET strings into fixed native buffers
 * and native string objects, keeps managed windows reachable from native code through GCHandles
 * stored in small heap blocks, and forwards notification and video callbacks through those
 * handles. Each callback holder follows one lifecycle: allocate the block and an empty handle, set
 * the handle's target to the form, let native code call the static trampoline with a context
 * pointing at the holder, and finally free the handle before freeing the block. Other members pick
 * dialog ids and a related number from the server version, skip preview grid calls when the
 * display system is null, draw a two-tone crosshair into RGB24 frames, and size raw allocations
 * with overflow checks. The rest are destroy-and-delete helpers driven by bit 0 of a flags word,
 * plus pass-throughs that return their argument.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Compares the addresses held in the two slots, not the text they point to, and returns the
	/// slot holding the higher address. On a tie it returns _Left.
	/// </summary>
	internal static unsafe char** MaxWideCharPointer(char** _Left, char** _Right)
	{
		char** result;
		if ((ulong)((UIntPtr)(*(void**)_Left)) >= (ulong)((UIntPtr)(*(void**)_Right)))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Allocates room for *_Count 16-bit characters through AllocateWideChars, so the same overflow check and
	/// size rules apply.
	/// </summary>
	internal static unsafe char* gld(std.fd* _Al, ulong* _Count)
	{
		return AllocateWideChars(_Al, *_Count);
	}

	internal static unsafe char* gle(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.oc* glf(std.oc* _Val)
	{
		return _Val;
	}

	internal static unsafe std.fd* glg(std.fd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char* gli(char* _Val)
	{
		return _Val;
	}

	internal static unsafe std.fb* glk(std.fb* _Val)
	{
		return _Val;
	}

	internal static unsafe void gll(char** _Obj, char** _Val)
	{
		*(void**)_Obj = *(void**)_Val;
	}

	internal static unsafe void glo(char** _Obj)
	{
	}

	/// <summary>
	/// Always returns this fixed constant, whatever self is.
	/// </summary>
	internal static unsafe ulong glq(std.en* self)
	{
		return 9223372036854775806uL;
	}

	internal static unsafe char* AllocateWideChars(std.fd* self, ulong _Count)
	{
		if (_Count > 9223372036854775807uL)
		{
			ftl();
		}
		ulong num = unchecked(_Count * 2uL);
		void* result;
		// A zero count returns null without calling either allocator, so callers must accept a
		// null buffer for empty requests.
		if (num == 0uL)
		{
			result = null;
		}
		else if (num >= 4096uL)
		{
			result = fwu(num);
		}
		else
		{
			result = @new(num);
		}
		return (char*)result;
	}

	internal static unsafe std.fd* krs(std.en* self)
	{
		return (std.fd*)self;
	}

	internal static unsafe ulong glu(std.fd* _Al)
	{
		return 9223372036854775807uL;
	}

	internal static unsafe std.fd* kru(std.ex* self)
	{
		return (std.fd*)self;
	}

	internal static unsafe std.fd* glv(std.fd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates one element more than *_Capacity, then puts *_Capacity back, so the caller's value
	/// is unchanged once this returns. Example: *_Capacity 15 asks AllocateWideChars for 16 characters, which is
	/// 32 bytes.
	/// </summary>
	internal static unsafe char* glw(std.fd* _Al, ulong* _Capacity)
	{
		*_Capacity += 1uL;
		ulong num = *_Capacity;
		char* result = AllocateWideChars(_Al, num);
		*_Capacity -= 1uL;
		return result;
	}

	internal static unsafe void glx(char** _Obj, char** _Val)
	{
		*(void**)_Obj = *(void**)_Val;
	}

	internal static unsafe char** gly(char** _Val)
	{
		return _Val;
	}

	internal static unsafe char** glz(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.fd* gma(std.fd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the byte size for _Count 16-bit characters, using the same overflow guard as AllocateWideChars but
	/// allocating nothing.
	/// </summary>
	internal static ulong gmb(ulong _Count)
	{
		if (_Count > 9223372036854775807uL)
		{
			ftl();
		}
		return unchecked(_Count * 2uL);
	}

	internal static unsafe char** gmc(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char* wcsrchr(char* _String, [MarshalAs(UnmanagedType.U2)] char _C)
	{
		return krv(_String, _C);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ao.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe CVersionHelper* gme(CVersionHelper* self)
	{
		return self;
	}

	internal static unsafe void gmf(CVersionHelper* self)
	{
	}

	/// <summary>
	/// Tests for a decimal digit character: adding 208 in byte arithmetic is the same as
	/// subtracting 48 modulo 256. Example: 55 gives 7, which is at most 9, so true; 47 wraps to
	/// 255, so false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gmg(CVersionHelper* self, sbyte ch)
	{
		int result = (((byte)(ch + 208) <= 9u) ? 1 : 0);
		return (byte)result != 0;
	}

	/// <summary>
	/// Returns 10 only when nVersion is at least 3920 and the context is non-null with 1 in its
	/// first int. Otherwise it returns 12 when nVersion is at least 1000, and 1 below that. The
	/// first condition must stay the same as the one in GetConfigDialogId so that the number and the id mapping
	/// agree.
	/// </summary>
	internal static unsafe int GetConfigDialogCount(CVersionHelper* self, int nVersion, stDialogContext* pContext)
	{
		int result = (((nVersion >= 3920 && pContext != null && *(int*)pContext == 1) ? 1 : 0) == 1) ? 10 : ((nVersion >= 1000) ? 12 : 1);
		return result;
	}

	/// <summary>
	/// Under the same version and context condition as GetConfigDialogCount, maps a running index onto ids that skip
	/// 3, 4 and 7. Indexes 3 and above move up by 2, and any result of 7 or more moves up one more.
	/// Example: 0,1,2 stay as they are; 3→5, 4→6, 5→8, 9→12. Without the condition the index passes
	/// through unchanged. The result is cut to a byte before the cast.
	/// </summary>
	internal static unsafe EDialogId GetConfigDialogId(CVersionHelper* self, int nVersion, int nIdx, stDialogContext* pContext)
	{
		int num = nIdx;
		if (nVersion >= 3920 && pContext != null && *(int*)pContext == 1)
		{
			if (nIdx >= 3)
			{
				num = nIdx + 2;
			}
			if (num >= 7)
			{
				num++;
			}
		}
		return (EDialogId)(byte)num;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Treats the destination as a 260-byte buffer and returns strcpy_s's error code.
	/// </summary>
	internal static unsafe int CopyAnsiPath(a.mh* _Destination, sbyte* _Source)
	{
		return strcpy_s((sbyte*)_Destination, 260uL, _Source);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, az.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void gns(CCameraInstance* self)
	{
	}

	/// <summary>
	/// Draws only on RGB24 frames; other formats leave the frame untouched. Each axis gets a black
	/// line next to a white one so the cross stays visible on both light and dark video. Example:
	/// for 640x480, row 240 is black and row 241 white, then column 320 is black and column 321
	/// white.
	/// </summary>
	internal static unsafe void gnw(CCameraInstance* self, byte* pFrame, int nBufSize, int width, int height, EPixelFormat ePixelFormat)
	{
		if (ePixelFormat == EPixelFormat.PIX_FMT_RGB24)
		{
			int num = height / 2;
			DrawHorizontalLineRGB24(pFrame, width, height, num, 0, 0, 0);
			DrawHorizontalLineRGB24(pFrame, width, height, num + 1, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			num = width / 2;
			DrawVerticalLineRGB24(pFrame, width, height, num, 0, 0, 0);
			DrawVerticalLineRGB24(pFrame, width, height, num + 1, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		}
	}

	internal static unsafe void gog(CCameraInstance* self, int nMaxFps)
	{
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bl.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bd.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Clears the native buffer first, so it holds an empty string when the conversion yields no
	/// pointer (a null managed string gives IntPtr.Zero). strcpy_s is bounded by nSize, and the
	/// temporary ANSI copy is always freed.
	/// </summary>
	internal static unsafe void CopyStringToAnsiBuffer(sbyte* pStr, uint nSize, string oString)
	{
		*pStr = 0;
		IntPtr intPtr = Marshal.StringToHGlobalAnsi(oString);
		sbyte* ptr = (sbyte*)((void*)intPtr);
		if (ptr != null)
		{
			strcpy_s(pStr, nSize, ptr);
		}
		Marshal.FreeHGlobal(intPtr);
	}

	/// <summary>
	/// Wide-character version of CopyStringToAnsiBuffer: it zeroes the first 16-bit unit, copies a Unicode copy of the
	/// text with wcscpy_s bounded by nSize characters, then frees the copy.
	/// </summary>
	internal static unsafe void gtj(char* pStr, uint nSize, string oString)
	{
		*(short*)pStr = 0;
		IntPtr intPtr = Marshal.StringToHGlobalUni(oString);
		char* ptr = (char*)((void*)intPtr);
		if (ptr != null)
		{
			wcscpy_s(pStr, nSize, ptr);
		}
		Marshal.FreeHGlobal(intPtr);
	}

	/// <summary>
	/// Hands gtd a temporary ANSI copy that is freed as soon as gtd returns, so that pointer must
	/// not be used after the call.
	/// </summary>
	internal static unsafe void AssignVStringFromString(VString* vString, string oString)
	{
		IntPtr intPtr = Marshal.StringToHGlobalAnsi(oString);
		sbyte* psz = (sbyte*)((void*)intPtr);
		gtd(vString, psz);
		Marshal.FreeHGlobal(intPtr);
	}

	/// <summary>
	/// Does the same as AssignVStringFromString: it converts to ANSI, calls gtd, and frees the temporary copy.
	/// </summary>
	internal static unsafe void krw(VString* vString, string oString)
	{
		IntPtr intPtr = Marshal.StringToHGlobalAnsi(oString);
		sbyte* psz = (sbyte*)((void*)intPtr);
		gtd(vString, psz);
		Marshal.FreeHGlobal(intPtr);
	}

	/// <summary>
	/// Appends into the same 260-byte destination used by CopyAnsiPath and returns strcat_s's error code.
	/// </summary>
	internal static unsafe int AppendAnsiPath(a.mh* _Destination, sbyte* _Source)
	{
		return strcat_s((sbyte*)_Destination, 260uL, _Source);
	}

	/// <summary>
	/// Wide copy into a destination treated as 260 characters; AppendWidePath appends to the same buffer.
	/// </summary>
	internal static unsafe int CopyWidePath(a.qb* _Destination, char* _Source)
	{
		return wcscpy_s((char*)_Destination, 260uL, _Source);
	}

	internal static unsafe int AppendWidePath(a.qb* _Destination, char* _Source)
	{
		return wcscat_s((char*)_Destination, 260uL, _Source);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, aj.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, br.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Destroy helper: FreeMainFormHandle always frees the handle, and the 8-byte block itself is deleted only
	/// when bit 0 of flags is set. self is returned either way, even after it has been deleted.
	/// </summary>
	internal static unsafe void* gtq(ql* self, uint flags)
	{
		FreeMainFormHandle(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 8uL);
		}
		return self;
	}

	/// <summary>
	/// Reads the GCHandle stored in the first pointer-sized field and casts its target to MainForm.
	/// The target is null until SetMainFormHandleTarget sets it, and this must not be called after FreeMainFormHandle has cleared the
	/// field.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ElsaLix.MainForm GetMainFormHandleTarget(ql* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		return (ElsaLix.MainForm)gchandle.Target;
	}

	/// <summary>
	/// Points the existing handle at t without allocating a new one. AllocMainFormHandle must have run first so
	/// that the field holds a live handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe ql* SetMainFormHandleTarget(ql* self, ElsaLix.MainForm t)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle and clears the field, so the form can be collected. It must run exactly
	/// once for each AllocMainFormHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeMainFormHandle(ql* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(void**)self = null;
	}

	/// <summary>
	/// Allocates a normal (non-pinned) handle with no target and stores its value in the first
	/// field. SetMainFormHandleTarget fills in the target later.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ql* AllocMainFormHandle(ql* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = value.ToPointer();
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ar.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, i.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Rounds half away from zero by shifting by 0.5 toward the sign, then truncating toward zero.
	/// Examples: 2.5→3, -2.5→-3, -2.4→-2.9→-2.
	/// </summary>
	internal static int RoundToInt(float f)
	{
		if (f < 0f)
		{
			return (int)((double)f - 0.5);
		}
		return (int)((double)f + 0.5);
	}

	/// <summary>
	/// Each of these destroy helpers runs the type's own cleanup, then deletes with that type's
	/// fixed byte size only when bit 0 of flags is set. The size passed must match the size of the
	/// allocation.
	/// </summary>
	internal static unsafe void* DeleteTilConnectorProcess(TilConnectorProcess* self, uint flags)
	{
		hhb(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 112uL);
		}
		return self;
	}

	internal static unsafe void* DeleteMultiServerInstance(CMultiServerInstance* self, uint flags)
	{
		gwk(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 584600uL);
		}
		return self;
	}

	internal static unsafe void* DeleteNotifyCallback(CNotifyCallback* self, uint flags)
	{
		DestroyNotifyCallback(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 8uL);
		}
		return self;
	}

	internal static unsafe void* DeleteJoystickCallback(CJoystickCallback* self, uint flags)
	{
		gtp(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 88uL);
		}
		return self;
	}

	internal static unsafe void* DeleteDorrezoEventLogger2(CDorrezoEventLogger2* self, uint flags)
	{
		hil(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 24uL);
		}
		return self;
	}

	/// <summary>
	/// Zeroes only the first int; the rest of the structure is left as it is.
	/// </summary>
	internal static unsafe stPrimaryMonitor* guh(stPrimaryMonitor* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bn.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// The unsigned cast turns negative positions into huge values, so a single compare accepts
	/// only 0 to 3. Example: -1 becomes 0xFFFFFFFF and gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool guo(CMultiPlaybackViewer* self, int nPos)
	{
		int result = (((uint)nPos <= 3u) ? 1 : 0);
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gvf(CMultiPlaybackViewer* self, int nPos)
	{
		return gup(self, nPos);
	}

	/// <summary>
	/// Same GCHandle accessors as the ql set, for PlaybackDlg: AllocPlaybackDlgHandle allocates, SetPlaybackDlgHandleTarget sets the target,
	/// GetPlaybackDlgHandleTarget reads it, FreePlaybackDlgHandle frees.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ClientInterface.PlaybackDlg GetPlaybackDlgHandleTarget(rm* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		return (ClientInterface.PlaybackDlg)gchandle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe rm* SetPlaybackDlgHandleTarget(rm* self, ClientInterface.PlaybackDlg t)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return self;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreePlaybackDlgHandle(rm* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(void**)self = null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe rm* AllocPlaybackDlgHandle(rm* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = value.ToPointer();
		return self;
	}

	/// <summary>
	/// GetLogFileDownloaderHandleTarget and GetLogFileDownloaderHandleTarget2 are identical readers that cast the handle target to CLogFileDownloader. AllocLogFileDownloaderHandle,
	/// SetLogFileDownloaderHandleTarget and FreeLogFileDownloaderHandle allocate, set and free the handle as in the other sets.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CLogFileDownloader GetLogFileDownloaderHandleTarget(rn* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		return (CLogFileDownloader)gchandle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe CLogFileDownloader GetLogFileDownloaderHandleTarget2(rn* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		return (CLogFileDownloader)gchandle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe rn* SetLogFileDownloaderHandleTarget(rn* self, CLogFileDownloader t)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return self;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeLogFileDownloaderHandle(rn* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(void**)self = null;
	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe rn* AllocLogFileDownloaderHandle(rn* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = value.ToPointer();
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* DeleteOpenGLMultiWindow(COpenGLMultiWindow* self, uint flags)
	{
		ium(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 464uL);
		}
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bo.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Builds the holder that native code reaches the main form through. If AllocMainFormHandle throws, the flag is
	/// still false and finally deletes the raw 8-byte block, so nothing leaks. A null allocation
	/// leaves a null holder in self. The handle target stays null until SetMainFormHandleTarget is called on the
	/// holder.
	/// </summary>
	internal static unsafe CNotifyCallback* ConstructNotifyCallback(CNotifyCallback* self)
	{
		ql* ptr = (ql*)@new(8uL);
		bool flag = false;
		ql* value;
		try
		{
			if (ptr != null)
			{
				value = AllocMainFormHandle(ptr);
				flag = true;
			}
			else
			{
				value = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, 8uL);
			}
		}
		*(void**)self = (void*)value;
		return self;
	}

	/// <summary>
	/// Undoes ConstructNotifyCallback: it frees the handle first, then the 8-byte block, and does nothing when the
	/// holder is null. The field in self is not cleared.
	/// </summary>
	internal static unsafe void DestroyNotifyCallback(CNotifyCallback* self)
	{
		ql* ptr = *(ql**)self;
		if (ptr != null)
		{
			FreeMainFormHandle(ptr);
			delete((void*)ptr, 8uL);
		}
	}

	/// <summary>
	/// Static trampoline for native notifications. pContext must point at memory whose first field
	/// is the holder pointer, and the holder's target must already be a MainForm, otherwise the
	/// call fails on a null form.
	/// </summary>
	internal static unsafe void NotifyCallbackTrampoline(void* pContext, ENotify nNotifyType, uint nNotifySubType)
	{
		GetMainFormHandleTarget(*(ql**)pContext).OnNotifyCallback(nNotifyType, nNotifySubType);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, af.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe DorrezoColor* hbp(DorrezoColor* self)
	{
		hbn(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbq(DorrezoColor* self)
	{
		hbi(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbr(DorrezoColor* self)
	{
		hbj(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbs(DorrezoColor* self)
	{
		hbk(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbt(DorrezoColor* self)
	{
		hbm(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbu(DorrezoColor* self)
	{
		hbo(self);
		return self;
	}

	internal static unsafe DorrezoColor* hbv(DorrezoColor* self)
	{
		hbh(self);
		return self;
	}

	internal static unsafe void* DeleteVideoCallback(CVideoCallback* self, uint flags)
	{
		DestroyVideoCallback(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 8uL);
		}
		return self;
	}

	/// <summary>
	/// Writes false to the first byte only.
	/// </summary>
	internal static unsafe stRecordingAvailableDates* hby(stRecordingAvailableDates* self)
	{
		*(bool*)self = false;
		return self;
	}

	/// <summary>
	/// For int.MinValue, Math.Abs throws OverflowException.
	/// </summary>
	internal static int abs(int _X)
	{
		return Math.Abs(_X);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bj.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* DeletePlaybackPreviewGrid(CPlaybackPreviewGrid* self, uint flags)
	{
		hdm(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 1456uL);
		}
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, bk.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Does nothing unless both the display system and the window handle are present. SetVideoDisplayWindow is called
	/// with the window before the slot-0 calls. The if/else passes igr's result for slot 0 straight
	/// into igq. ihg and RepaintVideoDisplay then run in that order.
	/// </summary>
	internal static unsafe void hdq(CPlaybackPreviewGrid* self, CVideoDisplaySystem* pVideoDisplaySystem, HWND__* hWnd)
	{
		if (pVideoDisplaySystem != null && hWnd != null)
		{
			SetVideoDisplayWindow(pVideoDisplaySystem, hWnd);
			igt(pVideoDisplaySystem, 0, true, false);
			if (igr(pVideoDisplaySystem, 0))
			{
				igq(pVideoDisplaySystem, 0, true);
			}
			else
			{
				igq(pVideoDisplaySystem, 0, false);
			}
			ihg(pVideoDisplaySystem);
			RepaintVideoDisplay(pVideoDisplaySystem);
		}
	}

	/// <summary>
	/// hds and hdt are null-guarded forwarders to igl and igm.
	/// </summary>
	internal static unsafe void hds(CPlaybackPreviewGrid* self, CVideoDisplaySystem* pVideoDisplaySystem)
	{
		if (pVideoDisplaySystem != null)
		{
			igl(pVideoDisplaySystem);
		}
	}

	internal static unsafe void hdt(CPlaybackPreviewGrid* self, CVideoDisplaySystem* pVideoDisplaySystem)
	{
		if (pVideoDisplaySystem != null)
		{
			igm(pVideoDisplaySystem);
		}
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, au.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, k.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, j.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, am.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ax.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Logical negation of hhz; StringEqualsCString returns hhz unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hhp(std.em* _Left, sbyte* _Right)
	{
		return (byte)(hhz(_Left, _Right) ? 0 : 1) != 0;
	}

	internal static unsafe std.em* hhr(std.em* _Val)
	{
		return _Val;
	}

	internal static unsafe void hhs(std.fe* _Left, std.fe* _Right)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEqualsCString(std.em* _Left, sbyte* _Right)
	{
		return hhz(_Left, _Right);
	}

	internal static unsafe std.fe* hhy(std.fe* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ap.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same allocate-with-rollback pattern as ConstructNotifyCallback, but the holder's handle is meant to target a
	/// PlaybackForm for video callbacks.
	/// </summary>
	internal static unsafe CVideoCallback* ConstructVideoCallback(CVideoCallback* self)
	{
		uf* ptr = (uf*)@new(8uL);
		bool flag = false;
		uf* value;
		try
		{
			if (ptr != null)
			{
				value = AllocPlaybackFormHandle(ptr);
				flag = true;
			}
			else
			{
				value = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, 8uL);
			}
		}
		*(void**)self = (void*)value;
		return self;
	}

	/// <summary>
	/// Frees the handle before deleting the 8-byte holder; a null holder is skipped.
	/// </summary>
	internal static unsafe void DestroyVideoCallback(CVideoCallback* self)
	{
		uf* ptr = *(uf**)self;
		if (ptr != null)
		{
			FreePlaybackFormHandle(ptr);
			delete((void*)ptr, 8uL);
		}
	}

	internal static unsafe void* hid(uf* self, uint flags)
	{
		FreePlaybackFormHandle(self);
		if ((flags & 1u) != 0)
		{
			delete((void*)self, 8uL);
		}
		return self;
	}

	/// <summary>
	/// Static trampoline for native video callbacks. The context's first field must hold the uf
	/// pointer, and SetPlaybackFormHandleTarget must have set a PlaybackForm target. All frame and export values are passed
	/// on unchanged.
	/// </summary>
	internal static unsafe void VideoCallbackTrampoline(void* pContext, int nPos, FrameInfo* pFrame, EExportStatus eExportStatus, long nExportFileSize, long nUtcSyncTime)
	{
		GetPlaybackFormHandleTarget(*(uf**)pContext).OnVideoCallback(nPos, pFrame, eExportStatus, nExportFileSize, nUtcSyncTime);
	}

	/// <summary>
	/// Accessors for the PlaybackForm handle, in the same order as the MainForm ones: AllocPlaybackFormHandle
	/// allocates, SetPlaybackFormHandleTarget sets, GetPlaybackFormHandleTarget reads, FreePlaybackFormHandle frees.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe ElsaLix.PlaybackForm GetPlaybackFormHandleTarget(uf* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		return (ElsaLix.PlaybackForm)gchandle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe uf* SetPlaybackFormHandleTarget(uf* self, ElsaLix.PlaybackForm t)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return self;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreePlaybackFormHandle(uf* self)
	{
		IntPtr value = new IntPtr(*(void**)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(void**)self = null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe uf* AllocPlaybackFormHandle(uf* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = value.ToPointer();
		return self;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, n.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe sbyte* strrchr(sbyte* _String, int _Ch)
	{
		return kry(_String, _Ch);
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, an.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe sbyte* hjv(sbyte* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool hjz(sbyte _Left, sbyte _Right)
	{
		return (byte)((_Left == _Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Builds a new bit set from _Mode. Bit 0 clear gives 4, otherwise 0. Bit 1 clear adds 2, bit 3
	/// adds 8, and bit 2 adds 16. Examples: 1→2, 2→4, 3→0, 12→4|2|8|16=30.
	/// </summary>
	internal static int hka(int _Mode)
	{
		int num = 0;
		int result;
		if ((_Mode & 1) != 0)
		{
			result = num;
		}
		else
		{
			result = 4;
		}
		num = result;
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}

	internal static unsafe std.fd* hkd(std.fd* self, std.fd* _Al)
	{
		return self;
	}

	/// <summary>
	/// Calls iux with 0 on the stream and returns the same stream so calls can be chained.
	/// </summary>
	internal static unsafe std.iy* hkg(std.iy* _Ostr)
	{
		iux(_Ostr, 0);
		return _Ostr;
	}

	/// <summary>
	/// Byte-string version of MaxWideCharPointer: returns the slot holding the higher address, with ties going to
	/// _Left.
	/// </summary>
	internal static unsafe sbyte** hki(sbyte** _Left, sbyte** _Right)
	{
		sbyte** result;
		if ((ulong)((UIntPtr)(*(void**)_Left)) >= (ulong)((UIntPtr)(*(void**)_Right)))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe std.uu* hkj(std.uu* _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte* hkk(sbyte* _Val)
	{
		return _Val;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe std.adz* hld(std.adz* self, std.adz* _Al)
	{
		return self;
	}

	internal static unsafe std.aeh* hlq(std.aeh* self, std.aeh* _Al)
	{
		return self;
	}

	internal static unsafe std.afv* hmd(std.afv* self, std.afv* _Al)
	{
		return self;
	}

	internal static unsafe std.afx* hme(std.afx* self, std.afx* _Al)
	{
		return self;
	}

	internal static unsafe std.agb* hmf(std.agb* self, std.agb* _Al)
	{
		return self;
	}

	internal static unsafe std.adn* hmg(std.adn* self, std.adn* _Al)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.adz* hmh(std.adz* self, std.adz* _Right)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.aeh* hmo(std.aeh* self, std.aeh* _Right)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.afv* hmv(std.afv* self, std.afv* _Right)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.afx* hmw(std.afx* self, std.afx* _Right)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.agb* hmx(std.agb* self, std.agb* _Right)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.adn* hmy(std.adn* self, std.adn* _Right)
	{
		return self;
	}

	internal static unsafe std.adz* hmz(std.age* self)
	{
		return (std.adz*)self;
	}

	internal static unsafe std.aeh* hnb(std.agf* self)
	{
		return (std.aeh*)self;
	}

	internal static unsafe std.agi* hnd(std.aam* self)
	{
		return (std.agi*)self;
	}

	/// <summary>
	/// Same scheme as AllocateWideChars with 32-byte elements. The bound keeps _Count * 32 inside 64 bits, zero
	/// bytes give null, and 4096 bytes or more go to fwu. Example: _Count 200 gives 6400 bytes,
	/// which goes to fwu.
	/// </summary>
	internal static unsafe std.agj* hne(std.agi* self, ulong _Count)
	{
		if (_Count > 576460752303423487uL)
		{
			ftl();
		}
		ulong num = unchecked(_Count * 32uL);
		void* result;
		if (num == 0uL)
		{
			result = null;
		}
		else if (num >= 4096uL)
		{
			result = fwu(num);
		}
		else
		{
			result = @new(num);
		}
		return (std.agj*)result;
	}

	internal static unsafe std.afv* hng(std.agq* self)
	{
		return (std.afv*)self;
	}

	internal static unsafe std.afv* kse(std.agq* self)
	{
		return (std.afv*)self;
	}

	internal static unsafe std.afx* hni(std.agr* self)
	{
		return (std.afx*)self;
	}

	internal static unsafe std.afx* ksf(std.agr* self)
	{
		return (std.afx*)self;
	}

	internal static unsafe std.agb* hnk(std.agw* self)
	{
		return (std.agb*)self;
	}

	internal static unsafe std.adn* hnm(std.agx* self)
	{
		return (std.adn*)self;
	}

	internal static unsafe std.adn* ksh(std.agx* self)
	{
		return (std.adn*)self;
	}

	internal static unsafe std.adz* ksb(std.age* self)
	{
		return (std.adz*)self;
	}

	internal static unsafe std.aeh* ksc(std.agf* self)
	{
		return (std.aeh*)self;
	}

	internal static unsafe std.agi* hno(std.agz* self)
	{
		return (std.agi*)self;
	}

	internal static unsafe std.agm* hnp(std.ahc* self)
	{
		return (std.agm*)self;
	}

	internal static unsafe std.agb* ksg(std.agw* self)
	{
		return (std.agb*)self;
	}

	/// <summary>
	/// Stores the character in the first byte of self.
	/// </summary>
	internal static unsafe std.aig* hnr(std.aig* self, sbyte _Ch)
	{
		*(sbyte*)self = _Ch;
		return self;
	}

	/// <summary>
	/// These constructors ignore the passed value and only run the init routine on self, viewed as
	/// the matching type.
	/// </summary>
	internal static unsafe std.age* hns(std.age* self, std._One_then_variadic_args_t __unnamed000, std.adz* _Val1)
	{
		ivu((std.aja*)self);
		return self;
	}

	internal static unsafe std.agf* hnt(std.agf* self, std._One_then_variadic_args_t __unnamed000, std.aeh* _Val1)
	{
		ivv((std.ajb*)self);
		return self;
	}

	internal static unsafe std.ahc* hnu(std.ahc* self, std._Zero_then_variadic_args_t _Tag)
	{
		ivw((std.ajh*)self);
		return self;
	}

	internal static unsafe std.xt* hnv(std.xt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe cv.xk* hnw(cv.xk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.agq* hnx(std.agq* self, std._One_then_variadic_args_t __unnamed000, std.afv* _Val1)
	{
		ivx((std.ajj*)self);
		return self;
	}

	internal static unsafe std.agr* hny(std.agr* self, std._One_then_variadic_args_t __unnamed000, std.afx* _Val1)
	{
		ivy((std.ajk*)self);
		return self;
	}
}
