/*
 * Stand-in for the native CLinkedList of the configuration engine: a list of fixed-size records
 * (the element size is set by its Initialize), copied in and out of the callers' buffers. The
 * struct is the 40 bytes the forms allocate; its first field is the handle of the managed list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class CStandInLinkedList
{
    public int m_nElementSize;
    public List<byte[]> m_oElements = new List<byte[]>();
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct CLinkedList
{
    internal IntPtr m_hObject;

    internal static unsafe CLinkedList* Construct(CLinkedList* p)
    {
        if (p != null)
        {
            p->m_hObject = CStandInObjects.Add(new CStandInLinkedList());
        }
        return p;
    }

    /// <summary>
    /// Frees the list's records; the caller deletes the struct's memory.
    /// </summary>
    internal static unsafe void Destruct(CLinkedList* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hObject);
        }
    }

    private CStandInLinkedList List()
    {
        return CStandInObjects.Get<CStandInLinkedList>(m_hObject);
    }

    /// <summary>
    /// Sets the size of the records and empties the list.
    /// </summary>
    internal void Initialize(int nElementSize)
    {
        CStandInLinkedList o = List();
        o.m_nElementSize = nElementSize;
        o.m_oElements.Clear();
    }

    internal int Count()
    {
        return List().m_oElements.Count;
    }

    internal unsafe bool GetAt(int nIndex, void* pElement)
    {
        CStandInLinkedList o = List();
        if (nIndex < 0 || nIndex >= o.m_oElements.Count || pElement == null)
        {
            return false;
        }
        Marshal.Copy(o.m_oElements[nIndex], 0, (IntPtr)pElement, o.m_nElementSize);
        return true;
    }

    internal unsafe void SetAt(int nIndex, void* pElement)
    {
        CStandInLinkedList o = List();
        if (nIndex >= 0 && nIndex < o.m_oElements.Count && pElement != null)
        {
            Marshal.Copy((IntPtr)pElement, o.m_oElements[nIndex], 0, o.m_nElementSize);
        }
    }

    internal unsafe void Add(void* pElement)
    {
        CStandInLinkedList o = List();
        byte[] oElement = new byte[o.m_nElementSize];
        if (pElement != null)
        {
            Marshal.Copy((IntPtr)pElement, oElement, 0, o.m_nElementSize);
        }
        o.m_oElements.Add(oElement);
    }

    internal void RemoveAt(int nIndex)
    {
        CStandInLinkedList o = List();
        if (nIndex >= 0 && nIndex < o.m_oElements.Count)
        {
            o.m_oElements.RemoveAt(nIndex);
        }
    }

    internal void RemoveAll()
    {
        List().m_oElements.Clear();
    }

    internal void Swap(int nIndex1, int nIndex2)
    {
        List<byte[]> o = List().m_oElements;
        if (nIndex1 >= 0 && nIndex1 < o.Count && nIndex2 >= 0 && nIndex2 < o.Count)
        {
            byte[] oElement = o[nIndex1];
            o[nIndex1] = o[nIndex2];
            o[nIndex2] = oElement;
        }
    }
}
