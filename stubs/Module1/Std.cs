/*
 * Stand-in for the C++ standard library types (MSVC's std namespace) that Module1 names. Its dead
 * STL helpers pass pointers to them and touch them only through casts to raw pointer slots, so
 * each is an empty unmanaged struct, sized where a node or list delete implies a size. The two
 * string bodies fb and fc have the layout (small buffer, size, capacity) that c_str reads.
 */
using System.Runtime.InteropServices;

namespace std
{
    internal struct _Container_base0 { }
    internal struct _Facet_base { }
    internal struct _Fake_allocator { }
    internal struct _Fake_proxy_ptr_impl { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base12 { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct aam { }
    internal struct adb { }
    internal struct adh { }
    internal struct adl { }
    internal struct adn { }
    internal struct adz { }
    internal struct aeh { }
    internal struct aff { }
    internal struct afv { }
    internal struct afx { }
    internal struct agb { }
    internal struct age { }
    internal struct agf { }
    internal struct agi { }

    /// <summary>List node holding a GraphEdge at offset 16 (DeallocateListNode).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct agj { }

    internal struct agm { }
    internal struct agq { }
    internal struct agr { }
    internal struct agw { }
    internal struct agx { }
    internal struct agz { }
    internal struct ahc { }
    internal struct aig { }
    internal struct aip { }
    internal struct aiq { }
    internal struct ait { }
    internal struct aiu { }
    internal struct aiy { }
    internal struct aiz { }
    internal struct aja { }
    internal struct ajb { }
    internal struct ajd { }
    internal struct ajh { }
    internal struct ajj { }
    internal struct ajk { }
    internal struct ajm { }
    internal struct ajn { }
    internal struct akg { }
    internal struct akh { }
    internal struct akk { }
    internal struct akl { }
    internal struct akm { }
    internal struct app { }
    internal struct apq { }
    internal struct apr { }
    internal struct aps { }

    /// <summary>V036 list node (FreeNodeV036).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct apt { }

    internal struct apu { }

    /// <summary>V001 list node (FreeNodeV001).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct apv { }

    internal struct apw { }
    internal struct apx { }
    internal struct apy { }
    internal struct apz { }
    internal struct aqa { }
    internal struct aqb { }
    internal struct aqc { }
    internal struct aqd { }
    internal struct aqe { }
    internal struct aqf { }
    internal struct aqg { }
    internal struct aqh { }
    internal struct aqi { }
    internal struct em { }
    internal struct en { }
    internal struct ex { }
    internal struct exception_ptr { }
    internal struct ey { }

    /// <summary>
    /// Wide string body (_String_val of std::wstring): 8 wide characters in place, or a pointer
    /// once the capacity reaches 8.
    /// </summary>
    internal unsafe struct fb
    {
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        internal struct _Bxty
        {
            [FieldOffset(0)] internal fixed char _Buf[8];
            [FieldOffset(0)] internal char* _Ptr;
        }

        internal _Bxty _Bx;
        internal ulong _Mysize;
        internal ulong _Myres;
    }

    /// <summary>
    /// Narrow string body (_String_val of std::string): 16 characters in place, or a pointer once
    /// the capacity reaches 16.
    /// </summary>
    internal unsafe struct fc
    {
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        internal struct _Bxty
        {
            [FieldOffset(0)] internal fixed sbyte _Buf[16];
            [FieldOffset(0)] internal sbyte* _Ptr;
        }

        internal _Bxty _Bx;
        internal ulong _Mysize;
        internal ulong _Myres;
    }

    internal struct fd { }
    internal struct fe { }
    internal struct fs { }
    internal struct hu { }
    internal struct ih { }
    internal struct iq { }

    /// <summary>List of void*: head node, size (DeleteVoidList deletes 0x10).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ir { }

    internal struct iy { }
    internal struct jj { }

    /// <summary>Node of that list: next, prev, value (FreeNodeVoidList deletes 0x18).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct jn { }

    internal struct jo { }
    internal struct jr { }
    internal struct js { }
    internal struct jt { }
    internal struct ju { }
    internal struct jv { }
    internal struct jy { }
    internal struct jz { }
    internal struct ka { }
    internal struct ma { }
    internal struct oc { }
    internal struct uu { }
    internal struct xd { }
    internal struct xt { }
}
