/*
 * The engine's objects are unmanaged structs (the client holds pointers to them); each one's first
 * field is a handle into this table, which holds the managed object doing its work.
 */
using System.Collections.Generic;

internal static class CStandInHandles
{
    private static readonly Dictionary<int, object> m_oObjects = new Dictionary<int, object>();
    private static int m_nNext = 1;

    public static int Add(object o)
    {
        lock (m_oObjects)
        {
            int n = m_nNext++;
            m_oObjects[n] = o;
            return n;
        }
    }

    public static object Get(int nHandle)
    {
        lock (m_oObjects)
        {
            object o;
            return m_oObjects.TryGetValue(nHandle, out o) ? o : null;
        }
    }

    public static void Remove(int nHandle)
    {
        lock (m_oObjects)
        {
            m_oObjects.Remove(nHandle);
        }
    }
}
