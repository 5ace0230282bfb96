/*
 * Stand-in for the configuration engine's native records and handles that the configurator's
 * forms hold pointers to: window and module handles, the wizard's per-camera record, the drive
 * list, the licence, network and record-resolution records, the preset and pattern items, the
 * error message (the registration, user account and notification records are in SystemRecords).
 * Their sizes are those the forms allocate and free; fields are given where the forms or the
 * stand-ins read them.
 */
using System;
using System.Runtime.InteropServices;

public struct HWND__
{
}

public struct HINSTANCE__
{
}

/// <summary>
/// One camera as the setup wizard edits it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct stCfgFileWizardCamera
{
    public fixed sbyte strName[256];
    public int nCameraID;
    /// <summary>
    /// BriveVan.ECameraType.
    /// </summary>
    public byte nType;
    public byte bThermal;
    /// <summary>
    /// BriveVan.ECamConnectionType.
    /// </summary>
    public byte nConnectionType;
    public byte bHomeSet;
    public int nBrandId;
    public int nModelId;
    public int nProtocolId;
    public fixed sbyte strAddress[256];
    public int nPort;
    public int nDataPort;
    public fixed sbyte strUsername[64];
    public fixed sbyte strPassword[64];
    public fixed sbyte strRtspUrl[256];
    public int nStreamProfile;
    public int nSerialPort;
    public int nBaudRate;
    public int nPtzMode;
    public int nTrackingType;
    public float fHomePan;
    public float fHomeTilt;
    public float fHomeZoom;
    public fixed sbyte strHomeName[64];
}

/// <summary>
/// The recorder's local drives (26 of 257 bytes: the name, then 1 when recording may use it).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 6682)]
public unsafe struct stDrivesInfo
{
    public const int MAX_DRIVES = 26;
    public const int DRIVE_SIZE = 257;
    public fixed sbyte m_oDrives[MAX_DRIVES * DRIVE_SIZE];
}

[StructLayout(LayoutKind.Sequential)]
public struct stLicenseInfo
{
    public byte bRegistered;
    public int nDaysLeft;
    public int nCameraCount;
    public int nPtzCount;
    public int nAnalyticsCount;
}

[StructLayout(LayoutKind.Sequential)]
public struct stNetworkSettings
{
    public int nControlPort;
    public int nStreamPort;
    public int nRtspPort;
    public int nHttpPort;
}

/// <summary>
/// The record resolutions of a camera (stRecordRes, at most MAX_RES).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 452)]
public unsafe struct stSupportedRecordRes
{
    public const int MAX_RES = 56;
    public int nCount;
    public fixed byte oRes[MAX_RES * 8];

    public stRecordRes Get(int nIndex)
    {
        fixed (byte* p = oRes)
        {
            return ((stRecordRes*)p)[nIndex];
        }
    }

    public void Add(EResolutionLevel eLevel, bool bAvgSize, int nWidth, int nHeight)
    {
        if (nCount < 0 || nCount >= MAX_RES)
        {
            return;
        }
        fixed (byte* p = oRes)
        {
            stRecordRes* pRes = (stRecordRes*)p + nCount;
            pRes->nLevel = (byte)eLevel;
            pRes->bAvgSize = (byte)(bAvgSize ? 1 : 0);
            pRes->nWidth = (ushort)nWidth;
            pRes->nHeight = (ushort)nHeight;
        }
        nCount++;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
public unsafe struct stCfgFilePreset
{
    public fixed sbyte strName[256];
    /// <summary>
    /// The camera's position of the preset.
    /// </summary>
    public float fPan;
    public float fTilt;
    public float fZoom;
}

[StructLayout(LayoutKind.Sequential, Size = 2096)]
public struct CVstErrorMessage
{
}

[StructLayout(LayoutKind.Sequential, Size = 364)]
public unsafe struct stCfgFileProfile
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 8468)]
public unsafe struct stCfgTourPattern
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 74424)]
public unsafe struct stCfgAlarmPattern
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 288)]
public unsafe struct stCfgZonePattern
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 260)]
public unsafe struct stCfgFileVideoAdjustPattern
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 386)]
public unsafe struct stCfgFileMotionZonePattern
{
    public fixed sbyte strName[256];
}

[StructLayout(LayoutKind.Sequential, Size = 260)]
public unsafe struct stCfgCameraPattern
{
    public fixed sbyte strName[256];
}
