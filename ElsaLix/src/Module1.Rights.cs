/*
 * Checks a user's rights by asking a CUserPermissionManager about indices 0 to 255 through
 * per-category query methods, maps dialog IDs to those categories, and picks either a preferred
 * camera or the first allowed one. Clamping helpers, 32-byte-aligned buffer allocation and thin
 * wrappers over native routines for YUV/RGB conversion, flipping and resizing work on raw byte
 * pointers whose buffers the caller sizes and owns. The last part holds node and allocator helpers
 * for two element list layouts, V036 and V001, which read and write 8-byte pointers at fixed
 * offsets. No method keeps state, so calls can come in any order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;

internal partial class Module1
{
	/// <summary>
	/// Clamps *nValue into [*nMin, *nMax] in place. Only one bound is tested per call, so *nMin
	/// &lt;= *nMax is expected. Example: value 12 with min 0 and max 10 becomes 10, and -3 becomes
	/// 0.
	/// </summary>
	internal unsafe static void HwLimit(int* nValue, int* nMin, int* nMax)
	{
		if (*nValue < *nMin)
		{
			*nValue = *nMin;
		}
		else if (*nValue > *nMax)
		{
			*nValue = *nMax;
		}
	}

	/// <summary>
	/// Float form of the same single-test clamp. A NaN value fails both comparisons and is left
	/// unchanged.
	/// </summary>
	internal unsafe static void HwLimit(float* nValue, float* nMin, float* nMax)
	{
		if (*nValue < *nMin)
		{
			*nValue = *nMin;
		}
		else if (*nValue > *nMax)
		{
			*nValue = *nMax;
		}
	}

	/// <summary>
	/// Clamps *nValue into [0, *nMax] in place. With *nMax 255, 300 becomes 255, -5 becomes 0 and
	/// 128 stays.
	/// </summary>
	internal unsafe static void HwSaturate(int* nValue, int* nMax)
	{
		if (*nValue < 0)
		{
			*nValue = 0;
		}
		else if (*nValue > *nMax)
		{
			*nValue = *nMax;
		}
	}

	/// <summary>
	/// Empty body, so calling it changes nothing at b and releases nothing.
	/// </summary>
	internal unsafe static void DestroyPlaybackSyncHelper(CPlaybackSyncHelper* b)
	{
	}

	/// <summary>
	/// Copies through wcscpy_s into a destination treated as 256 wide characters and returns its
	/// error code, zero on success. A source that needs more than 256 characters, terminator
	/// included, makes the copy fail.
	/// </summary>
	internal unsafe static int StringCopy(a.hd* _Destination, char* _Source)
	{
		return wcscpy_s((char*)_Destination, 256uL, _Source);
	}

	/// <summary>
	/// Appends through wcscat_s with the same 256-character capacity. The existing text, _Source
	/// and the terminator must fit together, and the result is the error code, zero on success.
	/// </summary>
	internal unsafe static int StringAppend(a.hd* _Destination, char* _Source)
	{
		return wcscat_s((char*)_Destination, 256uL, _Source);
	}

	/// <summary>
	/// Placement form: it returns _Where unchanged and allocates nothing, so the object is built in
	/// memory the caller already holds.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, bc.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same pass-through placement form, chosen by the tag type of the third parameter.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, ac.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyGeneralRight(CUserPermissionManager* b)
	{
		// Returns true at the first index from 0 to 255 for which HasGeneralRight reports true. If only index
		// 3 is set, the calls for 0, 1 and 2 fail and 3 returns true. When 255 fails, the counter
		// reaches 256 and the result is false, so at most 256 calls are made.
		int eUserPermissionType = 0;
		while (!HasGeneralRight(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog12Right(CUserPermissionManager* b)
	{
		// Same first-hit scan over 0 to 255, through hzy.
		int eUserPermissionType = 0;
		while (!hzy(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog9Right(CUserPermissionManager* b)
	{
		// Same scan through hzl.
		int eUserPermissionType = 0;
		while (!hzl(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog4Right(CUserPermissionManager* b)
	{
		// Same scan through hzm.
		int eUserPermissionType = 0;
		while (!hzm(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog2Right(CUserPermissionManager* b)
	{
		// Same scan through hzn.
		int eUserPermissionType = 0;
		while (!hzn(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog3Right(CUserPermissionManager* b)
	{
		// Same scan through hzo.
		int eUserPermissionType = 0;
		while (!hzo(b, eUserPermissionType))
		{
			eUserPermissionType++;
			if (eUserPermissionType >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog10Right(CUserPermissionManager* b)
	{
		// Same scan through hzp.
		int nOperation = 0;
		while (!hzp(b, nOperation))
		{
			nOperation++;
			if (nOperation >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog6Right(CUserPermissionManager* b)
	{
		// Same scan through hzq.
		int nOperation = 0;
		while (!hzq(b, nOperation))
		{
			nOperation++;
			if (nOperation >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog12RightEx(CUserPermissionManager* b)
	{
		// Makes exactly the same hzy scan as HasAnyDialog12Right, so the two always agree.
		int nOperation = 0;
		while (!hzy(b, nOperation))
		{
			nOperation++;
			if (nOperation >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyDialog13Right(CUserPermissionManager* b)
	{
		// Same scan through hzr.
		int nOperation = 0;
		while (!hzr(b, nOperation))
		{
			nOperation++;
			if (nOperation >= 256)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasAnyRight(CUserPermissionManager* b)
	{
		// The four single checks run first, so a hit there skips every scan. With no rights at
		// all, the method makes 4 + 6 × 256 = 1540 calls before returning false.
		if (iab(b) || iac(b) || iad(b) || iae(b))
		{
			return true;
		}
		// The scans run in the order hzl, hzm, hzn, hzo, hzp, hzq, each over 0 to 255, and the
		// first true ends the method.
		for (int index = 0; index < 256; index++)
		{
			if (hzl(b, index))
			{
				return true;
			}
		}
		for (int index = 0; index < 256; index++)
		{
			if (hzm(b, index))
			{
				return true;
			}
		}
		for (int index = 0; index < 256; index++)
		{
			if (hzn(b, index))
			{
				return true;
			}
		}
		for (int index = 0; index < 256; index++)
		{
			if (hzo(b, index))
			{
				return true;
			}
		}
		for (int index = 0; index < 256; index++)
		{
			if (hzp(b, index))
			{
				return true;
			}
		}
		for (int index = 0; index < 256; index++)
		{
			if (hzq(b, index))
			{
				return true;
			}
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDialogAllowed(CUserPermissionManager* b, int nDialogID)
	{
		// IDs 1, 8, 5 and 7 map to the single calls iab, iac, iad and iae. The other known IDs
		// below are allowed when their scan finds any index set.
		if (nDialogID == 1)
		{
			return iab(b);
		}
		if (nDialogID == 8)
		{
			return iac(b);
		}
		if (nDialogID == 5)
		{
			return iad(b);
		}
		if (nDialogID == 7)
		{
			return iae(b);
		}
		// ID 9 scans hzl. A true at any index from 0 to 255 allows the dialog.
		if (nDialogID == 9)
		{
			int c52870d = 0;
			while (true)
			{
				if (hzl(b, c52870d))
				{
					return true;
				}
				c52870d++;
				if (c52870d >= 256)
				{
					break;
				}
			}
			return false;
		}
		// IDs 4, 2, 3, 10, 6, 13 and 12 follow the same pattern with hzm, hzn, hzo, hzp, hzq, hzr
		// and hzy in that order.
		if (nDialogID == 4)
		{
			int c52870c = 0;
			while (true)
			{
				if (hzm(b, c52870c))
				{
					return true;
				}
				c52870c++;
				if (c52870c >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 2)
		{
			int c52870b = 0;
			while (true)
			{
				if (hzn(b, c52870b))
				{
					return true;
				}
				c52870b++;
				if (c52870b >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 3)
		{
			int c52870g = 0;
			while (true)
			{
				if (hzo(b, c52870g))
				{
					return true;
				}
				c52870g++;
				if (c52870g >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 10)
		{
			int c52870m = 0;
			while (true)
			{
				if (hzp(b, c52870m))
				{
					return true;
				}
				c52870m++;
				if (c52870m >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 6)
		{
			int c52870e = 0;
			while (true)
			{
				if (hzq(b, c52870e))
				{
					return true;
				}
				c52870e++;
				if (c52870e >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 13)
		{
			int c52870c2 = 0;
			while (true)
			{
				if (hzr(b, c52870c2))
				{
					return true;
				}
				c52870c2++;
				if (c52870c2 >= 256)
				{
					break;
				}
			}
			return false;
		}
		if (nDialogID == 12)
		{
			int c52870c3 = 0;
			while (true)
			{
				if (hzy(b, c52870c3))
				{
					return true;
				}
				c52870c3++;
				if (c52870c3 >= 256)
				{
					break;
				}
			}
			return false;
		}
		// ID 11 is allowed without consulting b. Any unlisted ID, such as 0 or 14, returns false.
		return nDialogID == 11;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CanOpenAnyDialog(CUserPermissionManager* b)
	{
		// Delegates fully to HasAnyRight, so only iab to iae and the hzl to hzq scans decide the
		// result; hzr and hzy are not consulted.
		return HasAnyRight(b);
	}

	internal unsafe static int FindCameraForDialog2(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Returns the preferred camera when hzn allows it. The number goes to hzn without a range
		// check, so values outside 0 to 255 reach it as given.
		if (hzn(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		// Otherwise the lowest allowed camera wins. Example: preferred 7 refused while cameras 2
		// and 5 are allowed gives 2.
		int num2 = 0;
		while (!hzn(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				// With no allowed camera the result is 0, the same as when camera 0 is allowed. A
				// caller that must tell these apart has to query hzn(b, 0) itself.
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog3(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same preferred-then-lowest search through hzo, with 0 when nothing is allowed.
		if (hzo(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzo(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog4(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzm.
		if (hzm(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzm(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog10(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzp.
		if (hzp(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzp(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog9(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzl.
		if (hzl(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzl(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog6(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzq.
		if (hzq(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzq(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog13(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzr.
		if (hzr(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzr(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindOtherCameraA(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through IsCameraAllowedForPtz.
		if (IsCameraAllowedForPtz(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!IsCameraAllowedForPtz(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindOtherCameraB(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through IsCameraAllowedForPlayback.
		if (IsCameraAllowedForPlayback(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!IsCameraAllowedForPlayback(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	internal unsafe static int FindCameraForDialog12(CUserPermissionManager* b, int nPreferedCamNo)
	{
		// Same search through hzy.
		if (hzy(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num2 = 0;
		while (!hzy(b, num2))
		{
			num2++;
			if (num2 >= 256)
			{
				return 0;
			}
		}
		return num2;
	}

	/// <summary>
	/// Same pass-through placement form for the bb tag type.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, bb.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static float log10(float _Xx)
	{
		// Float wrapper over log10f. Zero gives negative infinity and a negative input gives NaN.
		return log10f(_Xx);
	}

	internal unsafe static void* dorrezoIppMalloc(int length)
	{
		// Every malloc wrapper here allocates through AllocHeapBlock and every free wrapper calls FreeHeapBlock, so a
		// block from any of them can be released by any of the free wrappers.
		return AllocHeapBlock((ulong)length);
	}

	internal unsafe static void dorrezoIppFree(void* ptr)
	{
		FreeHeapBlock(ptr);
	}

	internal unsafe static byte* dorrezoIppsMalloc_8u(int len)
	{
		return (byte*)AllocHeapBlock((ulong)len);
	}

	internal unsafe static void dorrezoIppsFree(void* ptr)
	{
		FreeHeapBlock(ptr);
	}

	internal unsafe static void dorrezoIppiFree(void* ptr)
	{
		FreeHeapBlock(ptr);
	}

	internal unsafe static byte* dorrezoIppiMalloc_8u_C2(int widthPixels, int heightPixels, int* pStepBytes)
	{
		// Rows of two bytes per pixel are padded up to a multiple of 32 bytes. Width 100 gives 200
		// bytes, and 200 % 32 = 8, so the stride becomes 224.
		int num = widthPixels * 2;
		int num2 = num % 32;
		if (num2 != 0)
		{
			num += 32 - num2;
		}
		// The padded stride is handed back through pStepBytes, so callers must step rows by it and
		// not by width × 2. The block size is stride × height.
		pStepBytes[0] = num;
		return (byte*)AllocHeapBlock((ulong)(num * heightPixels));
	}

	internal unsafe static byte* dorrezoIppiMalloc_8u_C3(int widthPixels, int heightPixels, int* pStepBytes)
	{
		// Three bytes per pixel with the same 32-byte padding. Width 100 gives 300 with remainder
		// 12, so the stride is 320 and a 100 × 50 image takes 16000 bytes.
		int num = widthPixels * 3;
		int num2 = num % 32;
		if (num2 != 0)
		{
			num += 32 - num2;
		}
		pStepBytes[0] = num;
		return (byte*)AllocHeapBlock((ulong)(num * heightPixels));
	}

	internal unsafe static void Rgb24toYV12b(byte* pYV12b, byte* Prgb, int dwWidth, int dwHeight)
	{
		// These wrappers take the destination buffer first and pass it on first to the native
		// routine.
		IppRgb24toYV12b(pYV12b, Prgb, dwWidth, dwHeight);
	}

	internal unsafe static void Rgb24toYV12(byte* pYV12, byte* Prgb, int dwWidth, int dwHeight)
	{
		IppRgb24toYV12(pYV12, Prgb, dwWidth, dwHeight);
	}

	internal unsafe static void YV16toYV12(byte* pYV12, byte* pYV16, int nWidth, int nHeight)
	{
		ippYV16toYV12(pYV12, pYV16, nWidth, nHeight);
	}

	internal unsafe static void YV12InlineReverse(byte* pYV12, int nWidth, int nHeight)
	{
		// Uses the single-buffer ippFlipYV12 overload, so the frame is rewritten in the buffer it
		// arrived in. YV12btoYV12bReverse uses the two-buffer overload instead.
		ippFlipYV12(pYV12, nWidth, nHeight);
	}

	internal unsafe static void YV12btoRgb24(byte* pRgb, byte* pYV12b, int Width, int Height)
	{
		IppYV12btoRgb24(pRgb, pYV12b, Width, Height);
	}

	internal unsafe static void YV12btoRgb24Reverse(byte* pRgb, byte* pYV12b, int Width, int Height)
	{
		IppYV12btoRgb24Reverse(pRgb, pYV12b, Width, Height);
	}

	internal unsafe static void YV12toRgb24(byte* pRgb, byte* pYV12, int Width, int Height)
	{
		IppYV12toRgb24(pRgb, pYV12, Width, Height);
	}

	internal unsafe static void YV12toRgb24Reverse(byte* pRgb, byte* pYV12, int Width, int Height)
	{
		IppYV12toRgb24Reverse(pRgb, pYV12, Width, Height);
	}

	internal unsafe static void YV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height)
	{
		IppYV16toRgb24(pRgb, pYV16, Width, Height);
	}

	internal unsafe static void YV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height)
	{
		IppYV16toRgb24Reverse(pRgb, pYV16, Width, Height);
	}

	internal unsafe static void Bgr24toRgb24(byte* pRGB24, byte* pBGR24, int nWidth, int nHeight)
	{
		// Swapping the red and blue bytes undoes itself, so the RGB-to-BGR routine also serves BGR
		// to RGB. ippBgr24ToRgb24 below relies on the same fact.
		ippRgb24ToBgr24(pRGB24, pBGR24, nWidth, nHeight);
	}

	internal unsafe static void Bgr24toRgb24(byte* pImg, int nWidth, int nHeight)
	{
		// In-place form: the frame in pImg is converted by the three-argument ippBgr24ToRgb24.
		ippBgr24ToRgb24(pImg, nWidth, nHeight);
	}

	internal unsafe static void YV12btoYV12bReverse(byte* pOut, byte* pIn, int Width, int Height)
	{
		ippFlipYV12(pOut, pIn, Width, Height);
	}

	internal unsafe static void YUY2toYV12b(byte* pYV12b, byte* pYUY2, int Width, int Height)
	{
		IppYUY2toYV12b(pYV12b, pYUY2, Width, Height);
	}

	internal unsafe static void Downsample2(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim,
		int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
	{
		// The factors are horizontal then vertical, as ResizeYV12 shows. 0.5 and 0.5 turn a 640 ×
		// 480 frame into 320 × 240, and pOutBuffer must hold a frame of that size.
		ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 0.5);
	}

	internal unsafe static void Downsample21(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
	{
		// Halves only the width: 640 × 480 becomes 320 × 480.
		ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 1.0);
	}

	internal unsafe static void YV12Downsample2(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
	{
		// Same halving of both axes for YV12 input through ippResizeYV12.
		ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 0.5);
	}

	internal unsafe static void YV12Downsample21(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
	{
		// Halves only the width of a YV12 frame.
		ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 1.0);
	}

	internal unsafe static void YV12toRgb24Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
	{
		IppYV12toRgb24(pRgb, pYV12, Width, Height);
	}

	internal unsafe static void YUY2toRgb32Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
	{
		// The Conversion routines take the source first, so pYUY2 and pRgb trade places relative
		// to this wrapper. The 32-bit output is addressed as one uint per pixel.
		YUY2toRgb32Conversion(pYUY2, Width, Height, (uint*)pRgb, pTable);
	}

	internal unsafe static void YUY2toRgb24Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
	{
		// Same source-first order, with RGB24 output written byte by byte.
		YUY2toRgb24Conversion(pYUY2, Width, Height, pRgb, pTable);
	}

	internal unsafe static void YUY2toRgb16Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
	{
		YUY2toRgb16Conversion(pYUY2, Width, Height, pRgb, pTable);
	}

	internal unsafe static void UYVYtoRgb32Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
	{
		// UYVY input with the same source-first swap and a uint per output pixel.
		UYVYtoRgb32Conversion(pUYVY, Width, Height, (uint*)pRgb, pTable);
	}

	internal unsafe static void UYVYtoRgb24Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
	{
		UYVYtoRgb24Conversion(pUYVY, Width, Height, pRgb, pTable);
	}

	internal unsafe static void UYVYtoRgb16Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
	{
		UYVYtoRgb16Conversion(pUYVY, Width, Height, pRgb, pTable);
	}

	internal unsafe static void Rgb24toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
	{
		IppRgb24toYV12(pYV12, pRgb, Width, Height);
	}

	internal unsafe static void Rgb24toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
	{
		IppRgb24toYV12b(pYV12b, pRgb, Width, Height);
	}

	internal unsafe static void Bgr24toYV12bEx(byte* pYV12b, byte* pBgr, int Width, int Height, int* pTable)
	{
		IppBgr24toYV12b(pYV12b, pBgr, Width, Height);
	}

	internal unsafe static void Rgb24toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
	{
		// In this direction the RGB source comes first and the YUY2 destination second, again the
		// reverse of the wrapper's parameter order.
		Rgb24toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
	}

	internal unsafe static void Rgb32toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
	{
		Rgb32toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
	}

	internal unsafe static void Rgb16toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
	{
		Rgb16toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
	}

	internal unsafe static void Rgb24toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
	{
		Rgb24toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
	}

	internal unsafe static void Rgb32toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
	{
		Rgb32toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
	}

	internal unsafe static void Rgb16toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
	{
		Rgb16toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
	}

	internal unsafe static void ResizeYV12(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
	{
		// Each factor is output size over input size, so 640 × 480 to 320 × 240 gives 0.5 and 0.5.
		// A zero input width or height makes the double division infinite or NaN.
		ippResizeYV12(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
	}

	internal unsafe static void ResizeYV12GS(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
	{
		// Same ratio computation, passed to the GS routine.
		ippResizeYV12GS(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
	}

	internal unsafe static void ResizeYV12HQ(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
	{
		// Same ratios for the HQ routine.
		ippResizeYV12HQ(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
	}

	internal unsafe static void ResizeYV12b(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
	{
		// Same ratios for YV12b frames.
		ippResizeYV12b(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
	}

	internal unsafe static void ResizeRgb24(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
	{
		// Same ratios for RGB24 frames.
		ippResizeRgb24(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
	}

	internal unsafe static void CropRGB24_640x480to640x240(byte* pIn, byte* pOut)
	{
		// Passes the fixed 640 × 480 source size, so pIn must hold 640 × 480 × 3 = 921600 bytes.
		Rgb24Downsample12(pIn, pOut, 640, 480);
	}

	internal unsafe static void CropRGB24_480x360to640x480(byte* pIn, byte* pOut)
	{
		// A factor of 4/3 on both axes maps 480 × 360 to 640 × 480.
		ippResizeRgb24(pOut, pIn, 480, 360, 1.3333333333333333, 1.3333333333333333);
	}

	internal unsafe static void CropRGB24_480x360to640x240(byte* pIn, byte* pOut)
	{
		// 4/3 across and 2/3 down turn 480 × 360 into 640 × 240.
		ippResizeRgb24(pOut, pIn, 480, 360, 1.3333333333333333, 0.6666666666666666);
	}

	internal unsafe static void CropRGB24_240x180to320x240(byte* pIn, byte* pOut)
	{
		// 240 × 180 scaled by 4/3 on both axes gives 320 × 240.
		ippResizeRgb24(pOut, pIn, 240, 180, 1.3333333333333333, 1.3333333333333333);
	}

	internal unsafe static void ippBgr24ToRgb24(byte* pRgb, byte* pBgr, int Width, int Height)
	{
		ippRgb24ToBgr24(pRgb, pBgr, Width, Height);
	}

	internal unsafe static void ValidateCodecSize(int* nCodecWidth, int* nCodecHeight)
	{
		// Raises the width until it and its half are both multiples of 8, which for non-negative
		// sizes means a multiple of 16. Width 100 stops at 112, because 104 fails on 52 % 8 = 4
		// while 112 has half 56. Sizes that already fit, and zero, are left unchanged.
		while ((*nCodecWidth % 8) != 0 || (*nCodecWidth >> 1) % 8 != 0)
		{
			*nCodecWidth = *nCodecWidth + 1;
		}
		// Height follows the same rule: 360 has half 180 with remainder 4, so it grows to 368,
		// whose half is 184.
		while ((*nCodecHeight % 8) != 0 || (*nCodecHeight >> 1) % 8 != 0)
		{
			*nCodecHeight = *nCodecHeight + 1;
		}
	}

	/// <summary>
	/// Same [0, *nMax] clamp as HwSaturate.
	/// </summary>
	internal unsafe static void HwClipLimit(int* nValue, int* nMax)
	{
		if (*nValue < 0)
		{
			*nValue = 0;
		}
		else if (*nValue > *nMax)
		{
			*nValue = *nMax;
		}
	}

	/// <summary>
	/// Same pass-through placement form for the ai tag type.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, ai.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Empty body, so the list is not touched.
	/// </summary>
	internal unsafe static void ObjectListNoOp(CDorrezoObjectList* b)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsObjectTypeSupported(CDorrezoObjectList* b, EObjectType eObjType)
	{
		// Returns false for the seven listed types. The two section types break out and, like any
		// unlisted value, reach the true return.
		switch (eObjType)
		{
		case EObjectType.atTrack:
		case EObjectType.atTrigger:
		case EObjectType.atDoor:
		case EObjectType.atTimeTable:
		case EObjectType.atSchedule:
		case EObjectType.atAlarmPoint:
		case EObjectType.atPage:
			return false;
		case EObjectType.atSectionDoor:
		case EObjectType.atSectionAlarmPoint:
			break;
		}
		return true;
	}

	internal unsafe static void ResetObjectList(CDorrezoObjectList* b)
	{
		// ibx runs before ibw is called with false.
		ibx(b);
		ibw(b, false);
	}

	internal unsafe static stObjectElementV036* GetNodeValueV036(std.app* b)
	{
		// Reads the node pointer held in the first 8 bytes of b and returns the address 16 bytes
		// into that node, where the element is kept.
		return (stObjectElementV036*)(*(long*)b + 16L);
	}

	internal unsafe static stObjectElementV001* GetNodeValueV001(std.apq* b)
	{
		// Same 16-byte element offset for V001 nodes.
		return (stObjectElementV001*)(*(long*)b + 16L);
	}

	internal unsafe static void CallWithHeadV036(std.apr* b, stObjectElementV036* _Val)
	{
		// Hands b, the node pointer from its first 8 bytes, and _Val on to idb.
		idb(b, *(long*)b, _Val);
	}

	internal unsafe static void CallWithHeadV001(std.aps* b, stObjectElementV001* _Val)
	{
		// Same hand-off for V001, through ide.
		ide(b, *(long*)b, _Val);
	}

	internal unsafe static std.app* InitNodeRefV036(std.app* b, std.apt* A_0, std.apu* A_1)
	{
		*(long*)b = (long)A_0;
		// The node pointer now sits in the first 8 bytes of b, and nothing else in b is written.
		// Returning b lets the call be chained.
		return b;
	}

	internal unsafe static std.apq* InitNodeRefV001(std.apq* b, std.apv* A_0, std.apw* A_1)
	{
		*(long*)b = (long)A_0;
		return b;
	}

	internal unsafe static std.apx* InitTreeValV036(std.apx* b, std.apt* A_0, std.apu* A_1)
	{
		*(long*)b = (long)A_0;
		return b;
	}

	internal unsafe static std.apy* InitTreeValV001(std.apy* b, std.apv* A_0, std.apw* A_1)
	{
		*(long*)b = (long)A_0;
		return b;
	}

	internal unsafe static stObjectElementV036* GetTreeValValueV036(std.apx* b)
	{
		// Same 16-byte element offset, read through the tree-value wrapper.
		return (stObjectElementV036*)(*(long*)b + 16L);
	}

	internal unsafe static std.apz* InitIteratorV036(std.apz* b, std.apt* _Pnode, std.apu* _Plist)
	{
		*(long*)b = (long)_Pnode;
		return b;
	}

	internal unsafe static stObjectElementV001* GetTreeValValueV001(std.apy* b)
	{
		return (stObjectElementV001*)(*(long*)b + 16L);
	}

	internal unsafe static std.aqa* InitConstIteratorV001(std.aqa* b, std.apv* _Pnode, std.apw* _Plist)
	{
		*(long*)b = (long)_Pnode;
		return b;
	}

	internal unsafe static void NoOpAllocatorV036(std.apu* b)
	{
	}

	internal unsafe static std.aqb* GetAllocatorV036(std.apr* b)
	{
		// Reinterprets the same address as the allocator type; no object is created.
		return (std.aqb*)b;
	}

	internal unsafe static void NoOpAllocatorV001(std.apw* b)
	{
	}

	internal unsafe static std.aqc* GetAllocatorV001(std.aps* b)
	{
		return (std.aqc*)b;
	}

	internal unsafe static std.aqb* RebindAllocatorV036(std.aqd* b)
	{
		return (std.aqb*)b;
	}

	internal unsafe static std.aqc* RebindAllocatorV001(std.aqe* b)
	{
		return (std.aqc*)b;
	}

	internal unsafe static std.apu* ForwardAllocatorV036(std.apu* _Val)
	{
		return _Val;
	}

	internal unsafe static std.apw* ForwardAllocatorV001(std.apw* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseIteratorV036(std.aqf* b)
	{
		idm((std.aqh*)b);
	}

	internal unsafe static void ReleaseConstIteratorV001(std.aqg* b)
	{
		idn((std.aqi*)b);
	}

	internal unsafe static ulong MaxNodeCountV036(std.apr* b)
	{
		// A fixed cap independent of b. It is the largest count whose product with the 40-byte
		// node size fits in 64 bits, which AllocateNodesV036 relies on.
		return 461168601842738790uL;
	}

	internal unsafe static ulong MaxNodeCountV001(std.aps* b)
	{
		// A fixed cap for V001 regardless of b. Multiplied by the 32-byte node size that
		// FreeNodeV001 releases, it still fits in 64 bits.
		return 576460752303423487uL;
	}

	internal unsafe static std.aqb* GetNodeAllocatorV036(std.apr* b)
	{
		return (std.aqb*)b;
	}

	internal unsafe static ulong AllocatorMaxSizeV036(std.aqb* A_0)
	{
		return 461168601842738790uL;
	}

	internal unsafe static std.aqc* GetNodeAllocatorV001(std.aps* b)
	{
		return (std.aqc*)b;
	}

	internal unsafe static ulong AllocatorMaxSizeV001(std.aqc* A_0)
	{
		return 576460752303423487uL;
	}

	internal unsafe static std.aqb* RebindNodeAllocatorV036(std.aqd* b)
	{
		return (std.aqb*)b;
	}

	internal unsafe static std.aqc* RebindNodeAllocatorV001(std.aqe* b)
	{
		return (std.aqc*)b;
	}

	internal unsafe static void FreeNodeV036(std.aqb* _Al, std.apt* _Ptr)
	{
		// Releases 40 bytes, the per-node size AllocateNodesV036 multiplies by, so nodes freed
		// here must come from that path.
		delete((void*)_Ptr, 40uL);
	}

	internal unsafe static stObjectElementV036* AddressOfArgV036(stObjectElementV036* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void FreeNodeV001(std.aqc* _Al, std.apv* _Ptr)
	{
		// Releases 32 bytes per V001 node.
		delete((void*)_Ptr, 32uL);
	}

	internal unsafe static stObjectElementV001* AddressOfArgV001(stObjectElementV001* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 8-byte node pointer from b into _Obj, with the destination given first.
	/// </summary>
	internal unsafe static void CopyNodePointerV001(std.apv** _Obj, std.apv** b)
	{
		*(long*)_Obj = *(long*)b;
	}

	internal unsafe static stObjectElementV001* AddressOfValV001(stObjectElementV001* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body, so nothing is run on the element at _Ptr.
	/// </summary>
	internal unsafe static void DestroyValueV001(std.aqc* __unnamed000, stObjectElementV001* _Ptr)
	{
	}

	internal unsafe static void CopyNodePointerV036(std.apt** _Obj, std.apt** b)
	{
		*(long*)_Obj = *(long*)b;
	}

	internal unsafe static stObjectElementV036* AddressOfValV036(stObjectElementV036* _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyValueV036(std.aqb* __unnamed000, stObjectElementV036* _Ptr)
	{
	}

	internal unsafe static std.apt* AllocateNodesV036(std.aqb* b, ulong _Count)
	{
		// Checking the count before multiplying keeps _Count × 40 from wrapping past 64 bits.
		// Larger counts go to ftl.
		if (_Count > 461168601842738790uL)
		{
			ftl();
		}
		ulong num = _Count * 40;
		void* result;
		// A zero count yields null without calling any allocator.
		if (num == 0L)
		{
			result = null;
		}
		else if (num >= 4096L)
		{
			// Requests of 4096 bytes or more go to fwu and smaller ones to @new. 102 nodes take
			// 4080 bytes and use @new, while 103 nodes take 4120 bytes and use fwu.
			result = fwu(num);
		}
		else
		{
			result = @new(num);
		}
		return (std.apt*)result;
	}
}
