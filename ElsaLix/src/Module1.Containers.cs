internal partial class Module1
{
    /// <summary>
    /// Treats the pair's storage as a std.ajm and initializes it through ivz. The tag and _Val1
    /// arguments are never read, and the same pointer is returned so calls can be chained.
    /// </summary>
    internal unsafe static std.agw* ConstructCompressedPairA(std.agw* pair, std._One_then_variadic_args_t tag, std.agb* _Val1)
    {
        ivz((std.ajm*)pair);
        return pair;
    }

    /// <summary>
    /// Identity forwarders like this one return their argument unchanged and do no allocation,
    /// copying or null check.
    /// </summary>
    internal unsafe static std.adn* ForwardIntAllocator(std.adn* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps in a new pointer and returns the previous one. The replacement is read through a void
    /// pointer and cast to int*, and whatever the old pointer referred to is left to the caller.
    /// </summary>
    internal unsafe static int* ExchangeIntPointer(int** _Val, void** _New_val)
    {
        int* old = *_Val;
        *_Val = (int*)*_New_val;
        return old;
    }

    /// <summary>
    /// Reads the pointer values stored at _First, _Last and _Al and passes them to iwa, with the
    /// pair viewed as a std.ajn. _Val1 and the tag are ignored.
    /// </summary>
    internal unsafe static std.agx* ConstructCompressedPairRange(std.agx* pair, std._One_then_variadic_args_t tag, std.adn* _Val1, int** _First, int** _Last, int** _Al)
    {
        iwa((std.ajn*)pair, *_First, *_Last, *_Al);
        return pair;
    }

    /// <summary>
    /// Calls the one-argument form of iwa, so unlike ConstructCompressedPairRange no range is
    /// handed over.
    /// </summary>
    internal unsafe static std.agx* ConstructCompressedPairB(std.agx* pair, std._One_then_variadic_args_t tag, std.adn* _Val1)
    {
        iwa((std.ajn*)pair);
        return pair;
    }

    /// <summary>
    /// The body is empty, so no element in the range is touched and no memory is released.
    /// </summary>
    internal unsafe static void DestroyElementRange(cv.yl* _First, cv.yl* _Last, std.aeh* _Al)
    {
    }

    /// <summary>
    /// Copies the node pointer itself, not the node, so both slots then refer to the same node.
    /// </summary>
    internal unsafe static void AssignNodePointer(std.agj** _Obj, std.agj** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Passes the fixed size 32 to the sized delete and never uses the allocator argument.
    /// GetIteratorValue reads the node's value at offset 16 inside these 32 bytes.
    /// </summary>
    internal unsafe static void DeallocateListNode(std.agi* _Al, std.agj* _Ptr)
    {
        delete((void*)_Ptr, 32ul);
    }

    internal unsafe static void DestroyFloatRange(float* _First, float* _Last, std.agm* _Al)
    {
    }

    internal unsafe static std.adb* ForwardStringAllocator(std.adb* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyKeyPointRange(cv.KeyPoint* _First, cv.KeyPoint* _Last, std.afv* _Al)
    {
    }

    internal unsafe static void DestroyDMatchRange(cv.DMatch* _First, cv.DMatch* _Last, std.afx* _Al)
    {
    }

    internal unsafe static void DestroyByteRange(byte* _First, byte* _Last, std.agb* _Al)
    {
    }

    internal unsafe static void DestroyIntRange(int* _First, int* _Last, std.adn* _Al)
    {
    }

    /// <summary>
    /// Converts an element count into a byte count for 32-byte elements. The limit
    /// 576460752303423487 is ulong.MaxValue divided by 32, so the largest accepted count gives
    /// 18446744073709551584 bytes and the product cannot wrap. Larger counts cause a call to ftl
    /// before the multiplication.
    /// </summary>
    internal static ulong GetSizeOf32(ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            ftl();
        }
        return _Count * 32ul;
    }

    /// <summary>
    /// Views the policy as a cvflann base_any_policy and passes it to ive. DestroyAnyPolicyB below
    /// does the same for the aio policy type.
    /// </summary>
    internal unsafe static void DestroyAnyPolicyA(cvflann.anyimpl.ain* policy)
    {
        ive((cvflann.anyimpl.base_any_policy*)policy);
    }

    /// <summary>
    /// Nothing is read from other, and target is returned with its contents unchanged. CopyAssignB
    /// and CopyAssignC behave the same way.
    /// </summary>
    internal unsafe static std.aff* CopyAssignA(std.aff* target, std.aff* other)
    {
        return target;
    }

    internal unsafe static std.adh* CopyAssignB(std.adh* target, std.adh* other)
    {
        return target;
    }

    internal unsafe static std.adl* CopyAssignC(std.adl* target, std.adl* other)
    {
        return target;
    }

    internal unsafe static void DestroyAnyPolicyB(cvflann.anyimpl.aio* policy)
    {
        ive((cvflann.anyimpl.base_any_policy*)policy);
    }

    /// <summary>
    /// Reads the first eight bytes of the container as a pointer-sized value. Zero means nothing is
    /// held, so ivp is called only for a non-zero value. The ReleaseContainer variants below repeat
    /// this pattern, each with its own release routine.
    /// </summary>
    internal unsafe static void ReleaseContainerA(std.aip* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivp(pointer);
        }
    }

    internal unsafe static void ReleaseContainerB(std.aiq* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivo(pointer);
        }
    }

    internal unsafe static void ReleaseContainerC(std.ait* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivn(pointer);
        }
    }

    internal unsafe static void ReleaseContainerD(std.aiu* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivm(pointer);
        }
    }

    internal unsafe static void ReleaseContainerE(std.aiy* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivl(pointer);
        }
    }

    internal unsafe static void ReleaseContainerF(std.aiz* container)
    {
        ulong pointer = (ulong)(*(long*)container);
        if (pointer != 0ul)
        {
            ivk(pointer);
        }
    }

    /// <summary>
    /// Writes the character into the first byte of target and returns target for chaining.
    /// </summary>
    internal unsafe static std.aig* AssignChar(std.aig* target, sbyte _Ch)
    {
        *(sbyte*)target = _Ch;
        return target;
    }

    internal unsafe static std.agm* ForwardFloatAllocator(std.agm* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns the list's own address, typed as the node allocator, without any offset.
    /// </summary>
    internal unsafe static std.agi* AsNodeAllocatorA(std.aam* list)
    {
        return (std.agi*)list;
    }

    /// <summary>
    /// Copies the list's first eight bytes into the iterator; this is the node address that
    /// IteratorsEqual compares and GetIteratorValue offsets. The result buffer is supplied and
    /// returned by the caller.
    /// </summary>
    internal unsafe static std.xd* MakeIteratorFromList(std.aam* list, std.xd* result)
    {
        *(long*)result = *(long*)list;
        return result;
    }

    /// <summary>
    /// Only the node pointer is stored. _Plist is not recorded, so the iterator keeps no link back
    /// to its list.
    /// </summary>
    internal unsafe static std.xd* ConstructListIterator(std.xd* iterator, std.agj* _Pnode, std.ajd* _Plist)
    {
        *(std.agj**)iterator = _Pnode;
        return iterator;
    }

    /// <summary>
    /// Returns the same limit that AllocateCameraParams and GetSizeOf224 check: the largest count
    /// whose size at 224 bytes each, 18446744073709551488 bytes, still fits in a ulong. The
    /// Max...Count methods below likewise match the limits for 32-, 28-, 16- and 4-byte elements.
    /// </summary>
    internal unsafe static ulong MaxCameraParamsCount(std.adz* allocator)
    {
        return 82351536043346212ul;
    }

    internal unsafe static ulong MaxElementCount(std.aeh* allocator)
    {
        return 576460752303423487ul;
    }

    internal unsafe static std.agi* AsNodeAllocatorB(std.agz* list)
    {
        return (std.agi*)list;
    }

    internal unsafe static ulong MaxKeyPointCount(std.afv* allocator)
    {
        return 658812288346769700ul;
    }

    internal unsafe static ulong MaxDMatchCount(std.afx* allocator)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// Each byte element is one byte, so every count fits, and AllocateBytes applies no limit.
    /// </summary>
    internal unsafe static ulong MaxByteCount(std.agb* allocator)
    {
        return ulong.MaxValue;
    }

    internal unsafe static ulong MaxIntCount(std.adn* allocator)
    {
        return 4611686018427387903ul;
    }

    internal unsafe static double* ForwardDoublePointer(double* _Arg)
    {
        return _Arg;
    }

    internal unsafe static byte** ForwardBytePointerRef(byte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int** ForwardIntPointerRef(int** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.adz* ForwardCameraParamsAllocator(std.adz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.detail.CameraParams** ForwardCameraParamsPointerRef(cv.detail.CameraParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This and the other Unwrap and Load methods read the pointer stored at the given address;
    /// none of them checks for null.
    /// </summary>
    internal unsafe static cv.detail.CameraParams* UnwrapCameraParams(cv.detail.CameraParams** _It)
    {
        return *_It;
    }

    internal unsafe static std.aeh* ForwardElementAllocator(std.aeh* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.yl** ForwardElementPointerRef(cv.yl** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.yl* UnwrapElement(cv.yl** _It)
    {
        return *_It;
    }

    internal unsafe static cv.KeyPoint** ForwardKeyPointPointerRef(cv.KeyPoint** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.KeyPoint* UnwrapKeyPoint(cv.KeyPoint** _It)
    {
        return *_It;
    }

    internal unsafe static std.afv* ForwardKeyPointAllocator(std.afv* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.KeyPoint** ForwardKeyPointPointerRef2(cv.KeyPoint** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.KeyPoint* LoadKeyPoint(cv.KeyPoint** _Val)
    {
        return *_Val;
    }

    internal unsafe static cv.DMatch** ForwardDMatchPointerRef(cv.DMatch** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.DMatch* UnwrapDMatch(cv.DMatch** _It)
    {
        return *_It;
    }

    internal unsafe static std.afx* ForwardDMatchAllocator(std.afx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.DMatch** ForwardDMatchPointerRef2(cv.DMatch** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.DMatch* LoadDMatch(cv.DMatch** _Val)
    {
        return *_Val;
    }

    internal unsafe static std.agb* ForwardByteAllocator(std.agb* _Arg)
    {
        return _Arg;
    }

    internal unsafe static byte** ForwardBytePointerRef2(byte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest through htz. It then returns the position just past the last
    /// written byte, computed from the range length rather than taken from htz. For example,
    /// copying 10 bytes to address d returns d + 10.
    /// </summary>
    internal unsafe static byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest, std.agb* _Al)
    {
        htz(_First, _Last, _Dest);
        return _Dest + (_Last - _First);
    }

    internal unsafe static byte* UnwrapByte(byte** _It)
    {
        return *_It;
    }

    internal unsafe static byte* LoadByte(byte** _Val)
    {
        return *_Val;
    }

    internal unsafe static std.adn* ForwardIntAllocator2(std.adn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static int** ForwardIntPointerRef2(int** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int** ForwardIntPointerRef3(int** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* UnwrapInt(int** _It)
    {
        return *_It;
    }

    internal unsafe static int* LoadInt(int** _Val)
    {
        return *_Val;
    }

    internal unsafe static cv.detail.CameraParams* ForwardCameraParams(cv.detail.CameraParams* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std.agj** ForwardNodeRef(std.agj** _Val)
    {
        return _Val;
    }

    internal unsafe static std.agj** ForwardNodeRef2(std.agj** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Behaves the same as DeallocateListNode: it frees with the fixed size 32 and ignores the
    /// allocator.
    /// </summary>
    internal unsafe static void DeallocateListNode2(std.agi* _Al, std.agj* _Ptr)
    {
        delete((void*)_Ptr, 32ul);
    }

    internal unsafe static void DestroyNodePointer(std.agj** _Obj)
    {
    }

    /// <summary>
    /// Converts a count into a byte count for 16-byte elements. 1152921504606846975 is
    /// ulong.MaxValue divided by 16, so accepted counts never overflow; larger counts reach ftl
    /// first.
    /// </summary>
    internal static ulong GetSizeOf16(ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            ftl();
        }
        return _Count * 16ul;
    }

    /// <summary>
    /// Reads the count through the pointer and defers to AllocateCameraParams. The other
    /// Allocate...For methods below do the same for their element types.
    /// </summary>
    internal unsafe static cv.detail.CameraParams* AllocateCameraParamsFor(std.adz* _Al, ulong* _Count)
    {
        return AllocateCameraParams(_Al, *_Count);
    }

    internal unsafe static cv.yl* AllocateElementsFor(std.aeh* _Al, ulong* _Count)
    {
        return AllocateElements(_Al, *_Count);
    }

    internal unsafe static cv.KeyPoint* AllocateKeyPointsFor(std.afv* _Al, ulong* _Count)
    {
        return AllocateKeyPoints(_Al, *_Count);
    }

    internal unsafe static cv.DMatch* AllocateDMatchesFor(std.afx* _Al, ulong* _Count)
    {
        return AllocateDMatches(_Al, *_Count);
    }

    internal unsafe static byte* AllocateBytesFor(std.agb* _Al, ulong* _Count)
    {
        return AllocateBytes(_Al, *_Count);
    }

    internal unsafe static int* AllocateIntsFor(std.adn* _Al, ulong* _Count)
    {
        return AllocateInts(_Al, *_Count);
    }

    internal unsafe static void DestroyEmptyA(std.akg* container)
    {
    }

    internal unsafe static void DestroyEmptyB(std.akh* container)
    {
    }

    internal unsafe static void DestroyEmptyC(std.akk* container)
    {
    }

    internal unsafe static void DestroyEmptyD(std.akl* container)
    {
    }

    internal unsafe static void DestroyEmptyE(std.akm* container)
    {
    }

    internal unsafe static cv.detail.CameraParams* AllocateCameraParams(std.adz* allocator, ulong _Count)
    {
        if (_Count > 82351536043346212ul)
        {
            ftl();
        }
        ulong size = _Count * 224ul;
        void* memory;
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = fwu(size);
        }
        else
        {
            memory = @new(size);
        }
        return (cv.detail.CameraParams*)memory;
    }

    internal unsafe static cv.yl* AllocateElements(std.aeh* allocator, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            ftl();
        }
        ulong size = _Count * 32ul;
        void* memory;
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = fwu(size);
        }
        else
        {
            memory = @new(size);
        }
        return (cv.yl*)memory;
    }

    internal unsafe static cv.KeyPoint* AllocateKeyPoints(std.afv* allocator, ulong _Count)
    {
        if (_Count > 658812288346769700ul)
        {
            ftl();
        }
        ulong size = _Count * 28ul;
        void* memory;
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = fwu(size);
        }
        else
        {
            memory = @new(size);
        }
        return (cv.KeyPoint*)memory;
    }

    internal unsafe static cv.DMatch* AllocateDMatches(std.afx* allocator, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            ftl();
        }
        ulong size = _Count * 16ul;
        void* memory;
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = fwu(size);
        }
        else
        {
            memory = @new(size);
        }
        return (cv.DMatch*)memory;
    }

    internal unsafe static byte* AllocateBytes(std.agb* allocator, ulong _Count)
    {
        void* memory;
        if (_Count == 0ul)
        {
            memory = null;
        }
        else if (_Count >= 4096ul)
        {
            memory = fwu(_Count);
        }
        else
        {
            memory = @new(_Count);
        }
        return (byte*)memory;
    }

    internal unsafe static int* AllocateInts(std.adn* allocator, ulong _Count)
    {
        if (_Count > 4611686018427387903ul)
        {
            ftl();
        }
        ulong size = _Count * 4ul;
        void* memory;
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = fwu(size);
        }
        else
        {
            memory = @new(size);
        }
        return (int*)memory;
    }

    internal unsafe static cv.detail.CameraParams** ForwardCameraParamsPointerRef2(cv.detail.CameraParams** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.yl** ForwardElementPointerRef2(cv.yl** _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.KeyPoint* ForwardKeyPoint(cv.KeyPoint* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cv.DMatch* ForwardDMatch(cv.DMatch* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static byte* ForwardByte(byte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static int* ForwardInt(int* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cv.detail.GraphEdge* ForwardGraphEdge(cv.detail.GraphEdge* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyGraphEdge(std.agi* allocator, cv.detail.GraphEdge* _Ptr)
    {
    }

    /// <summary>
    /// Converts a count into a byte count for 224-byte elements, calling ftl first for counts whose
    /// product would exceed ulong.MaxValue.
    /// </summary>
    internal static ulong GetSizeOf224(ulong _Count)
    {
        if (_Count > 82351536043346212ul)
        {
            ftl();
        }
        return _Count * 224ul;
    }

    /// <summary>
    /// The 28-byte limit is ulong.MaxValue divided by 28, rounded down, so the largest product is
    /// 18446744073709551600.
    /// </summary>
    internal static ulong GetSizeOf28(ulong _Count)
    {
        if (_Count > 658812288346769700ul)
        {
            ftl();
        }
        return _Count * 28ul;
    }

    /// <summary>
    /// The 4-byte limit 4611686018427387903 is ulong.MaxValue divided by 4.
    /// </summary>
    internal static ulong GetSizeOf4(ulong _Count)
    {
        if (_Count > 4611686018427387903ul)
        {
            ftl();
        }
        return _Count * 4ul;
    }

    /// <summary>
    /// Two iterators are equal exactly when they hold the same node address.
    /// </summary>
    internal unsafe static bool IteratorsEqual(std.xd* iterator, std.xd* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// The value lies 16 bytes past the node's start address. For example, a node at 4096 yields a
    /// GraphEdge pointer of 4112.
    /// </summary>
    internal unsafe static cv.detail.GraphEdge* GetIteratorValue(std.xd* iterator)
    {
        return (cv.detail.GraphEdge*)(*(long*)iterator + 16L);
    }

    /// <summary>
    /// Neither allocator method copies anything; each returns target unchanged.
    /// </summary>
    internal unsafe static std.agi* CopyNodeAllocator(std.agi* target, std.agi* _Al)
    {
        return target;
    }

    internal unsafe static std.agi* AssignNodeAllocator(std.agi* target, std.agi* other)
    {
        return target;
    }

    internal unsafe static cv.detail.CameraParams* ForwardCameraParams2(cv.detail.CameraParams* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs a CameraParams at _Ptr from source through iwb; the allocator is not used.
    /// </summary>
    internal unsafe static void ConstructCameraParams(std.adz* allocator, cv.detail.CameraParams* _Ptr, cv.detail.CameraParams* source)
    {
        iwb(_Ptr, source);
    }

    internal unsafe static cv.yl* ForwardElement(cv.yl* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cv.yl* ForwardElement2(cv.yl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs a cv.yl at _Ptr from source through ksn, again without using the allocator.
    /// </summary>
    internal unsafe static void ConstructElement(std.aeh* allocator, cv.yl* _Ptr, cv.yl* source)
    {
        ksn(_Ptr, source);
    }

    internal unsafe static cv.KeyPoint* ForwardKeyPoint2(cv.KeyPoint* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.DMatch* ForwardDMatch2(cv.DMatch* _Arg)
    {
        return _Arg;
    }

    internal unsafe static byte* ForwardByte2(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one byte; ConstructInt below copies one int the same way.
    /// </summary>
    internal unsafe static void ConstructByte(std.agb* allocator, byte* _Ptr, byte* source)
    {
        *_Ptr = *source;
    }

    internal unsafe static int* ForwardInt2(int* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructInt(std.adn* allocator, int* _Ptr, int* source)
    {
        *_Ptr = *source;
    }

    internal unsafe static std.xd* ForwardIterator(std.xd* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void AssignNodePointer2(std.agj** _Obj, std.agj** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Replaces the stored node pointer and returns the old one. ExchangeNodePointer2 is identical.
    /// </summary>
    internal unsafe static std.agj* ExchangeNodePointer(std.agj** _Val, std.agj** _New_val)
    {
        std.agj* old = *_Val;
        *_Val = *_New_val;
        return old;
    }

    /// <summary>
    /// This is the exact negation of IteratorsEqual: the node addresses are compared.
    /// </summary>
    internal unsafe static bool IteratorsDiffer(std.xd* iterator, std.xd* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    internal unsafe static std.agj* ExchangeNodePointer2(std.agj** _Val, std.agj** _New_val)
    {
        std.agj* old = *_Val;
        *_Val = *_New_val;
        return old;
    }

    internal unsafe static std.agj** ForwardNodeRef3(std.agj** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.agi* ForwardNodeAllocator(std.agi* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cv.detail.GraphEdge* ForwardGraphEdge2(cv.detail.GraphEdge* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void AssignNodePointer3(std.agj** _Obj, std.agj** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Stores the new count and returns the previous one.
    /// </summary>
    internal unsafe static ulong ExchangeCount(ulong* _Val, ulong* _New_val)
    {
        ulong old = *_Val;
        *_Val = *_New_val;
        return old;
    }

    /// <summary>
    /// The replacement is read as a void pointer and cast to the node type before it is stored.
    /// </summary>
    internal unsafe static std.agj* ExchangeNodeFromVoid(std.agj** _Val, void** _New_val)
    {
        std.agj* old = *_Val;
        *_Val = (std.agj*)*_New_val;
        return old;
    }

    internal unsafe static std.agj** ForwardNodeRef4(std.agj** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The placement form of delete does nothing.
    /// </summary>
    internal unsafe static void delete(void* _Block, void* _Where, bg.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// The placement form of new returns _Where unchanged. It ignores size and allocates nothing.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, bg.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Passes nTargetFps to both of hwd's first two rate arguments. When the caller gives no
    /// estimate, 30 is used as the estimated capture rate.
    /// </summary>
    internal unsafe static void InitFpsCounter(CFpsCounter* pFpsCounter, int nTargetFps)
    {
        hwd(pFpsCounter, nTargetFps, nTargetFps, 30);
    }

    internal unsafe static void InitFpsCounter(CFpsCounter* pFpsCounter, int nTargetFps, int nEstimatedCaptureFps)
    {
        hwd(pFpsCounter, nTargetFps, nTargetFps, nEstimatedCaptureFps);
    }

    /// <summary>
    /// Seeds the counter with the current GetTickCount value. That value is in milliseconds since
    /// system start and is 32-bit, so it wraps after about 49.7 days.
    /// </summary>
    internal unsafe static void StartFpsCounter(CFpsCounter* pFpsCounter)
    {
        hwf(pFpsCounter, GetTickCount());
    }

    /// <summary>
    /// Samples the tick count and passes it to hwj with false. The overload below takes a
    /// caller-supplied tick, which has to be on the same GetTickCount clock for the comparison to
    /// match.
    /// </summary>
    internal unsafe static bool IsFrameDue(CFpsCounter* pFpsCounter)
    {
        uint num = GetTickCount();
        return hwj(pFpsCounter, num, false);
    }

    internal unsafe static bool IsFrameDue(CFpsCounter* pFpsCounter, uint tkFrameTime)
    {
        return hwj(pFpsCounter, tkFrameTime, false);
    }

    /// <summary>
    /// Rounds half away from zero: 2.5 gives 3, 2.4 gives 2, -2.5 gives -3 and -2.4 gives -2. The
    /// cast truncates toward zero, which is why negative values subtract 0.5 instead of adding it.
    /// </summary>
    internal static int RoundToInt(double d)
    {
        int result;
        if (d < 0.0)
        {
            result = (int)(d - 0.5);
        }
        else
        {
            result = (int)(d + 0.5);
        }
        return result;
    }

    /// <summary>
    /// Truncates x toward zero to a whole multiple of precision. For example, 7.38 with precision
    /// 0.1 gives 73 * 0.1 = 7.3, up to floating error, and -7.38 gives -7.3. The quotient passes
    /// through an int cast.
    /// </summary>
    internal static double TruncateDouble(double x, double precision)
    {
        return (int)(x / precision) * precision;
    }

    /// <summary>
    /// Maps a percentage onto [nMin, nMax]. The percent is clamped to 0..100, and with bReverse it
    /// is mirrored, so 0% maps to nMax. The span is scaled in float and rounded half away from zero
    /// before nMin is added. For example, nMin 10, nMax 50 and 25% give 40 * 25 / 100 = 10, so the
    /// result is 20; reversed, 75% gives 30, so the result is 40. If nMax is below nMin the span is
    /// negative: 50, 10 and 25% give -10 + 50 = 40.
    /// </summary>
    internal unsafe static int PercentToRange(int nPercent, int nMin, int nMax, bool bReverse)
    {
        nPercent = ((nPercent < 0) ? 0 : ((nPercent > 100) ? 100 : nPercent));
        if (bReverse)
        {
            nPercent = 100 - nPercent;
        }
        float num = (float)((double)(float)(nMax - nMin) * (double)(float)nPercent / 100.0);
        int result;
        if (num < 0f)
        {
            result = (int)(num - 0.5) + nMin;
        }
        else
        {
            result = (int)(num + 0.5) + nMin;
        }
        return result;
    }

    /// <summary>
    /// Clamps and mirrors the percent the same way but does not round: nMin 0, nMax 2 and 25% give
    /// 0.5.
    /// </summary>
    internal unsafe static float PercentToRange(float fPercent, float fMin, float fMax, bool bReverse)
    {
        fPercent = ((fPercent < 0f) ? 0f : ((fPercent > 100f) ? 100f : fPercent));
        if (bReverse)
        {
            fPercent = 100f - fPercent;
        }
        return (float)((double)(float)((double)(fMax - fMin) * fPercent / 100.0) + (double)fMin);
    }

    /// <summary>
    /// Computes nPercent percent of nValue in double and rounds half away from zero. nPercent is
    /// not clamped, so 150 gives one and a half times the value. For example, 200 at 15 gives 30, 7
    /// at 50 gives 3.5 and so 4, and -7 at 50 gives -4.
    /// </summary>
    internal unsafe static int GetPercentageOf(int nValue, int nPercent)
    {
        double num = unchecked((double)nValue * (double)nPercent / 100.0);
        int result;
        if (num < 0.0)
        {
            result = (int)(num - 0.5);
        }
        else
        {
            result = (int)(num + 0.5);
        }
        return result;
    }

    /// <summary>
    /// On a tie val1 is returned.
    /// </summary>
    internal static int MinValue(int val1, int val2)
    {
        return (val1 <= val2) ? val1 : val2;
    }

    /// <summary>
    /// Any comparison with NaN is false, so a NaN argument in val2 is returned while a NaN in val1
    /// is passed over; the result depends on argument order. MaxValue for float behaves the same
    /// way.
    /// </summary>
    internal static float MinValue(float val1, float val2)
    {
        return (val1 <= val2) ? val1 : val2;
    }

    internal static int MaxValue(int val1, int val2)
    {
        return (val1 >= val2) ? val1 : val2;
    }

    internal static float MaxValue(float val1, float val2)
    {
        return (val1 >= val2) ? val1 : val2;
    }

    /// <summary>
    /// Orders the two values into min and max. When they are equal, both outputs receive the same
    /// value.
    /// </summary>
    internal unsafe static void MinMaxValue(int val1, int val2, int* min, int* max)
    {
        if (val1 <= val2)
        {
            *min = val1;
            *max = val2;
        }
        else
        {
            *min = val2;
            *max = val1;
        }
    }

    internal unsafe static void MinMaxValue(float val1, float val2, float* min, float* max)
    {
        if (val1 <= val2)
        {
            *min = val1;
            *max = val2;
        }
        else
        {
            *min = val2;
            *max = val1;
        }
    }

    /// <summary>
    /// Computes the midpoint as half the difference plus x1, and the integer division truncates
    /// toward zero. For example, 3 and 8 give 5, while the reversed order 8 and 3 gives -5 / 2 =
    /// -2, plus 8, so 6.
    /// </summary>
    internal unsafe static void GetRectCenter(int x1, int y1, int x2, int y2, int* xCenter, int* yCenter)
    {
        *xCenter = (x2 - x1) / 2 + x1;
        *yCenter = (y2 - y1) / 2 + y1;
    }

    /// <summary>
    /// Shifts both corners by the same offset, then clamps each coordinate separately: X1 to [0,
    /// imgWidth - 2] and X2 to [1, imgWidth - 1], and likewise for Y with imgHeight. Because the
    /// corners are clamped independently, a move past an edge shrinks the rectangle rather than
    /// stopping it. With width 100, X 90..99 moved by 5 becomes 95..99.
    /// </summary>
    internal unsafe static void MoveRect(int* RectX1, int* RectY1, int* RectX2, int* RectY2, int xMove, int yMove, int imgWidth, int imgHeight)
    {
        *RectX1 += xMove;
        *RectX2 += xMove;
        *RectY1 += yMove;
        *RectY2 += yMove;
        if (*RectX1 < 0)
        {
            *RectX1 = 0;
        }
        else if (*RectX1 > imgWidth - 2)
        {
            *RectX1 = imgWidth - 2;
        }
        int num = imgWidth - 1;
        if (*RectX2 < 1)
        {
            *RectX2 = 1;
        }
        else if (*RectX2 > num)
        {
            *RectX2 = num;
        }
        int num2 = imgHeight - 2;
        if (*RectY1 < 0)
        {
            *RectY1 = 0;
        }
        else if (*RectY1 > num2)
        {
            *RectY1 = num2;
        }
        int num3 = imgHeight - 1;
        if (*RectY2 < 1)
        {
            *RectY2 = 1;
        }
        else if (*RectY2 > num3)
        {
            *RectY2 = num3;
        }
    }

    /// <summary>
    /// Maps a window point into coordinates of the picture after it is fitted into the window with
    /// its aspect ratio kept and centred. The fitted picture size is returned as well. The steps
    /// are: adjust the source size, fit, stretch, centre, translate, then clamp.
    /// </summary>
    internal unsafe static void WindowToVideoPoint(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        // When IsHalfHeightFrame reports true for the source size, the height is doubled before the aspect ratio
        // is computed.
        if (IsHalfHeightFrame(nSrcWidth, nSrcHeight))
        {
            nSrcHeight *= 2;
        }
        // Sizes below 1 become 1, so the divisions below never divide by zero.
        int srcWidth = (nSrcWidth < 1) ? 1 : nSrcWidth;
        int srcHeight = (nSrcHeight < 1) ? 1 : nSrcHeight;
        // First tries filling the window width. If the resulting height is taller than the window,
        // it fills the height instead. For example, a 640x480 source in an 800x500 window gives
        // height 600, which exceeds 500, so the picture becomes 666x500.
        int videoWidth = nWndWidth;
        int videoHeight = srcHeight * nWndWidth / srcWidth;
        if (videoHeight > nWndHeight)
        {
            videoHeight = nWndHeight;
            videoWidth = srcWidth * nWndHeight / srcHeight;
        }
        // nMaxStretchPercent is clamped to 0..100 and enlarges whichever dimension did not fill
        // the window, capped at the window size. At 10%, the width of 666 grows by 66 to 732.
        int stretch = 0;
        if (nMaxStretchPercent > 0)
        {
            stretch = (nMaxStretchPercent <= 100) ? nMaxStretchPercent : 100;
        }
        if (videoWidth == nWndWidth)
        {
            videoHeight += stretch * videoHeight / 100;
            if (videoHeight > nWndHeight)
            {
                videoHeight = nWndHeight;
            }
        }
        else
        {
            videoWidth += stretch * videoWidth / 100;
            if (videoWidth > nWndWidth)
            {
                videoWidth = nWndWidth;
            }
        }
        // The leftover space is split evenly on both sides, and offsets are never negative. In the
        // example, offsetX = (800 - 732) / 2 = 34 and offsetY = 0.
        int offsetY = (nWndHeight - videoHeight) / 2;
        if (offsetY < 0)
        {
            offsetY = 0;
        }
        int offsetX = (nWndWidth - videoWidth) / 2;
        if (offsetX < 0)
        {
            offsetX = 0;
        }
        // Subtracting the offsets moves the point into picture coordinates, then it is clamped to
        // [0, size - 1]. A click in a side bar therefore snaps to the nearest edge: window x 10
        // becomes 0, and window x 100 becomes 66.
        int x = nWndX1 - offsetX;
        int y = nWndY1 - offsetY;
        x = (x < 0) ? 0 : ((x > videoWidth - 1) ? (videoWidth - 1) : x);
        y = (y < 0) ? 0 : ((y > videoHeight - 1) ? (videoHeight - 1) : y);
        *nVideoX1 = x;
        *nVideoY1 = y;
        *nVideoWidth = videoWidth;
        *nVideoHeight = videoHeight;
    }

    /// <summary>
    /// Uses the same fitting, stretching and centring as WindowToVideoPoint but does not clamp the
    /// translated point. Points in the bars come out negative or beyond the picture size; window x
    /// 10 in the earlier example gives -24.
    /// </summary>
    internal unsafe static void WindowToVideoPointNoClamp(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        if (IsHalfHeightFrame(nSrcWidth, nSrcHeight))
        {
            nSrcHeight *= 2;
        }
        int srcWidth = (nSrcWidth < 1) ? 1 : nSrcWidth;
        int srcHeight = (nSrcHeight < 1) ? 1 : nSrcHeight;
        int videoWidth = nWndWidth;
        int videoHeight = srcHeight * nWndWidth / srcWidth;
        if (videoHeight > nWndHeight)
        {
            videoHeight = nWndHeight;
            videoWidth = srcWidth * nWndHeight / srcHeight;
        }
        int stretch = 0;
        if (nMaxStretchPercent > 0)
        {
            stretch = (nMaxStretchPercent <= 100) ? nMaxStretchPercent : 100;
        }
        if (videoWidth == nWndWidth)
        {
            videoHeight += stretch * videoHeight / 100;
            if (videoHeight > nWndHeight)
            {
                videoHeight = nWndHeight;
            }
        }
        else
        {
            videoWidth += stretch * videoWidth / 100;
            if (videoWidth > nWndWidth)
            {
                videoWidth = nWndWidth;
            }
        }
        int offsetY = (nWndHeight - videoHeight) / 2;
        if (offsetY < 0)
        {
            offsetY = 0;
        }
        int offsetX = (nWndWidth - videoWidth) / 2;
        if (offsetX < 0)
        {
            offsetX = 0;
        }
        *nVideoX1 = nWndX1 - offsetX;
        *nVideoY1 = nWndY1 - offsetY;
        *nVideoWidth = videoWidth;
        *nVideoHeight = videoHeight;
    }

    /// <summary>
    /// Applies WindowToVideoPoint's mapping to both corners. Each corner is clamped separately and
    /// the corners are not reordered, so a rectangle lying entirely in a side bar collapses onto
    /// the picture edge.
    /// </summary>
    internal unsafe static void WindowToVideoRect(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndX2, int nWndY2, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoX2, int* nVideoY2, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        if (IsHalfHeightFrame(nSrcWidth, nSrcHeight))
        {
            nSrcHeight *= 2;
        }
        int srcWidth = (nSrcWidth < 1) ? 1 : nSrcWidth;
        int srcHeight = (nSrcHeight < 1) ? 1 : nSrcHeight;
        int videoWidth = nWndWidth;
        int videoHeight = srcHeight * nWndWidth / srcWidth;
        if (videoHeight > nWndHeight)
        {
            videoHeight = nWndHeight;
            videoWidth = srcWidth * nWndHeight / srcHeight;
        }
        int stretch = 0;
        if (nMaxStretchPercent > 0)
        {
            stretch = (nMaxStretchPercent <= 100) ? nMaxStretchPercent : 100;
        }
        if (videoWidth == nWndWidth)
        {
            videoHeight += stretch * videoHeight / 100;
            if (videoHeight > nWndHeight)
            {
                videoHeight = nWndHeight;
            }
        }
        else
        {
            videoWidth += stretch * videoWidth / 100;
            if (videoWidth > nWndWidth)
            {
                videoWidth = nWndWidth;
            }
        }
        int offsetY = (nWndHeight - videoHeight) / 2;
        if (offsetY < 0)
        {
            offsetY = 0;
        }
        int offsetX = (nWndWidth - videoWidth) / 2;
        if (offsetX < 0)
        {
            offsetX = 0;
        }
        int x1 = nWndX1 - offsetX;
        int y1 = nWndY1 - offsetY;
        int x2 = nWndX2 - offsetX;
        int y2 = nWndY2 - offsetY;
        x1 = (x1 < 0) ? 0 : ((x1 > videoWidth - 1) ? (videoWidth - 1) : x1);
        y1 = (y1 < 0) ? 0 : ((y1 > videoHeight - 1) ? (videoHeight - 1) : y1);
        x2 = (x2 < 0) ? 0 : ((x2 > videoWidth - 1) ? (videoWidth - 1) : x2);
        y2 = (y2 < 0) ? 0 : ((y2 > videoHeight - 1) ? (videoHeight - 1) : y2);
        *nVideoX1 = x1;
        *nVideoY1 = y1;
        *nVideoX2 = x2;
        *nVideoY2 = y2;
        *nVideoWidth = videoWidth;
        *nVideoHeight = videoHeight;
    }

    /// <summary>
    /// Removes bit nBitNo, counted from 0, and shifts all higher bits down by one; lower bits stay
    /// in place and the top bit becomes 0. The loop builds 2 to the power nBitNo, and subtracting 1
    /// gives the mask for the low bits. For example, 11 (1011) with nBitNo 1: the high part is 11
    /// &gt;&gt; 2 &lt;&lt; 1 = 4, the low part is 11 &amp; 1 = 1, and the result is 5 (101).
    /// </summary>
    internal static uint EatBit(uint nVal, sbyte nBitNo)
    {
        uint num = nVal >> (int)(nBitNo + 1) << (int)nBitNo;
        int num2 = (int)nBitNo;
        int num3 = 1;
        if (num2 > 0)
        {
            int num4 = num2;
            do
            {
                num3 *= 2;
                num4--;
            }
            while (num4 > 0);
        }
        return (uint)(num3 - 1) & nVal | num;
    }

    /// <summary>
    /// Inserts a bit at 0-based position nBeforeBitNo - 1, moving that bit and all above it up by
    /// one, so the original top bit is lost. For example, 5 (101) with nBeforeBitNo 2 and bOn true:
    /// (5 &gt;&gt; 1 &lt;&lt; 1) + 1 = 5, shifted left by 1 gives 10, the low bit 5 &amp; 1 = 1 is
    /// added, and the result is 11 (1011).
    /// </summary>
    internal static uint InsertBit(uint nVal, sbyte nBeforeBitNo, bool bOn)
    {
        int num = unchecked((int)(nBeforeBitNo - 1));
        uint num2 = nVal >> num << 1;
        if (bOn)
        {
            unchecked
            {
                num2 += 1U;
            }
        }
        num2 <<= num;
        int num3 = num;
        int num4 = 1;
        if (num3 > 0)
        {
            int num5 = num3;
            do
            {
                num4 *= 2;
                num5--;
            }
            while (num5 > 0);
        }
        return (uint)(num4 - 1) & nVal | num2;
    }

    /// <summary>
    /// Raises b to the power e by repeated multiplication, so the work grows with e. Any e of zero
    /// or below returns 1. For example, exp(3, 4) = 81.
    /// </summary>
    internal static int exp(int b, int e)
    {
        int num = 1;
        if (e > 0)
        {
            for (; e > 0; e--)
            {
                num *= b;
            }
        }
        return num;
    }
}
