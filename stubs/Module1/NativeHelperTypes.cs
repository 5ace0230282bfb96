/*
 * Stand-in for the obfuscated native helper types that Module1 names: the fixed character
 * buffers nested in a, the empty tag types whose nested __clr_placement_new_t selects one
 * placement-new overload each, and the 8-byte blocks ql, rm, rn and uf that hold a GCHandle to a
 * managed window (MainForm, PlaybackDlg, CLogFileDownloader, PlaybackForm) for native code.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Fixed native character buffers; the sizes are the capacities Module1 passes to the CRT copy
/// and append functions.
/// </summary>
internal static class a
{
    /// <summary>256 bytes (AppendAnsiString256, CopyAnsiString256).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    internal struct fq { }

    /// <summary>520 bytes (CopyAnsiString520, AppendAnsiString520).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)]
    internal struct fr { }

    /// <summary>256 wide characters (StringCopy, StringAppend).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 512)]
    internal struct hd { }

    /// <summary>32 bytes (CopyAnsiString32).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct lf { }

    /// <summary>5 bytes (CopyAnsiString5).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 5)]
    internal struct ll { }

    /// <summary>260 bytes, MAX_PATH (CopyAnsiPath, AppendAnsiPath).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 260)]
    internal struct mh { }

    /// <summary>520 wide characters (CopyWideString520, AppendWideString520, CopyWideStringCount520).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1040)]
    internal struct oe { }

    /// <summary>260 wide characters, MAX_PATH (CopyWidePath, AppendWidePath).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)]
    internal struct qb { }
}

internal struct aa { internal struct __clr_placement_new_t { } }
internal struct ab { internal struct __clr_placement_new_t { } }
internal struct ac { internal struct __clr_placement_new_t { } }
internal struct ad { internal struct __clr_placement_new_t { } }
internal struct ae { internal struct __clr_placement_new_t { } }
internal struct af { internal struct __clr_placement_new_t { } }
internal struct ag { internal struct __clr_placement_new_t { } }
internal struct ah { internal struct __clr_placement_new_t { } }
internal struct ai { internal struct __clr_placement_new_t { } }
internal struct aj { internal struct __clr_placement_new_t { } }
internal struct ak { internal struct __clr_placement_new_t { } }
internal struct al { internal struct __clr_placement_new_t { } }
internal struct am { internal struct __clr_placement_new_t { } }
internal struct an { internal struct __clr_placement_new_t { } }
internal struct ao { internal struct __clr_placement_new_t { } }
internal struct ap { internal struct __clr_placement_new_t { } }
internal struct ar { internal struct __clr_placement_new_t { } }
internal struct au { internal struct __clr_placement_new_t { } }
internal struct ax { internal struct __clr_placement_new_t { } }
internal struct az { internal struct __clr_placement_new_t { } }
internal struct bb { internal struct __clr_placement_new_t { } }
internal struct bc { internal struct __clr_placement_new_t { } }
internal struct bd { internal struct __clr_placement_new_t { } }
internal struct bf { internal struct __clr_placement_new_t { } }
internal struct bg { internal struct __clr_placement_new_t { } }
internal struct bj { internal struct __clr_placement_new_t { } }
internal struct bk { internal struct __clr_placement_new_t { } }
internal struct bl { internal struct __clr_placement_new_t { } }
internal struct bn { internal struct __clr_placement_new_t { } }
internal struct bo { internal struct __clr_placement_new_t { } }
internal struct br { internal struct __clr_placement_new_t { } }
internal struct bs { internal struct __clr_placement_new_t { } }
internal struct i { internal struct __clr_placement_new_t { } }
internal struct j { internal struct __clr_placement_new_t { } }
internal struct k { internal struct __clr_placement_new_t { } }
internal struct n { internal struct __clr_placement_new_t { } }
internal struct o { internal struct __clr_placement_new_t { } }
internal struct q { internal struct __clr_placement_new_t { } }
internal struct z { internal struct __clr_placement_new_t { } }

/// <summary>GCHandle holder for MainForm (notification callbacks).</summary>
internal struct ql { internal System.IntPtr m_hHandle; }

/// <summary>GCHandle holder for ClientInterface.PlaybackDlg.</summary>
internal struct rm { internal System.IntPtr m_hHandle; }

/// <summary>GCHandle holder for CLogFileDownloader.</summary>
internal struct rn { internal System.IntPtr m_hHandle; }

/// <summary>GCHandle holder for PlaybackForm (video callbacks).</summary>
internal struct uf { internal System.IntPtr m_hHandle; }
