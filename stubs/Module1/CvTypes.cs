/*
 * Stand-in for the OpenCV (cv, cv.detail) and FLANN (cvflann.anyimpl) types that Module1's dead
 * container helpers name. Only pointers to them are passed around, so they are empty structs,
 * sized where Module1's allocators imply an element size.
 */
using System.Runtime.InteropServices;

namespace cv
{
    internal struct xk { }
    /// <summary>32 bytes (AllocateElements).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct yl { }
    /// <summary>28 bytes (AllocateKeyPoints).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct KeyPoint { }
    /// <summary>16 bytes (AllocateDMatches).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct DMatch { }

    namespace detail
    {
        /// <summary>224 bytes (AllocateCameraParams).</summary>
        [StructLayout(LayoutKind.Sequential, Size = 224)]
        internal struct CameraParams { }
        internal struct GraphEdge { }
    }
}

namespace cvflann.anyimpl
{
    internal struct ain { }
    internal struct aio { }
    internal struct base_any_policy { }
}
