/*
 * Stand-in for the C runtime and C++ runtime functions that Module1 (and the forms of ElsaLix
 * through Module1) call: operator new/delete and the malloc/free wrappers over the process heap,
 * the secure string copies, memmove, time, the FILE character functions, log10f and the COM/C++
 * error helpers. Each works on the buffers it is given, as the CRT does.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    const int EINVAL = 22;
    const int ERANGE = 34;
    const int STRUNCATE = 80;
    const int EOF = -1;
    const ulong _TRUNCATE = ulong.MaxValue;

    /// <summary>
    /// operator new: a block of _Size bytes from the process heap (never null; a zero size still
    /// gives a distinct block). It is released by delete or any of the free wrappers.
    /// </summary>
    internal static unsafe void* @new(ulong _Size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(_Size, 1uL));
    }

    /// <summary>
    /// Sized operator delete: frees a block from @new; the size is not needed. Null is ignored.
    /// </summary>
    internal static unsafe void delete(void* _Block, ulong _Size)
    {
        if (_Block != null)
        {
            Marshal.FreeHGlobal((IntPtr)_Block);
        }
    }

    /// <summary>malloc: nSize bytes from the process heap, freed by strdel.</summary>
    internal static unsafe void* ntdll_malloc(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>free for blocks from ntdll_malloc; null is ignored.</summary>
    internal static unsafe void strdel(void* pBlock)
    {
        delete(pBlock, 0uL);
    }

    /// <summary>malloc used by CLogFileDownloader and the image buffer wrappers; freed by FreeHeapBlock.</summary>
    internal static unsafe void* AllocHeapBlock(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>free for blocks from AllocHeapBlock; null is ignored.</summary>
    internal static unsafe void FreeHeapBlock(void* pBlock)
    {
        delete(pBlock, 0uL);
    }

    /// <summary>Copies _Size bytes; the ranges may overlap.</summary>
    internal static unsafe void* memmove(void* _Dst, void* _Src, ulong _Size)
    {
        byte* pDst = (byte*)_Dst;
        byte* pSrc = (byte*)_Src;
        if (pDst < pSrc)
        {
            for (ulong i = 0; i < _Size; i++)
                pDst[i] = pSrc[i];
        }
        else if (pDst > pSrc)
        {
            for (ulong i = _Size; i > 0; i--)
                pDst[i - 1] = pSrc[i - 1];
        }
        return _Dst;
    }

    /// <summary>
    /// Copies the zero-terminated _Source into _Destination of _SizeInBytes bytes. Returns 0, or
    /// EINVAL for a null pointer or zero size, or ERANGE (destination emptied) when it does not fit.
    /// </summary>
    internal static unsafe int strcpy_s(sbyte* _Destination, ulong _SizeInBytes, sbyte* _Source)
    {
        if (_Destination == null || _SizeInBytes == 0)
            return EINVAL;
        if (_Source == null)
        {
            *_Destination = 0;
            return EINVAL;
        }
        for (ulong i = 0; i < _SizeInBytes; i++)
        {
            _Destination[i] = _Source[i];
            if (_Source[i] == 0)
                return 0;
        }
        *_Destination = 0;
        return ERANGE;
    }

    /// <summary>
    /// Appends _Source to the string in _Destination of _SizeInBytes bytes. Returns 0, EINVAL when
    /// the destination is not terminated within its size, or ERANGE (destination emptied) when the
    /// result does not fit.
    /// </summary>
    internal static unsafe int strcat_s(sbyte* _Destination, ulong _SizeInBytes, sbyte* _Source)
    {
        if (_Destination == null || _SizeInBytes == 0)
            return EINVAL;
        ulong nLen = 0;
        while (nLen < _SizeInBytes && _Destination[nLen] != 0)
            nLen++;
        if (nLen == _SizeInBytes || _Source == null)
        {
            *_Destination = 0;
            return EINVAL;
        }
        int nErr = strcpy_s(_Destination + nLen, _SizeInBytes - nLen, _Source);
        if (nErr != 0)
            *_Destination = 0;
        return nErr;
    }

    /// <summary>Wide version of strcpy_s; the size is in characters.</summary>
    internal static unsafe int wcscpy_s(char* _Destination, ulong _SizeInWords, char* _Source)
    {
        return wcsncpy_s(_Destination, _SizeInWords, _Source, _TRUNCATE - 1);
    }

    /// <summary>Wide version of strcat_s; the size is in characters.</summary>
    internal static unsafe int wcscat_s(char* _Destination, ulong _SizeInWords, char* _Source)
    {
        if (_Destination == null || _SizeInWords == 0)
            return EINVAL;
        ulong nLen = 0;
        while (nLen < _SizeInWords && _Destination[nLen] != 0)
            nLen++;
        if (nLen == _SizeInWords || _Source == null)
        {
            *_Destination = '\0';
            return EINVAL;
        }
        int nErr = wcscpy_s(_Destination + nLen, _SizeInWords - nLen, _Source);
        if (nErr != 0)
            *_Destination = '\0';
        return nErr;
    }

    /// <summary>
    /// Copies at most _MaxCount characters of _Source and always terminates. When the copy does
    /// not fit it returns ERANGE with the destination emptied, or with _TRUNCATE keeps what fits
    /// and returns STRUNCATE.
    /// </summary>
    internal static unsafe int wcsncpy_s(char* _Destination, ulong _SizeInWords, char* _Source, ulong _MaxCount)
    {
        if (_Destination == null || _SizeInWords == 0)
            return EINVAL;
        if (_Source == null)
        {
            *_Destination = '\0';
            return EINVAL;
        }
        ulong i = 0;
        while (i < _MaxCount && _Source[i] != '\0')
        {
            if (i == _SizeInWords - 1)
            {
                if (_MaxCount == _TRUNCATE)
                {
                    _Destination[i] = '\0';
                    return STRUNCATE;
                }
                *_Destination = '\0';
                return ERANGE;
            }
            _Destination[i] = _Source[i];
            i++;
        }
        _Destination[i] = '\0';
        return 0;
    }

    /// <summary>Seconds since 1970-01-01 UTC, also stored in *_Time when it is not null.</summary>
    internal static unsafe long _time64(long* _Time)
    {
        long nNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (_Time != null)
            *_Time = nNow;
        return nNow;
    }

    /// <summary>
    /// Breaks *_Time (seconds since 1970 UTC) into local time. Returns 0, or EINVAL for a null
    /// pointer or a negative time.
    /// </summary>
    internal static unsafe int _localtime64_s(tm* _Tm, long* _Time)
    {
        if (_Tm == null || _Time == null || *_Time < 0)
            return EINVAL;
        DateTime oLocal = DateTimeOffset.FromUnixTimeSeconds(*_Time).LocalDateTime;
        _Tm->tm_sec = oLocal.Second;
        _Tm->tm_min = oLocal.Minute;
        _Tm->tm_hour = oLocal.Hour;
        _Tm->tm_mday = oLocal.Day;
        _Tm->tm_mon = oLocal.Month - 1;
        _Tm->tm_year = oLocal.Year - 1900;
        _Tm->tm_wday = (int)oLocal.DayOfWeek;
        _Tm->tm_yday = oLocal.DayOfYear - 1;
        _Tm->tm_isdst = TimeZoneInfo.Local.IsDaylightSavingTime(oLocal) ? 1 : 0;
        return 0;
    }

    /// <summary>Reads the next byte of the stream's buffer, or EOF when none is left.</summary>
    internal static unsafe int fgetc(_iobuf* _Stream)
    {
        if (_Stream == null || _Stream->_cnt <= 0)
            return EOF;
        _Stream->_cnt--;
        return (byte)*_Stream->_ptr++;
    }

    /// <summary>Writes one byte into the stream's buffer; EOF when it is full.</summary>
    internal static unsafe int fputc(int _Character, _iobuf* _Stream)
    {
        if (_Stream == null || _Stream->_cnt <= 0)
            return EOF;
        _Stream->_cnt--;
        *_Stream->_ptr++ = (sbyte)_Character;
        return (byte)_Character;
    }

    /// <summary>
    /// Pushes a byte back in front of the read position; EOF for EOF itself or when the position
    /// is already at the start of the buffer.
    /// </summary>
    internal static unsafe int ungetc(int _Character, _iobuf* _Stream)
    {
        if (_Stream == null || _Character == EOF || _Stream->_ptr <= _Stream->_base)
            return EOF;
        *--_Stream->_ptr = (sbyte)_Character;
        _Stream->_cnt++;
        return (byte)_Character;
    }

    internal static float log10f(float _X)
    {
        return (float)Math.Log10(_X);
    }

    /// <summary>Raises the failed HRESULT as an exception (comdef's _com_error).</summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException(null, hr);
    }

    /// <summary>
    /// Destroys an exception_ptr. Nothing here captures an exception into one, so there is no
    /// exception object to release.
    /// </summary>
    internal static unsafe void __ExceptionPtrDestroy(std.exception_ptr* _Ptr)
    {
    }
}
