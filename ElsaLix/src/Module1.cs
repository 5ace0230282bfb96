internal partial class Module1
{
    /// <summary>
    /// Polls TryEnterCriticalSection, sleeping 5 ms between tries, until it enters or nTimeout
    /// milliseconds of GetTickCount time have passed. The mutex argument is never read. A true
    /// result means the calling thread now holds pCriticalSection and must leave it itself. With
    /// nTimeout 0 the do-while still makes one attempt before the loop test fails.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryEnterCriticalSectionWithTimeout(Mutex* mutex, _RTL_CRITICAL_SECTION* pCriticalSection, uint nTimeout)
    {
        uint nStart;
        nStart = GetTickCount();
        // The elapsed-time test subtracts as uint, so a GetTickCount wrap between start and now
        // still gives the true small difference. For example, a start of 0xFFFFFFF0 and a current
        // count of 0x10 give 0x20.
        do
        {
            if (TryEnterCriticalSection(pCriticalSection) == 1)
                return true;
            Sleep(5);
        } while (GetTickCount() - nStart < nTimeout);
        return false;
    }

    internal static unsafe ResolutionLevel* fsg(ResolutionLevel* level)
    {
        return level;
    }

    internal static unsafe void fsh(ResolutionLevel* _Left)
    {
    }

    /// <summary>
    /// MinDisplaySourceWidth and MaxDisplaySourceWidth return 150 and 4000. These are the inclusive width bounds ComputeDisplaySize tests with its own
    /// literals before scaling in bands; outside them ComputeDisplaySize fixes the width at 720.
    /// </summary>
    internal static int MinDisplaySourceWidth()
    {
        return 150;
    }

    internal static int MaxDisplaySourceWidth()
    {
        return 4000;
    }

    /// <summary>
    /// Picks a display size for a source frame. Widths from 150 to 4000 fall into descending bands,
    /// each applying one integer factor to both sides, so the aspect ratio is kept up to
    /// truncation. The resulting width lands between 600 and 780. For example, 1920x1080 falls in
    /// the 1800 band and becomes 640x360, 320x240 doubles to 640x480, and 176x144 is below 188 so
    /// it is multiplied by 4 to 704x576. Each product is formed before its division, so truncation
    /// happens once.
    /// </summary>
    internal static unsafe void ComputeDisplaySize(int nSrcWidth, int nSrcHeight, int* nDstWidth, int* nDstHeight)
    {
        float fDstHeight;

        // Subtracting 150 and comparing as uint tests 150 <= nSrcWidth <= 4000 in one step. 0xf0b
        // is 3851, and a width below 150 wraps to a huge unsigned value. Every other width skips
        // to the fixed 720 width below.
        if ((uint)(nSrcWidth - 150) < 0xf0b)
        {
            // Bands are tested from the widest down and each returns, so a width takes the first
            // lower bound it reaches. Each band's lower bound maps to about 600, e.g. 2700*2/9 =
            // 600 and 1050*4/7 = 600.
            if (3500 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2 / 0xb;
                *nDstHeight = nSrcHeight * 2 / 0xb;
                return;
            }
            if (2700 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2 / 9;
                *nDstHeight = nSrcHeight * 2 / 9;
                return;
            }
            if (2500 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth / 4;
                *nDstHeight = nSrcHeight / 4;
                return;
            }
            if (2100 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2 / 7;
                *nDstHeight = nSrcHeight * 2 / 7;
                return;
            }
            if (1800 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 3 / 9;
                *nDstHeight = nSrcHeight * 3 / 9;
                return;
            }
            if (1500 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2 / 5;
                *nDstHeight = nSrcHeight * 2 / 5;
                return;
            }
            if (1200 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth / 2;
                *nDstHeight = nSrcHeight / 2;
                return;
            }
            if (1050 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 4 / 7;
                *nDstHeight = nSrcHeight * 4 / 7;
                return;
            }
            // In decimal, 0x385 is 901, 0x30d is 781, 0x21d is 541, 0x1c3 is 451, 0x187 is 391,
            // 0x10f is 271, 0xf0 is 240 and 0xbc is 188.
            if (0x385 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2 / 3;
                *nDstHeight = nSrcHeight * 2 / 3;
                return;
            }
            if (0x30d <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 4 / 5;
                *nDstHeight = nSrcHeight * 4 / 5;
                return;
            }
            // A width from 600 to 780 already sits in the output range, so the size passes through
            // unchanged.
            if (600 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth;
                *nDstHeight = nSrcHeight;
                return;
            }
            if (0x21d <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 8 / 7;
                *nDstHeight = nSrcHeight * 8 / 7;
                return;
            }
            if (0x1c3 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 4 / 3;
                *nDstHeight = nSrcHeight * 4 / 3;
                return;
            }
            if (0x187 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 8 / 5;
                *nDstHeight = nSrcHeight * 8 / 5;
                return;
            }
            if (300 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 2;
                *nDstHeight = nSrcHeight * 2;
                return;
            }
            if (0x10f <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 0x10 / 7;
                *nDstHeight = nSrcHeight * 0x10 / 7;
                return;
            }
            if (0xf0 <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 8 / 3;
                *nDstHeight = nSrcHeight * 8 / 3;
                return;
            }
            if (0xbc <= nSrcWidth)
            {
                *nDstWidth = nSrcWidth * 0x10 / 5;
                *nDstHeight = nSrcHeight * 0x10 / 5;
                return;
            }
            *nDstWidth = nSrcWidth * 4;
            *nDstHeight = nSrcHeight * 4;
            return;
        }
        *nDstWidth = 720;
        // Out-of-range widths get width 720 and a height scaled by the same ratio, rounded half
        // away from zero. For example, 4096x2160 gives 720/4096*2160 = 379.69, stored as 380.
        fDstHeight = (float)(720.0 / (float)nSrcWidth) * (float)nSrcHeight;
        // This branch rounds a negative height away from zero too, so -12.5 becomes -13.
        if (fDstHeight < 0.0f)
        {
            *nDstHeight = (int)(fDstHeight - 0.5);
            return;
        }
        *nDstHeight = (int)(fDstHeight + 0.5);
    }

    /// <summary>
    /// Turns a level, as produced by GetResolutionLevelForFrame or GetResolutionLevelForWidth, into a size by a fixed factor. Quarter divides by
    /// 4, half by 2, full copies, and one-and-a-half multiplies by 3 then divides by 2. Any other
    /// level value writes nothing, so the outputs keep what the caller put in them.
    /// </summary>
    internal static unsafe void fsm(EResolutionLevel eDstLevel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bForceAspectRatio, int nSrcWidth, int nSrcHeight, int* nDstWidth, int* nDstHeight)
    {
        if (eDstLevel == EResolutionLevel.eResolutionLevelQuarterSize)
        {
            *nDstWidth = nSrcWidth / 4;
            *nDstHeight = nSrcHeight / 4;
            return;
        }
        if (eDstLevel == EResolutionLevel.eResolutionLevelHalfSize)
        {
            *nDstWidth = nSrcWidth / 2;
            *nDstHeight = nSrcHeight / 2;
            return;
        }
        if (eDstLevel == EResolutionLevel.eResolutionLevelThreeQuarterSize)
        {
            // Without bForceAspectRatio the three-quarter level keeps the full width and halves
            // only the height, so 720x480 becomes 720x240. With it, both sides become three
            // quarters: 540x360.
            if (bForceAspectRatio == false)
            {
                *nDstWidth = nSrcWidth;
                *nDstHeight = nSrcHeight / 2;
                return;
            }
            *nDstWidth = nSrcWidth * 3 / 4;
            *nDstHeight = nSrcHeight * 3 / 4;
            return;
        }
        if (eDstLevel == EResolutionLevel.eResolutionLevelFullSize)
        {
            *nDstWidth = nSrcWidth;
            *nDstHeight = nSrcHeight;
            return;
        }
        if (eDstLevel == EResolutionLevel.eResolutionLevelOneAndHalfSize)
        {
            *nDstWidth = nSrcWidth * 3 / 2;
            *nDstHeight = nSrcHeight * 3 / 2;
        }
    }

    /// <summary>
    /// Chooses a level from the frame's shape and reports two flags through the pointers.
    /// bHalfHeight comes from IsHalfHeightFrame (width/height between 2.15 and 5). bCorridor uses the IsCorridorFrame test
    /// (taller than wide, width/height under 0.8). Width picks the level with the GetResolutionLevelForWidth bands; a
    /// corridor frame uses its height in those bands instead; a full-size half-height frame is
    /// lowered to three-quarter size. So 720x240 (ratio 3) drops from full to three-quarter size,
    /// while 480x800 is a corridor and its height gives one-and-a-half.
    /// </summary>
    internal static unsafe EResolutionLevel GetResolutionLevelForFrame(int nWidth, int nHeight, bool* bHalfHeight, bool* bCorridor)
    {
        EResolutionLevel eLevel;
        EResolutionLevel eHeightLevel;

        *bHalfHeight = IsHalfHeightFrame(nWidth, nHeight);
        // Requiring a positive height first keeps the ratio from dividing by zero.
        if ((0 < nHeight) && (nWidth < nHeight))
        {
            *bCorridor = (float)((double)(float)nWidth / (float)nHeight) < 0.8f;
        }
        else
        {
            *bCorridor = false;
        }
        // 781 and up is one-and-a-half, 600 to 780 is full, 391 to 599 is three-quarter, 300 to
        // 390 is half and below 300 is quarter. The edges at 781, 600, 391 and 300 also appear as
        // band bounds in ComputeDisplaySize.
        if (781 <= nWidth)
        {
            eLevel = EResolutionLevel.eResolutionLevelOneAndHalfSize;
        }
        else
        {
            if (600 <= nWidth)
            {
                eLevel = EResolutionLevel.eResolutionLevelFullSize;
            }
            else
            {
                if (391 <= nWidth)
                {
                    eLevel = EResolutionLevel.eResolutionLevelThreeQuarterSize;
                }
                else
                {
                    eLevel = (nWidth < 300) ? EResolutionLevel.eResolutionLevelQuarterSize : EResolutionLevel.eResolutionLevelHalfSize;
                }
            }
        }
        // For a corridor frame the height's band replaces the width's result outright; the two are
        // not combined.
        if (*bCorridor)
        {
            if (781 <= nHeight)
            {
                eHeightLevel = EResolutionLevel.eResolutionLevelOneAndHalfSize;
            }
            else
            {
                if (600 <= nHeight)
                {
                    eHeightLevel = EResolutionLevel.eResolutionLevelFullSize;
                }
                else
                {
                    if (391 <= nHeight)
                    {
                        eHeightLevel = EResolutionLevel.eResolutionLevelThreeQuarterSize;
                    }
                    else
                    {
                        eHeightLevel = (nHeight < 300) ? EResolutionLevel.eResolutionLevelQuarterSize : EResolutionLevel.eResolutionLevelHalfSize;
                    }
                }
            }
            eLevel = eHeightLevel;
        }
        // This downgrade and the corridor step never both apply. A corridor frame has width below
        // height, while a half-height frame has width at least 2.15 times its height.
        if ((eLevel == EResolutionLevel.eResolutionLevelFullSize) && *bHalfHeight)
        {
            return EResolutionLevel.eResolutionLevelThreeQuarterSize;
        }
        return eLevel;
    }

    /// <summary>
    /// Uses the same width bands as GetResolutionLevelForFrame, without the shape flags: 1920 gives one-and-a-half, 640
    /// full, 480 three-quarter, 352 half and 176 quarter.
    /// </summary>
    internal static EResolutionLevel GetResolutionLevelForWidth(int nWidth)
    {
        EResolutionLevel eLevel;

        if (nWidth < 781)
        {
            if (nWidth < 600)
            {
                if (nWidth < 391)
                {
                    eLevel = (nWidth < 300) ? EResolutionLevel.eResolutionLevelQuarterSize : EResolutionLevel.eResolutionLevelHalfSize;
                }
                else
                {
                    eLevel = EResolutionLevel.eResolutionLevelThreeQuarterSize;
                }
            }
            else
            {
                eLevel = EResolutionLevel.eResolutionLevelFullSize;
            }
        }
        else
        {
            eLevel = EResolutionLevel.eResolutionLevelOneAndHalfSize;
        }
        return eLevel;
    }

    /// <summary>
    /// Rounds the codec width down to a multiple of 16 in place. Taking off 15 and then stepping up
    /// to the first value divisible by 8 whose half is also divisible by 8 (for non-negative
    /// values, divisible by 16) gives floor(width/16)*16. So 1920 stays 1920 and 1081 becomes 1072.
    /// The height is treated the same only above 176 (0xb0). A height of 176 or less skips the
    /// subtraction and is rounded up instead, so 100 becomes 112.
    /// </summary>
    internal static unsafe void fsq(int* nCodecWidth, int* nCodecHeight)
    {
        int nValue;

        nValue = *nCodecWidth + -0xf;
        *nCodecWidth = nValue;
        if (0xb0 < *nCodecHeight)
        {
            *nCodecHeight = *nCodecHeight + -0xf;
            nValue = *nCodecWidth;
        }
        // The loop stops at the first qualifying value, so a value already divisible by 16 is left
        // alone.
        while (((nValue % 8 != 0) || ((nValue >> 1) % 8 != 0)))
        {
            nValue = nValue + 1;
            *nCodecWidth = nValue;
        }
        // The condition reloads nValue from *nCodecHeight on each pass, so the width value held
        // above plays no part here.
        while ((((nValue = *nCodecHeight) % 8 != 0 || ((nValue >> 1) % 8 != 0))))
        {
            *nCodecHeight = nValue + 1;
        }
    }

    /// <summary>
    /// Returns true when width/height lies in [2.15, 5], e.g. 720x240 at 3.0. A height below 1
    /// returns false before any division. GetDisplayAspectRatio doubles the height of such frames, and GetResolutionLevelForFrame lowers
    /// their full-size level to three-quarter.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsHalfHeightFrame(int nWidth, int nHeight)
    {
        float fRatio;

        if (nHeight < 1)
        {
            return false;
        }
        fRatio = (float)((double)(float)nWidth / (float)nHeight);
        if (fRatio < 2.15f)
        {
            return false;
        }
        // The negated comparison counts exactly 5.0 as in range.
        return !(fRatio > 5.0f);
    }

    /// <summary>
    /// Applies the same corridor test that GetResolutionLevelForFrame runs inline: taller than wide with width/height
    /// under 0.8. So 480x800 (0.6) passes, while 600x700 (0.857) is taller but not narrow enough.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsCorridorFrame(int nWidth, int nHeight)
    {
        if ((0 < nHeight) && (nWidth < nHeight))
        {
            return (float)((double)(float)nWidth / (float)nHeight) < 0.8f;
        }
        return false;
    }

    /// <summary>
    /// Returns a display aspect ratio, or 1.55 when no usable one exists. Frames that pass IsHalfHeightFrame
    /// first get their height doubled, so 720x240 gives 1.5. A ratio outside (0.3, 7) keeps 1.55,
    /// and a zero or negative side returns 1.55.
    /// </summary>
    internal static float GetDisplayAspectRatio(int nWidth, int nHeight)
    {
        float fRatio;
        float fAspect;

        fAspect = 1.55f;
        if (IsHalfHeightFrame(nWidth, nHeight))
        {
            nHeight = nHeight * 2;
        }
        if ((0 < nWidth) && (0 < nHeight))
        {
            fRatio = (float)((double)(float)nWidth / (float)nHeight);
            if ((0.3 < fRatio) && (fRatio < 7.0f))
            {
                fAspect = fRatio;
            }
            // This portrait override comes after the range test, so any frame taller than wide
            // returns 0.65625 even when its own ratio was in range, e.g. 480x800.
            if (nWidth < nHeight)
            {
                fAspect = 0.65625f;
            }
            return fAspect;
        }
        return 1.55f;
    }

    /// <summary>
    /// This placement form returns _Where and ignores _Size; the tagged overloads further down do
    /// the same.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe long MaxInt64Value()
    {
        return 0x7fffffffffffffff;
    }

    internal static unsafe void ftf(std.exception_ptr* exception)
    {
        __ExceptionPtrDestroy(exception);
        return;
    }

    internal static unsafe void* ftm(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    internal static unsafe void fto(std._Container_base0* container)
    {
        return;
    }

    internal static unsafe void ftp(std._Container_base0* _Left, std._Container_base0* _Right)
    {
        return;
    }

    internal static unsafe void ftq(std._Container_base0* _Left, std._Fake_allocator* alloc)
    {
        return;
    }

    /// <summary>
    /// Copies the first 8 bytes of _Right, one pointer-sized field, into iterator and returns the
    /// destination.
    /// </summary>
    internal static unsafe std._Iterator_base12* fts(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
    {
        *(long*)iterator = *(long*)_Right;
        return iterator;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* ftt(std._Fake_proxy_ptr_impl* proxy, std._Fake_allocator* alloc, std._Container_base0* container)
    {
        return proxy;
    }

    internal static unsafe void ftu(std._Fake_proxy_ptr_impl* proxy)
    {
        return;
    }

    internal static unsafe sbyte* fuo(std.em* str)
    {
        return fva((std.fc*)str);
    }

    internal static unsafe void fut(std.ey* str)
    {
        return;
    }

    internal static unsafe void fuu(std.fc* str)
    {
        return;
    }

    internal static unsafe std.fe* fuv(std.em* str)
    {
        return (std.fe*)str;
    }

    internal static unsafe std.fe* krm(std.em* str)
    {
        return (std.fe*)str;
    }

    internal static unsafe void fuz(std.fc._Bxty* buffer)
    {
        return;
    }

    internal static unsafe std.fe* fvb(std.fe* alloc, std.fe* _Al)
    {
        return alloc;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.fe* ConstructCharAllocator(std.fe* alloc, std.fe* other)
    {
        return alloc;
    }

    internal static unsafe std.fe* fve(std.ey* str)
    {
        return (std.fe*)str;
    }

    internal static unsafe std.fe* kro(std.ey* str)
    {
        return (std.fe*)str;
    }

    internal static unsafe void fvf(std.em* str, std.em* _Right)
    {
        return;
    }

    internal static unsafe void fvh(std.fc._Bxty* buffer)
    {
        return;
    }

    internal static unsafe void fvi(std.fc* str)
    {
        return;
    }

    internal static unsafe void fvk(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
        return;
    }

    /// <summary>
    /// Uses memmove, so overlapping ranges are allowed; _Count is in bytes because the elements are
    /// sbyte.
    /// </summary>
    internal static unsafe sbyte* fvl(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memmove(_First1, _First2, _Count);
        return _First1;
    }

    /// <summary>
    /// Returns a pointer to the larger value, and _Left on a tie. MinULongPointer below mirrors this, returning
    /// the smaller and also _Left on a tie.
    /// </summary>
    internal static unsafe ulong* fvn(ulong* _Left, ulong* _Right)
    {
        ulong* pResult;

        if (*_Left < *_Right)
        {
            pResult = (ulong*)_Right;
        }
        else
        {
            pResult = (ulong*)_Left;
        }
        return pResult;
    }

    /// <summary>
    /// Passes a fixed 256-byte capacity to strcat_s, so _Destination must really hold at least 256
    /// bytes; CopyAnsiString256 uses the same size for strcpy_s.
    /// </summary>
    internal static unsafe int AppendAnsiString256(a.fq* _Destination, sbyte* _Source)
    {
        return strcat_s((sbyte*)_Destination, 0x100, _Source);
    }

    internal static unsafe int* fvq(std.fs* _Source)
    {
        return (int*)_Source;
    }

    internal static ulong fvr(ulong _Len)
    {
        return _Len;
    }

    internal static unsafe std.fe* fvs(std.fe* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.fc* fvy(std.fc* _Val)
    {
        return _Val;
    }

    internal static unsafe void fvz(sbyte** _Obj, sbyte** _Src)
    {
        *_Obj = *_Src;
        return;
    }

    internal static unsafe sbyte* fwa(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void fwb(sbyte** _Obj)
    {
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.fd* ConstructWideCharAllocator(std.fd* alloc, std.fd* other)
    {
        return alloc;
    }

    /// <summary>
    /// fwf and MaxInt64Value return the largest long value, while CharAllocatorMaxSize returns the all-ones ulong.
    /// </summary>
    internal static unsafe ulong fwf(std.em* str)
    {
        return 0x7fffffffffffffff;
    }

    internal static unsafe std.fe* ConstructCharAllocator(std.fe* alloc)
    {
        return alloc;
    }

    internal static unsafe ulong CharAllocatorMaxSize(std.fe* alloc)
    {
        return 0xffffffffffffffff;
    }

    internal static unsafe std.fe* fwj(std.fe* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* fwk(std.fe* _Al, ulong* _Capacity)
    {
        sbyte* pBuffer;
        ulong nCount;

        *_Capacity = *_Capacity + 1;
        nCount = *_Capacity;
        pBuffer = AllocateNarrowChars(_Al, nCount);
        *_Capacity = *_Capacity - 1;
        return pBuffer;
    }

    internal static unsafe void fwl(sbyte** _Obj, sbyte** _Src)
    {
        *_Obj = *_Src;
        return;
    }

    internal static unsafe sbyte** fwm(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** fwn(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* MinULongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* pResult;

        if (*_Right < *_Left)
        {
            pResult = (ulong*)_Right;
        }
        else
        {
            pResult = (ulong*)_Left;
        }
        return pResult;
    }

    internal static unsafe sbyte* fwp(std.fe* _Al, ulong* _Count)
    {
        return AllocateNarrowChars(_Al, *_Count);
    }

    internal static unsafe sbyte** fwq(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* AllocateNarrowChars(std.fe* alloc, ulong _Count)
    {
        void* pMemory;

        if (_Count == 0)
        {
            pMemory = null;
        }
        else if (_Count < 0x1000)
        {
            pMemory = @new(_Count);
        }
        else
        {
            pMemory = fwu(_Count);
        }
        return (sbyte*)pMemory;
    }

    internal static unsafe void* fws(ulong _Bytes)
    {
        if (_Bytes == 0)
        {
            return null;
        }
        if (_Bytes < 0x1000)
        {
            return @new(_Bytes);
        }
        return fwu(_Bytes);
    }

    internal static ulong fwt(ulong _Count)
    {
        return _Count;
    }

    internal static unsafe void* @new(ulong _Size, void* _Where, q.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Stores a mutex handle for sMutexName in the first 8 bytes of app. The slot is set to -1,
    /// then overwritten by the CreateMutexA handle. If the name already existed (GetLastError 0xb7,
    /// ERROR_ALREADY_EXISTS), that handle is closed and -1 is written back. So -1 afterwards means
    /// the named mutex was already there.
    /// </summary>
    internal static unsafe CHaltMultiInstanceApp* InitSingleInstanceMutex(CHaltMultiInstanceApp* app, sbyte* sMutexName)
    {
        void* hMutex;

        *(long*)app = -1;
        // Passing 0 as the initial-owner flag creates or opens the mutex without taking ownership;
        // only its existence is used.
        hMutex = CreateMutexA(null, 0, sMutexName);
        *(void**)app = hMutex;
        if ((hMutex != null) && (GetLastError() == 0xb7))
        {
            CloseHandle(*(void**)app);
            *(long*)app = -1;
        }
        return app;
    }

    /// <summary>
    /// Closes the handle unless the slot holds -1, then stores -1, so a second call finds -1 and
    /// closes nothing.
    /// </summary>
    internal static unsafe void CloseSingleInstanceMutex(CHaltMultiInstanceApp* app)
    {
        if (*(ulong*)app != 0xffffffffffffffff)
        {
            CloseHandle(*(void**)app);
        }
        *(long*)app = -1;
        return;
    }

    internal static unsafe void fwy(std._Iterator_base0* iterator, void* container)
    {
        return;
    }

    internal static unsafe std._Container_base0* fwz(std._Iterator_base0* iterator)
    {
        return null;
    }

    internal static unsafe std.iq* InitVoidListIteratorA(std.iq* iterator)
    {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.hu* InitVoidListIteratorB(std.hu* iterator)
    {
        *(long*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Runs FreeVoidListNodes on the list, then frees the list object itself as 0x10 bytes, but only when bit 0
    /// of flags is set. The pointer is returned either way, even though it no longer refers to live
    /// memory after a delete.
    /// </summary>
    internal static unsafe void* DeleteVoidList(std.ir* list, uint flags)
    {
        FreeVoidListNodes(list);
        if ((flags & 1) != 0)
        {
            delete(list, 0x10);
        }
        return list;
    }

    /// <summary>
    /// Moves from the node pointer held in iterator to byte 0x10 of that node, inside the 0x18-byte
    /// block AllocateNodesVoidList allocates. GetVoidListIteratorValue does the same for the other iterator type.
    /// </summary>
    internal static unsafe void** fyn(std.iq* iterator)
    {
        return (void**)(*(long*)iterator + 0x10);
    }

    /// <summary>
    /// Compares the stored node pointers; VoidListIteratorsEqual below is its exact negation.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool fyo(std.hu* iterator, std.hu* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    internal static unsafe std.ih* InitVoidListIteratorC(std.ih* iterator)
    {
        *(long*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Copies the list's first stored pointer into result.
    /// </summary>
    internal static unsafe std.iq* fyt(std.ir* list, std.iq* result)
    {
        *(void**)result = *(void**)list;
        return result;
    }

    internal static unsafe void DestroyVoidList(std.ir* list)
    {
        FreeVoidListNodes(list);
        return;
    }

    /// <summary>
    /// Passes the list's first stored node pointer to fzs along with _Val.
    /// </summary>
    internal static unsafe void fyx(std.ir* list, void** _Val)
    {
        fzs(list, *(std.jn**)list, _Val);
        return;
    }

    internal static unsafe std.iq* InitVoidListIteratorA(std.iq* iterator, std.jn* node, std.jo* owner)
    {
        *(std.jn**)iterator = node;
        return iterator;
    }

    internal static unsafe std.hu* InitVoidListIteratorB(std.hu* iterator, std.jn* node, std.jo* owner)
    {
        *(std.jn**)iterator = node;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VoidListIteratorsEqual(std.hu* iterator, std.hu* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    internal static unsafe void** GetVoidListIteratorValue(std.hu* iterator)
    {
        return (void**)(*(long*)iterator + 0x10);
    }

    internal static unsafe std.ih* InitVoidListIteratorC(std.ih* iterator, std.jn* _Pnode, std.jo* _Plist)
    {
        *(std.jn**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe void fzd(std.jo* owner)
    {
        return;
    }

    internal static unsafe std.jr* fze(std.ir* list)
    {
        return (std.jr*)list;
    }

    /// <summary>
    /// Hands the list and its first stored node to fzn, then deletes that node as a 0x18-byte
    /// block. Both DestroyVoidList and DeleteVoidList go through here.
    /// </summary>
    internal static unsafe void FreeVoidListNodes(std.ir* list)
    {
        fzn((std.jr*)list, *(std.jn**)list);
        delete(*(void**)list, 0x18);
        return;
    }

    internal static unsafe std.iq* fzh(std.ir* list, std.iq* result, std.jn* _Where)
    {
        *(std.jn**)result = _Where;
        return result;
    }

    internal static unsafe std.jr* fzi(std.js* list)
    {
        return (std.jr*)list;
    }

    internal static unsafe void fzj(std.jo* owner, std.jn* _Ptr)
    {
        return;
    }

    internal static unsafe std.jn* AllocateNodesVoidList(std.jr* alloc, ulong _Count)
    {
        ulong nBytes;
        void* pMemory;

        if (768614336404564650 < _Count)
        {
            ftl();
        }
        // One node is 0x18 bytes, so 2 nodes need 48 bytes, which is below 0x1000 and goes through
        // @new.
        nBytes = _Count * 0x18;
        if (nBytes == 0)
        {
            pMemory = null;
        }
        else if (nBytes < 0x1000)
        {
            pMemory = @new(nBytes);
        }
        else
        {
            pMemory = fwu(nBytes);
        }
        return (std.jn*)pMemory;
    }

    internal static unsafe std.jt* fzm(std.jt* iterator, std.iq* _It, int _Off)
    {
        *(std.iq*)iterator = *(std.iq*)_It;
        return iterator;
    }

    internal static unsafe void FreeNodeVoidList(std.jr* _Al, std.jn* _Ptr)
    {
        delete(_Ptr, 0x18);
        return;
    }

    internal static unsafe std.jo* fzp(std.jo* _Val)
    {
        return _Val;
    }

    internal static unsafe void** fzq(void** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void fzu(std.jn** _Obj, std.jn** _Src)
    {
        *_Obj = *_Src;
        return;
    }

    internal static unsafe void fzv(std.jr* _Al, std.jn* _Ptr)
    {
        delete(_Ptr, 0x18);
        return;
    }

    internal static unsafe std.jo* fzw(std.jo* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Uses the same overflow limit as AllocateNodesVoidList; MaxNodeCountVoidList and AllocatorMaxSizeVoidList report that count as the maximum.
    /// </summary>
    internal static ulong fzx(ulong _Count)
    {
        if (768614336404564650 < _Count)
        {
            ftl();
        }
        return _Count * 0x18;
    }

    internal static unsafe void fzz(std.ju* guard)
    {
        gai((std.jy*)guard);
        return;
    }

    internal static unsafe std.jt* gac(std.iq* iterator, std.jt* result)
    {
        *(std.iq*)result = *(std.iq*)iterator;
        return result;
    }

    internal static unsafe ulong MaxNodeCountVoidList(std.ir* list)
    {
        return 768614336404564650;
    }

    internal static unsafe std.jr* gag(std.jr* alloc)
    {
        return alloc;
    }

    internal static unsafe std.jt* gah(std.jt* iterator, std.jn* node, std.jo* owner)
    {
        *(std.jn**)iterator = node;
        return iterator;
    }

    internal static unsafe std.jr* krp(std.ir* list)
    {
        return (std.jr*)list;
    }

    internal static unsafe ulong AllocatorMaxSizeVoidList(std.jr* alloc)
    {
        return 768614336404564650;
    }

    internal static unsafe std.jr* krq(std.js* list)
    {
        return (std.jr*)list;
    }

    internal static unsafe std.iq* gan(std.iq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.jt* gao(std.jt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void** gaq(void** _Val)
    {
        return _Val;
    }

    internal static unsafe void gar(std.jr* alloc, void** _Ptr)
    {
        return;
    }

    internal static unsafe void** gas(void** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.jn** gau(std.jn** _Val)
    {
        return _Val;
    }

    internal static unsafe std.jn** gav(std.jn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void gaw(std.jn** _Obj)
    {
        return;
    }

    internal static unsafe void gax(std.jn** _Obj, std.jn** _Src)
    {
        *_Obj = *_Src;
        return;
    }

    internal static unsafe std.jt* gbb(std.jt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void gbc(std.jr* alloc, void** _Ptr, void** _Src)
    {
        *_Ptr = *_Src;
        return;
    }

    internal static unsafe std.jn** gbd(std.jn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* @new(ulong _Size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// GetTime64 wraps _time64. ToLocalTime64 wraps _localtime64_s and returns its error code, which is zero on
    /// success.
    /// </summary>
    internal static unsafe long GetTime64(long* _Time)
    {
        return _time64(_Time);
    }

    internal static unsafe int ToLocalTime64(tm* _Tm, long* _Time)
    {
        return _localtime64_s(_Tm, _Time);
    }

    /// <summary>
    /// Reads one byte. fgetc's -1 end-of-file result returns false and leaves *_Byte unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gbj(sbyte* _Byte, _iobuf* _File)
    {
        int nChar;

        nChar = fgetc(_File);
        if (nChar == -1)
        {
            return false;
        }
        *_Byte = (sbyte)nChar;
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gbk(sbyte _Byte, _iobuf* _File)
    {
        return !(fputc(_Byte, _File) == -1);
    }

    /// <summary>
    /// Casting through byte passes 0xFF as 255 rather than -1, so ungetc pushes that byte back
    /// instead of taking it for end of file.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gbl(sbyte* _Byte, _iobuf* _File)
    {
        return !(ungetc((byte)*_Byte, _File) == -1);
    }

    /// <summary>
    /// A negative HRESULT is a failure and goes to _com_issue_error; zero and positive codes return
    /// quietly.
    /// </summary>
    internal static void gbm(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
        return;
    }

    /// <summary>
    /// VariantInit before VariantCopy gives the destination an empty state, so the copy does not
    /// clear leftover contents of variant. A failing copy goes to _com_issue_error.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* gbq(_variant_t* variant, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)variant);
        int hr = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
        return variant;
    }

    internal static unsafe void gca(CVstDebugLogger* logger, int nLevel, sbyte* str)
    {
        gcb(logger, nLevel, str);
        return;
    }

    internal static unsafe sbyte* gdo(std.em* str)
    {
        return fva((std.fc*)str);
    }

    internal static unsafe sbyte* gdp(std.em* str)
    {
        return krn((std.fc*)str);
    }

    /// <summary>
    /// -1 is the end-of-file value for narrow characters here. NarrowCharNotEof maps it to 0, and NarrowCharIntEqual compares
    /// two such ints.
    /// </summary>
    internal static int NarrowCharEof()
    {
        return -1;
    }

    internal static int NarrowCharNotEof(int _Meta)
    {
        return (_Meta == -1) ? 0 : _Meta;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NarrowCharIntEqual(int _Left, int _Right)
    {
        return (_Left == _Right) ? true : false;
    }

    /// <summary>
    /// The byte cast keeps chars at or above 0x80 positive, so (sbyte)-1 becomes 255 and cannot
    /// equal the -1 from NarrowCharEof.
    /// </summary>
    internal static int gdx(sbyte _Ch)
    {
        return (byte)_Ch;
    }

    internal static sbyte gdy(int _Meta)
    {
        return (sbyte)_Meta;
    }

    /// <summary>
    /// Capacities are fixed at 0x208 (520) bytes here and in AppendAnsiString520, 0x20 (32) in CopyAnsiString32, and 5 in CopyAnsiString5;
    /// each destination must hold that many bytes.
    /// </summary>
    internal static unsafe int CopyAnsiString520(a.fr* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 0x208, _Source);
    }

    internal static unsafe int AppendAnsiString520(a.fr* _Destination, sbyte* _Source)
    {
        return strcat_s((sbyte*)_Destination, 0x208, _Source);
    }

    internal static unsafe int CopyAnsiString32(a.lf* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 0x20, _Source);
    }

    internal static unsafe int CopyAnsiString5(a.ll* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 5, _Source);
    }

    internal static unsafe std.ma* gel(std.ma* _Val)
    {
        return _Val;
    }

    internal static unsafe std.jj* gem(std.jj* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the stored pointer and zeroes the holder, so the holder no longer refers to it.
    /// </summary>
    internal static unsafe std._Facet_base* geo(std.jv* holder)
    {
        std._Facet_base* pFacet;

        pFacet = *(std._Facet_base**)holder;
        *(long*)holder = 0;
        return pFacet;
    }

    internal static unsafe std.ka* geq(std.jz* pair)
    {
        return (std.ka*)pair;
    }

    internal static unsafe std.jv* ges(std.jv* holder, std._Facet_base* _Ptr)
    {
        *(std._Facet_base**)holder = _Ptr;
        return holder;
    }

    /// <summary>
    /// Stores the new pointer and returns the previous one.
    /// </summary>
    internal static unsafe std._Facet_base* geu(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* pOld;

        pOld = *_Val;
        *_Val = *(std._Facet_base**)_New_val;
        return pOld;
    }

    internal static unsafe std.jz* gev(std.jz* pair, std._Zero_then_variadic_args_t tag, std._Facet_base** _Src)
    {
        *(std._Facet_base**)pair = *_Src;
        return pair;
    }

    internal static unsafe std._Facet_base** gew(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* @new(ulong _Size, void* _Where, bs.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Adding 0xd0 in a byte subtracts 0x30 mod 256, so only '0' to '9' land in 0..9. For example,
    /// '7' (0x37) gives 7 and true, while '/' (0x2f) wraps to 255 and false. The version argument
    /// is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsVstVersionDigit(CVstVersion* version, sbyte ch)
    {
        return (byte)(ch + 0xd0) <= 9;
    }

    /// <summary>
    /// Forwards to ghq with the third argument fixed to true.
    /// </summary>
    internal static unsafe void ghs(CWatchdogShared* shared, int nHandle)
    {
        ghq(shared, nHandle, true);
        return;
    }

    internal static unsafe int CopyAnsiString256(a.fq* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 0x100, _Source);
    }

    internal static unsafe char* gjh(std.en* str)
    {
        return gjz((std.fb*)str);
    }

    internal static unsafe void gjm(std.ex* str)
    {
        return;
    }

    internal static unsafe void gjn(std.fb* str)
    {
        return;
    }

    internal static unsafe char* gjr(char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.fd* gjv(std.en* str)
    {
        return (std.fd*)str;
    }

    internal static unsafe void gjy(std.fb._Bxty* buffer)
    {
        return;
    }

    /// <summary>
    /// 0xffff is the end-of-file value for wide characters; WideCharNotEof turns it into 0.
    /// </summary>
    internal static ushort gkb()
    {
        return 0xffff;
    }

    internal static ushort WideCharNotEof(ushort _Meta)
    {
        return (_Meta == 0xffff) ? (ushort)0 : _Meta;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool gkd(ushort _Left, ushort _Right)
    {
        return (_Left == _Right) ? true : false;
    }

    internal static ushort gke([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        return (ushort)_Ch;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static char gkf(ushort _Meta)
    {
        return (char)_Meta;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool gkg([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Right)
    {
        return (_Left == _Right) ? true : false;
    }

    /// <summary>
    /// Builds flags from _Mode bit by bit: a clear bit 0 gives 4, a clear bit 1 adds 2, bit 3 adds
    /// 8 and bit 2 adds 0x10. So mode 3 gives 0, mode 1 gives 2, mode 0 gives 6 and mode 15 gives
    /// 0x18.
    /// </summary>
    internal static int gkk(int _Mode)
    {
        int nFlags;

        nFlags = 0;
        if ((_Mode & 1) == 0)
        {
            nFlags = 4;
        }
        if ((_Mode & 2) == 0)
        {
            nFlags = nFlags | 2;
        }
        if ((_Mode & 8) != 0)
        {
            nFlags = nFlags | 8;
        }
        if ((_Mode & 4) != 0)
        {
            nFlags = nFlags | 0x10;
        }
        return nFlags;
    }

    internal static unsafe std.fd* gkm(std.ex* str)
    {
        return (std.fd*)str;
    }

    internal static unsafe void gkn(std.en* str, std.en* _Right)
    {
        return;
    }

    internal static unsafe void gks(std.fb._Bxty* buffer)
    {
        return;
    }

    internal static unsafe void gkt(std.fb* str)
    {
        return;
    }

    internal static unsafe std.fd* ConstructWideCharAllocator(std.fd* alloc)
    {
        return alloc;
    }

    internal static unsafe void gkv(char* _Left, char* _Right)
    {
        *_Left = *_Right;
        return;
    }

    /// <summary>
    /// _Count is in wide chars, so memmove is given twice as many bytes; overlapping ranges are
    /// allowed.
    /// </summary>
    internal static unsafe char* gkx(char* _First1, char* _First2, ulong _Count)
    {
        memmove(_First1, _First2, _Count * 2);
        return _First1;
    }

    /// <summary>
    /// The wide-string capacity 0x208 is counted in chars, so the destination needs 1040 bytes. The
    /// same size applies to AppendWideString520, and CopyWideStringCount520 copies at most _Count chars.
    /// </summary>
    internal static unsafe int CopyWideString520(a.oe* _Destination, char* _Source)
    {
        return wcscpy_s((char*)_Destination, 0x208, _Source);
    }

    internal static unsafe int AppendWideString520(a.oe* _Destination, char* _Source)
    {
        return wcscat_s((char*)_Destination, 0x208, _Source);
    }

    internal static unsafe int CopyWideStringCount520(a.oe* _Destination, char* _Source, ulong _Count)
    {
        return wcsncpy_s((char*)_Destination, 0x208, _Source, _Count);
    }
}
