/*
 * Stand-in for CVstBasicTools, the native basic-tools class whose tick count and secure string
 * copy MainForm calls. Both forward to Module1's C runtime stand-ins.
 */
internal class CVstBasicTools
{
    /// <summary>Milliseconds since the system started (wraps after about 49.7 days).</summary>
    public static uint GetTickCount()
    {
        return Module1.GetTickCount();
    }

    /// <summary>strcpy_s: 0 on success, EINVAL or ERANGE (destination emptied) otherwise.</summary>
    public static unsafe int strcpy_s(sbyte* _Destination, ulong _SizeInBytes, sbyte* _Source)
    {
        return Module1.strcpy_s(_Destination, _SizeInBytes, _Source);
    }
}
