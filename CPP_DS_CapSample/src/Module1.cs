internal partial class Module1
{
    /// <summary>
    /// Returns an empty tag value. Its only job is to pick the overloads that handle HandleSlot
    /// ranges one element at a time, so neither argument is read.
    /// </summary>
    internal static unsafe global::std._Nonscalar_ptr_iterator_tag GetHandleSlotPtrCategory(global::HandleSlot** _It, global::HandleSlot** unused)
    {
        return default(global::std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Forwards to the two-argument overload with the unchanged-base tag. That overload
    /// dereferences the iterator slot and returns the raw HotPixel pointer stored there.
    /// </summary>
    internal static unsafe global::HotPixel* CheckedBaseHotPixel(global::HotPixel** _It)
    {
        return Module1.CheckedBaseHotPixel(_It, default(global::std._Unchanged_checked_iterator_base_type_tag));
    }

    /// <summary>
    /// Hands back the caller's tag pointer untouched. The first and last arguments only help choose
    /// this overload and are not read.
    /// </summary>
    internal static unsafe global::std.random_access_iterator_tag* GetHotPixelIteratorCategory(global::std.random_access_iterator_tag* category, global::HotPixel** first, global::HotPixel** last)
    {
        return category;
    }

    /// <summary>
    /// Gives the same empty tag as the HandleSlot version, sending HotPixel ranges down the
    /// element-by-element path.
    /// </summary>
    internal static unsafe global::std._Nonscalar_ptr_iterator_tag GetHotPixelPtrCategory(global::HotPixel** it, global::HotPixel** unused)
    {
        return default(global::std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks the half-open range [_First, _Last) and destroys each slot through the allocator
    /// wrapper. An empty range, where _First == _Last, does nothing. The memory block that holds
    /// the range is not freed here.
    /// </summary>
    internal static unsafe void DestroyHandleSlotRange(global::HandleSlot* _First, global::HandleSlot* _Last, global::NativeRefBuffer* _Al, global::std._Nonscalar_ptr_iterator_tag pointerTag)
    {
        while (_First != _Last)
        {
            Module1.DestroyHandleSlotWithAllocator(_Al, _First);
            _First++;
        }
    }

    /// <summary>
    /// Assigns *_Val into every slot of [_First, _Last). Each slot keeps its own GCHandle, and only
    /// that handle's target is replaced (see AssignHandleSlot). After the loop, every handle in the
    /// range refers to the same managed object.
    /// </summary>
    internal static unsafe void FillHandleSlots(global::HandleSlot* _First, global::HandleSlot* _Last, global::HandleSlot* _Val)
    {
        while (_First != _Last)
        {
            Module1.AssignHandleSlot(_First, _Val);
            _First++;
        }
    }

    /// <summary>
    /// The undefined move category makes MoveHandleSlots fall back to plain copying.
    /// </summary>
    internal static unsafe global::std._Undefined_move_tag GetHandleSlotMoveCategory(global::HandleSlot** _It)
    {
        return default(global::std._Undefined_move_tag);
    }

    /// <summary>
    /// Runs the same loop as DestroyHandleSlotRange. Because DestroyHotPixel is empty, destroying a
    /// HotPixel range only steps through the pointers.
    /// </summary>
    internal static unsafe void DestroyHotPixelRange(global::HotPixel* _First, global::HotPixel* _Last, global::NativeRefHandle* _Al, global::std._Nonscalar_ptr_iterator_tag pointerTag)
    {
        while (_First != _Last)
        {
            Module1.DestroyHotPixelWithAllocator(_Al, _First);
            _First++;
        }
    }

    /// <summary>
    /// Gives HotPixel the same undefined move category, so moves become copies through
    /// CopyHotPixelsWithAllocator.
    /// </summary>
    internal static unsafe global::std._Undefined_move_tag GetHotPixelMoveCategory(global::HotPixel** _It)
    {
        return default(global::std._Undefined_move_tag);
    }

    /// <summary>
    /// The allocator is not consulted; construction goes straight to ConstructHandleSlot at _Ptr.
    /// </summary>
    internal static unsafe void ConstructHandleSlotWithAllocator(global::NativeRefBuffer* _Al, global::HandleSlot* _Ptr, global::HandleSlot* _Val)
    {
        Module1.ConstructHandleSlot(_Ptr, _Val);
    }

    /// <summary>
    /// The allocator is unused. This delegates to DestroyHandleSlot, which releases the slot
    /// without freeing its storage.
    /// </summary>
    internal static unsafe void DestroyHandleSlotWithAllocator(global::NativeRefBuffer* _Al, global::HandleSlot* _Ptr)
    {
        Module1.DestroyHandleSlot(_Ptr);
    }

    /// <summary>
    /// The destination slot's first 4 bytes are read as a GCHandle value, and only that handle's
    /// Target is changed to the source's target. Source and destination therefore keep separate
    /// handles that point at one managed object. The target is read before the destination handle
    /// is touched, so assigning a slot to itself writes back the same target.
    /// </summary>
    internal static unsafe global::HandleSlot* AssignHandleSlot(global::HandleSlot* _Ptr, global::HandleSlot* _Obj)
    {
        var target = Module1.GetHandleSlotTarget(_Obj);
        var handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)_Ptr);
        handle.Target = target;
        return _Ptr;
    }

    internal static unsafe void ConstructHotPixelWithAllocator(global::NativeRefHandle* _Al, global::HotPixel* _Ptr, global::HotPixel* _Val)
    {
        Module1.ConstructHotPixel(_Ptr, _Val);
    }

    internal static unsafe void DestroyHotPixelWithAllocator(global::NativeRefHandle* _Al, global::HotPixel* _Ptr)
    {
        Module1.DestroyHotPixel(_Ptr);
    }

    /// <summary>
    /// With the unchanged-base tag, the iterator is already a raw pointer, so its base is simply
    /// the pointer read out of the slot.
    /// </summary>
    internal static unsafe global::HandleSlot* CheckedBaseHandleSlot(global::HandleSlot** _It, global::std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }

    /// <summary>
    /// Copies forward, element by element, and returns one past the last slot written. Copying 3
    /// slots to D writes D[0], D[1] and D[2] and returns D + 3. When the destination starts inside
    /// the source after _First, forward order would overwrite elements before they are read;
    /// CopyHandleSlotsBackward covers that case.
    /// </summary>
    internal static unsafe global::HandleSlot* CopyHandleSlots(global::HandleSlot* _First, global::HandleSlot* _Last, global::HandleSlot* _Dest, global::std.forward_iterator_tag iteratorTag, global::std._Nonscalar_ptr_iterator_tag pointerTag, global::std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            Module1.AssignHandleSlot(_Dest, _First);
            _Dest++;
            _First++;
        }
        return _Dest;
    }

    internal static unsafe global::HotPixel* CheckedBaseHotPixel(global::HotPixel** _It, global::std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }

    /// <summary>
    /// Under the undefined move tag, a move is just the allocator-aware copy. The source slots stay
    /// intact, and their owner still has to destroy them.
    /// </summary>
    internal static unsafe global::HandleSlot* MoveHandleSlots(global::HandleSlot* _First, global::HandleSlot* _Last, global::HandleSlot* _Dest, global::NativeRefBuffer* _Al, global::std._Undefined_move_tag moveTag, global::std._Range_checked_iterator_tag rangeTag)
    {
        return Module1.CopyHandleSlotsWithAllocator(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Works like MoveHandleSlots for HotPixel: a copy through the allocator, leaving the source
    /// elements in place.
    /// </summary>
    internal static unsafe global::HotPixel* MoveHotPixels(global::HotPixel* _First, global::HotPixel* _Last, global::HotPixel* _Dest, global::NativeRefHandle* _Al, global::std._Undefined_move_tag moveTag, global::std._Range_checked_iterator_tag rangeTag)
    {
        return Module1.CopyHotPixelsWithAllocator(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Passing flag 0 means release only; the slot's storage remains owned by the array that
    /// contains it.
    /// </summary>
    internal static unsafe void DestroyHandleSlot(global::HandleSlot* _Ptr)
    {
        Module1.DeleteHandleSlot(_Ptr, 0);
    }

    internal static unsafe void DestroyHotPixel(global::HotPixel* _Ptr)
    {
    }

    /// <summary>
    /// Bit 0 of flags decides whether the slot's memory is deleted after the handle is released;
    /// the other bits are ignored. _Ptr is returned in both cases, but after a delete it no longer
    /// points at live memory.
    /// </summary>
    internal static unsafe void* DeleteHandleSlot(global::HandleSlot* _Ptr, uint flags)
    {
        Module1.ReleaseHandleSlot(_Ptr);
        if ((flags & 1) != 0)
        {
            Module1.delete((void*)_Ptr);
        }

        return (void*)_Ptr;
    }

    /// <summary>
    /// Copies from the back: both ends step down before each assignment, so the last source element
    /// is written to _Dest - 1 first. The return value is the lowest slot written; for 3 elements
    /// and _Dest = D it is D - 3. This order keeps overlapping ranges correct when the destination
    /// lies after the source.
    /// </summary>
    internal static unsafe global::HandleSlot* CopyHandleSlotsBackward(global::HandleSlot* _First, global::HandleSlot* _Last, global::HandleSlot* _Dest, global::std.forward_iterator_tag iteratorTag, global::std._Nonscalar_ptr_iterator_tag pointerTag, global::std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            _Last--;
            _Dest--;
            Module1.AssignHandleSlot(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// A Camera holds its capability vector at byte offset 4, and that vector is the only member
    /// torn down here.
    /// </summary>
    internal static unsafe void DestroyCamera(global::ZENMETIXVideoCapture.Camera* _Left)
    {
        Module1.DestroyCameraCapVector((global::CameraCapVector*)((nint)_Left + 4));
    }

    /// <summary>
    /// Byte offset 28 of a Camera holds the selected capability pointer. The index is found by
    /// comparing that pointer with the address of each element in the vector at offset 4. The
    /// result is -1 when nothing is selected. It is also -1 when the stored pointer is not one of
    /// the list's elements, which the pointer overload of SelectCap allows.
    /// </summary>
    internal static unsafe int GetCapIndex(global::ZENMETIXVideoCapture.Camera* _Left)
    {
        var result = default(int);
        var capPtr = *(global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 28);
        if (capPtr == null)
        {
            result = -1;
        }
        else
        {
            result = -1;
            // The count is fetched again on every pass. The unsigned cast matches the uint
            // returned by CameraCapCount.
            for (int index = 0; ((uint)index) < Module1.CameraCapCount((global::CameraCapVector*)((nint)_Left + 4)); index++)
            {
                var cap = Module1.CameraCapAt((global::CameraCapVector*)((nint)_Left + 4), (uint)index);
                if (cap == capPtr)
                {
                    result = index;
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Selects a capability by position. The accepted range is 0 through count - 1. Any other
    /// value, including any negative one, returns false and leaves the pointer at offset 28
    /// unchanged. With 4 capabilities, index 3 stores the address of the fourth element and returns
    /// true, while index 4 returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SelectCap(global::ZENMETIXVideoCapture.Camera* _Left, int index)
    {
        var result = default(bool);
        if ((index < 0) || (((uint)index) >= Module1.CameraCapCount((global::CameraCapVector*)((nint)_Left + 4))))
        {
            result = false;
        }
        else
        {
            *(global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 28) = Module1.CameraCapAt((global::CameraCapVector*)((nint)_Left + 4), (uint)index);
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Stores any non-null pointer without checking that it belongs to this camera's list. A null
    /// pointer returns false and keeps the previous selection.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SelectCap(global::ZENMETIXVideoCapture.Camera* _Left, global::ZENMETIXVideoCapture.CameraCap* cap)
    {
        var result = default(bool);
        if (cap == null)
        {
            result = false;
        }
        else
        {
            *(global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 28) = cap;
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown happens entirely in the base holder that the pointer is cast to.
    /// </summary>
    internal static unsafe void DestroyContainerHolder(global::std.ContainerHolder* _Left)
    {
        Module1.DestroyContainerHolderBase((global::std.ContainerHolderBase*)_Left);
    }

    /// <summary>
    /// A CameraCapVector keeps its allocator at offset 8 and its first, last and end pointers at
    /// offsets 12, 16 and 20; each CameraCap takes 40 bytes. All three pointers are nulled first,
    /// so the vector is empty on every path. A capacity of 0 allocates nothing and returns false. A
    /// capacity above CameraCapMaxSize goes to the length-error routine. Otherwise last equals
    /// first (no elements yet) and end = first + capacity * 40, so a capacity of 3 puts end 120
    /// bytes past first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuyCameraCapStorage(global::CameraCapVector* _Left, uint _Capacity)
    {
        var first = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 12);
        var last = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 16);
        var end = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 20);
        *first = null;
        *last = null;
        *end = null;
        var result = default(bool);
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (Module1.CameraCapMaxSize(_Left) < _Capacity)
            {
                Module1.ThrowCameraCapLengthError();
            }
            else
            {
                *first = Module1.AllocateCameraCaps((global::NativeRefRecord*)((nint)_Left + 8), _Capacity);
                *last = *first;
                *end = (global::ZENMETIXVideoCapture.CameraCap*)((nint)(*first) + (int)_Capacity * 40);
            }

            // This line is also reached after the length-error call if that call returns.
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Destroys the live elements [first, last), then frees the block using the capacity (end -
    /// first) / 40; for example, 200 bytes gives 5. All three pointers are nulled afterwards. A
    /// second call therefore finds first null and only nulls them again.
    /// </summary>
    internal static unsafe void TidyCameraCapVector(global::CameraCapVector* _Left)
    {
        var first = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 12);
        var last = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 16);
        var end = (global::ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 20);
        if (*first != null)
        {
            Module1.DestroyCameraCapElements(_Left, *first, *last);
            Module1.DeallocateCameraCaps((global::NativeRefRecord*)((nint)_Left + 8), *first, (uint)((int)((nint)(*end) - (nint)(*first)) / 40));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// The allocator holds no state, so copying it just returns the same pointer.
    /// </summary>
    internal static unsafe global::NativeRefRecord* CopyNativeRefRecord(global::NativeRefRecord* _Right)
    {
        return _Right;
    }

    /// <summary>
    /// Copy-assignment of the stateless allocator leaves _Left as it is.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeRefRecord* CopyNativeRefRecord(global::NativeRefRecord* _Left, global::NativeRefRecord* other)
    {
        return _Left;
    }

    /// <summary>
    /// The limit comes from the allocator stored at offset 8 of the vector.
    /// </summary>
    internal static unsafe uint CameraCapMaxSize(global::CameraCapVector* _Left)
    {
        return Module1.NativeRefRecordMaxSize((global::NativeRefRecord*)((nint)_Left + 8));
    }

    internal static unsafe void DestroyCameraCapElements(global::CameraCapVector* _Left, global::ZENMETIXVideoCapture.CameraCap* _First, global::ZENMETIXVideoCapture.CameraCap* _Last)
    {
        // The category tag selects the loop that destroys one element at a time.
        Module1.DestroyCameraCapRange(_First, _Last, (global::NativeRefRecord*)((nint)_Left + 8), Module1.GetCameraCapPtrCategory(&_First, &_Last));
    }

    /// <summary>
    /// The count is not used; the whole block goes back through delete.
    /// </summary>
    internal static unsafe void DeallocateCameraCaps(global::NativeRefRecord* allocator, global::ZENMETIXVideoCapture.CameraCap* _Ptr, uint count)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator object is not consulted. The typed null pointer only chooses the element type
    /// for AllocateCameraCapArray.
    /// </summary>
    internal static unsafe global::ZENMETIXVideoCapture.CameraCap* AllocateCameraCaps(global::NativeRefRecord* allocator, uint _Count)
    {
        return (global::ZENMETIXVideoCapture.CameraCap*)Module1.AllocateCameraCapArray(_Count, (global::ZENMETIXVideoCapture.CameraCap*)null);
    }

    /// <summary>
    /// Returns a fixed cap on the element count that does not depend on the allocator. The branch
    /// keeps the result at least 1, and for this constant it leaves the constant unchanged.
    /// </summary>
    internal static unsafe uint NativeRefRecordMaxSize(global::NativeRefRecord* allocator)
    {
        var maxCount = 107374182u;
        var count = default(uint);
        if (maxCount < 1u)
        {
            count = 1u;
        }
        else
        {
            count = maxCount;
        }

        return count;
    }

    /// <summary>
    /// Returns the destination pointer unchanged; the allocator is not used.
    /// </summary>
    internal static unsafe global::std.CameraCapSlot* PassCameraCapSlot(global::std.CameraCapSlot* _Pdest, global::NativeRefRecord* _Al)
    {
        return _Pdest;
    }

    internal static unsafe global::std._Nonscalar_ptr_iterator_tag GetCameraCapPtrCategory(global::ZENMETIXVideoCapture.CameraCap** it, global::ZENMETIXVideoCapture.CameraCap** unused)
    {
        return default(global::std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Destroys each CameraCap in [_First, _Last) in place; an empty range does nothing.
    /// </summary>
    internal static unsafe void DestroyCameraCapRange(global::ZENMETIXVideoCapture.CameraCap* _First, global::ZENMETIXVideoCapture.CameraCap* _Last, global::NativeRefRecord* _Al, global::std._Nonscalar_ptr_iterator_tag pointerTag)
    {
        while (_First != _Last)
        {
            Module1.DestroyCameraCapWithAllocator(_Al, _First);
            _First++;
        }
    }

    internal static unsafe void DestroyCameraCapWithAllocator(global::NativeRefRecord* _Al, global::ZENMETIXVideoCapture.CameraCap* _Ptr)
    {
        Module1.DestroyCameraCap(_Ptr);
    }

    internal static unsafe void DestroyCameraCap(global::ZENMETIXVideoCapture.CameraCap* _Ptr)
    {
        Module1.DeleteCameraCap(_Ptr, 0);
    }

    /// <summary>
    /// Follows the same flag rule as DeleteHandleSlot. Because DisposeCameraCap is empty, calling
    /// this with flags 0 changes nothing.
    /// </summary>
    internal static unsafe void* DeleteCameraCap(global::ZENMETIXVideoCapture.CameraCap* _Ptr, uint flags)
    {
        Module1.DisposeCameraCap(_Ptr);
        if ((flags & 1) != 0)
        {
            Module1.delete((void*)_Ptr);
        }

        return (void*)_Ptr;
    }

    internal static unsafe void DisposeCameraCap(global::ZENMETIXVideoCapture.CameraCap* _Ptr)
    {
    }

    /// <summary>
    /// Compares all 16 bytes of the two GUID structures and maps equality to 1 and anything else to
    /// 0, giving an int-valued predicate.
    /// </summary>
    internal static unsafe int IsEqualGUID(global::_GUID* rguid1, global::_GUID* rguid2)
    {
        return Module1.memcmp((void*)rguid1, (void*)rguid2, 16u) == 0 ? 1 : 0;
    }

    internal static unsafe int GuidEquals(global::_GUID* guidOne, global::_GUID* guidOther)
    {
        var IsEqual = Module1.IsEqualGUID(guidOne, guidOther);
        return IsEqual;
    }

    /// <summary>
    /// Negative HRESULTs mean failure by COM convention and are handed to _com_issue_error. Zero
    /// and positive success codes pass through untouched.
    /// </summary>
    internal static void CheckHResult(int hr)
    {
        if (hr < 0)
        {
            Module1._com_issue_error(hr);
        }
    }

    /// <summary>
    /// An empty _bstr_t is just a null Data_t pointer. GetBstrLength and GetBstrChars treat that as
    /// length 0 and null text.
    /// </summary>
    internal static unsafe global::_bstr_t* InitBstr(global::_bstr_t* _this)
    {
        *(global::_bstr_t.Data_t**)_this = null;
        return _this;
    }

    /// <summary>
    /// Copy construction shares the source's Data_t and raises its reference count, so both
    /// wrappers refer to one string. A null source is shared as null with no count change.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::_bstr_t* InitBstr(global::_bstr_t* _this, global::_bstr_t* s)
    {
        *(global::_bstr_t.Data_t**)_this = *(global::_bstr_t.Data_t**)s;
        Module1.BstrAddRef(_this);
        return _this;
    }

    internal static unsafe void DisposeBstr(global::_bstr_t* _this)
    {
        Module1.BstrFree(_this);
    }

    /// <summary>
    /// The self check matters: without it, the free would drop the shared data, possibly to zero
    /// and delete it, before the reference was added back. For two distinct wrappers, the old data
    /// is released, the new data is shared, and its count is raised.
    /// </summary>
    internal static unsafe global::_bstr_t* AssignBstr(global::_bstr_t* _this, global::_bstr_t* s)
    {
        if (_this != s)
        {
            Module1.BstrFree(_this);
            *(global::_bstr_t.Data_t**)_this = *(global::_bstr_t.Data_t**)s;
            Module1.BstrAddRef(_this);
        }

        return _this;
    }

    /// <summary>
    /// The wide string pointer is the first field of Data_t; an empty wrapper yields null.
    /// </summary>
    internal static unsafe char* GetBstrChars(global::_bstr_t* _this)
    {
        var result = default(char*);
        var data = *(global::_bstr_t.Data_t**)_this;
        if (data != null)
        {
            result = *Module1.GetDataWideStringSlot(data);
        }
        else
        {
            result = null;
        }

        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BstrEquals(global::_bstr_t* _this, global::_bstr_t* str)
    {
        // Equality uses the full three-way comparison, so a null wrapper and a wrapper holding a
        // zero-length string count as equal.
        return Module1.CompareBstr(_this, str) == 0;
    }

    /// <summary>
    /// Returns the length in characters, or 0 when there is no Data_t.
    /// </summary>
    internal static unsafe uint GetBstrLength(global::_bstr_t* _this)
    {
        var data = *(global::_bstr_t.Data_t**)_this;
        return (data == null) ? 0u : Module1.GetDataLength(data);
    }

    /// <summary>
    /// Does nothing on null data.
    /// </summary>
    internal static unsafe void BstrAddRef(global::_bstr_t* _this)
    {
        var data = *(global::_bstr_t.Data_t**)_this;
        if (data != null)
        {
            Module1.DataAddRef(data);
        }
    }

    /// <summary>
    /// Releases one reference and nulls the pointer, so a later free on the same wrapper does
    /// nothing.
    /// </summary>
    internal static unsafe void BstrFree(global::_bstr_t* _this)
    {
        var data = *(global::_bstr_t.Data_t**)_this;
        if (data != null)
        {
            Module1.DataRelease(data);
            *(global::_bstr_t.Data_t**)_this = null;
        }
    }

    /// <summary>
    /// The same Data_t on both sides, including both null, gives 0. A null side is treated as an
    /// empty string: null against a zero-length string gives 0, null against "a" gives -1, and "a"
    /// against null gives 1. When both sides are non-null, CompareData decides.
    /// </summary>
    internal static unsafe int CompareBstr(global::_bstr_t* _this, global::_bstr_t* str)
    {
        var result = default(int);
        var thisData = *(global::_bstr_t.Data_t**)_this;
        var strData = *(global::_bstr_t.Data_t**)str;
        if (thisData == strData)
        {
            result = 0;
        }
        else
        {
            if (thisData == null)
            {
                if (Module1.GetBstrLength(str) == 0)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else if (strData == null)
            {
                if (Module1.GetBstrLength(_this) == 0)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            else
            {
                result = Module1.CompareData(thisData, strData);
            }
        }

        return result;
    }

    /// <summary>
    /// Data_t layout: wide string at offset 0, narrow copy at offset 4, reference count at offset
    /// 8. A new object starts with one reference and no narrow copy. The wide string is a fresh
    /// SysAllocString copy of s. A null result when s is non-null is reported through
    /// _com_issue_error, while a null s simply leaves the string null.
    /// </summary>
    internal static unsafe global::_bstr_t.Data_t* InitBstrData(global::_bstr_t.Data_t* _this, char* s)
    {
        *(sbyte**)((nint)_this + 4) = null;
        *(int*)((nint)_this + 8) = 1;
        *(char**)_this = Module1.SysAllocString(s);
        if ((*(char**)_this == null) && (s != null))
        {
            Module1._com_issue_error(-2147024882);
        }

        return _this;
    }

    /// <summary>
    /// The increment is interlocked, so wrappers on different threads can share one Data_t while
    /// adding references.
    /// </summary>
    internal static unsafe uint DataAddRef(global::_bstr_t.Data_t* _this)
    {
        Module1.InterlockedIncrement((int*)((nint)_this + 8));
        return (uint)(*(int*)((nint)_this + 8));
    }

    /// <summary>
    /// The count comes from the interlocked decrement itself, so only the call that brings it to 0
    /// deletes the object. It passes flag 1, which frees both strings and the Data_t memory. A
    /// count of 2 drops to 1 and nothing is freed; 1 drops to 0 and everything is freed.
    /// </summary>
    internal static unsafe uint DataRelease(global::_bstr_t.Data_t* _this)
    {
        var count = (uint)Module1.InterlockedDecrement((int*)((nint)_this + 8));
        if (count == 0)
        {
            if (_this != null)
            {
                Module1.DataScalarDelete(_this, 1);
            }
        }

        return count;
    }

    /// <summary>
    /// DestroyData frees the wide and narrow strings, and bit 0 of flags also returns the Data_t
    /// memory itself.
    /// </summary>
    internal static unsafe void* DataScalarDelete(global::_bstr_t.Data_t* data, uint flags)
    {
        Module1.DestroyData(data);
        if ((flags & 1) != 0)
        {
            Module1.delete((void*)data);
        }

        return (void*)data;
    }

    /// <summary>
    /// Returns the address of the field at offset 0, so callers can read or replace the wide
    /// pointer in place.
    /// </summary>
    internal static unsafe char** GetDataWideStringSlot(global::_bstr_t.Data_t* _this)
    {
        return (char**)((nint)_this);
    }

    /// <summary>
    /// Returns a new BSTR that the caller owns. It is copied by byte length, so content past an
    /// embedded zero character is kept. A null string stays null, and allocation failure goes to
    /// _com_issue_error.
    /// </summary>
    internal static unsafe char* CopyDataString(global::_bstr_t.Data_t* _this)
    {
        var result = default(char*);
        var wide = *(char**)_this;
        if (wide != null)
        {
            char* copy = Module1.SysAllocStringByteLen((sbyte*)wide, Module1.SysStringByteLen(wide));
            if (copy == null)
            {
                Module1._com_issue_error(-2147024882);
            }

            result = copy;
        }
        else
        {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Returns the length in characters from SysStringLen, or 0 when there is no string.
    /// </summary>
    internal static unsafe uint GetDataLength(global::_bstr_t.Data_t* _this)
    {
        var wide = *(char**)_this;
        return (wide == null) ? 0u : Module1.SysStringLen(wide);
    }

    /// <summary>
    /// Compares UTF-16 code units over the shorter length and, at the first difference, returns
    /// their numeric difference; "ab" against "ac" gives 'b' - 'c' = -1. When the shared prefix
    /// matches, the shorter string is smaller: "ab" against "abc" gives -1, and equal lengths give
    /// 0.
    /// </summary>
    internal static unsafe int CompareData(global::_bstr_t.Data_t* _this, global::_bstr_t.Data_t* str)
    {
        var thisLength = Module1.SysStringLen(*(char**)_this);
        var strLength = Module1.SysStringLen(*(char**)str);
        var count = thisLength;
        if (count > strLength)
        {
            count = strLength;
        }

        var left = *(char**)_this;
        var right = *(char**)str;
        while (count > 0)
        {
            count--;
            if (*left != *right)
            {
                return *left - *right;
            }

            left++;
            right++;
        }

        int result;
        if (thisLength < strLength)
        {
            result = -1;
        }
        else
        {
            result = thisLength == strLength ? 0 : 1;
        }

        return result;
    }

    /// <summary>
    /// Returns raw, uninitialized storage of sz bytes from operator new.
    /// </summary>
    internal static unsafe void* AllocateData(uint sz)
    {
        return (void*)Module1.@new(sz);
    }

    internal static unsafe void DestroyData(global::_bstr_t.Data_t* data)
    {
        Module1.FreeData(data);
    }

    /// <summary>
    /// Each pointer is checked before it is freed, so a Data_t holding only one of the two forms is
    /// handled. The pointers are not nulled afterwards.
    /// </summary>
    internal static unsafe void FreeData(global::_bstr_t.Data_t* _this)
    {
        if (*(char**)_this != null)
        {
            Module1.SysFreeString(*(char**)_this);
        }

        if (*(sbyte**)((nint)_this + 4) != null)
        {
            Module1.DeleteArray(*(sbyte**)((nint)_this + 4));
        }
    }

    /// <summary>
    /// The element list of the helper is kept at byte offset 280 and is the only member
    /// released here.
    /// </summary>
    internal static unsafe void DisposeGraphHelper(global::DShow.GraphHelper* show)
    {
        Module1.DestroyElementVector((global::ElementVector*)((nint)show + 280));
    }

    /// <summary>
    /// Offset 0 of the helper holds the most recent HRESULT. Here it records CoInitialize's result,
    /// which is also returned to the caller.
    /// </summary>
    internal static unsafe int InitializeCom(global::DShow.GraphHelper* show)
    {
        *(int*)show = Module1.CoInitialize(null);
        return *(int*)show;
    }

    /// <summary>
    /// Clears both the int at offset 40 and the result at offset 0, then returns the result, which
    /// is now zero.
    /// </summary>
    internal static unsafe int ResetGraphHelper(global::DShow.GraphHelper* show)
    {
        *(int*)((nint)show + 40) = 0;
        *(int*)show = 0;
        return *(int*)show;
    }

    /// <summary>
    /// Only the result at offset 0 is cleared; offset 40 keeps its value.
    /// </summary>
    internal static unsafe int ClearResult(global::DShow.GraphHelper* show)
    {
        *(int*)show = 0;
        return *(int*)show;
    }

    /// <summary>
    /// Only offset 40 is cleared; the value returned is the result at offset 0, which is not
    /// touched.
    /// </summary>
    internal static unsafe int ClearArgumentCount(global::DShow.GraphHelper* show)
    {
        *(int*)((nint)show + 40) = 0;
        return *(int*)show;
    }

    /// <summary>
    /// Busy-waits by spinning on clock() until the elapsed ticks reach sec * 1000; 0.5 waits for
    /// 500 ticks. The thread stays busy the whole time, and a sec of 0 or less returns at once.
    /// </summary>
    internal static unsafe void WaitSeconds(global::DShow.GraphHelper* show, float sec)
    {
        var t = Module1.clock();
        while ((float)(Module1.clock() - t) < (sec * 1000d))
        {
        }
    }

    /// <summary>
    /// The outcome of OpenDevice is not inspected; this method returns true after the call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SelectDevice(global::DShow.GraphHelper* show, char* deviceName)
    {
        Module1.OpenDevice(show, deviceName);
        return true;
    }

    /// <summary>
    /// The release is done by the base smart-pointer type this is cast to.
    /// </summary>
    internal static unsafe void ReleaseDeviceEnumPtr(global::ATL.DeviceEnumPtr* _this)
    {
        Module1.ReleaseDeviceEnumPtrBase((global::ATL.DeviceEnumPtrBase*)_this);
    }

    internal static unsafe void ReleaseEnumMonikerPtr(global::ATL.EnumMonikerPtr* _this)
    {
        Module1.ReleaseEnumMonikerPtrBase((global::ATL.EnumMonikerPtrBase*)_this);
    }

    internal static unsafe void ReleaseMonikerPtr(global::ATL.MonikerPtr* _this)
    {
        Module1.ReleaseMonikerPtrBase((global::ATL.MonikerPtrBase*)_this);
    }

    /// <summary>
    /// Returns a fixed value. No reference count is kept here, so the object's lifetime is not
    /// tracked through these calls.
    /// </summary>
    internal static unsafe uint AddRefSampleGrabber(global::ZENMETIXVideoCapture.SampleGrabberCallback* callback)
    {
        return 1;
    }

    internal static unsafe uint ReleaseSampleGrabber(global::ZENMETIXVideoCapture.SampleGrabberCallback* callback)
    {
        return 2;
    }

    /// <summary>
    /// Does not read the buffer and returns a fixed negative HRESULT, which by COM convention
    /// signals failure.
    /// </summary>
    internal static unsafe int SampleGrabberBufferCallback(global::ZENMETIXVideoCapture.SampleGrabberCallback* callback, double Time, byte* pBuffer, int BufferLen)
    {
        return -2147467263;
    }

    /// <summary>
    /// AsUnknown returns its argument and the result is discarded, so _p comes back unchanged with
    /// no reference-count change.
    /// </summary>
    internal static unsafe global::ISampleGrabberCB* PassSampleGrabberCallback(global::ISampleGrabberCB* _p)
    {
        Module1.AsUnknown((global::IUnknown*)((nint)_p));
        return _p;
    }

    internal static unsafe global::IUnknown* AsUnknown(global::IUnknown* _p)
    {
        return _p;
    }

    /// <summary>
    /// A Capture keeps its camera vector at offset 32, and that vector is the only member destroyed
    /// here.
    /// </summary>
    internal static unsafe void DisposeCapture(global::ZENMETIXVideoCapture.Capture* capture)
    {
        Module1.DestroyCameraVector((global::CameraVector*)((nint)capture + 32));
    }

    /// <summary>
    /// On a match, the camera pointer is stored at offset 56 of the Capture. When no camera
    /// matches, the previous selection stays in place.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SelectCamera(global::ZENMETIXVideoCapture.Capture* _this, char* name)
    {
        var result = default(bool);
        var camera = Module1.FindCamera(_this, name);
        if (camera == null)
        {
            result = false;
        }
        else
        {
            *(global::ZENMETIXVideoCapture.Camera**)((nint)_this + 56) = camera;
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Elements are 4-byte pointers, so the byte span last - first shifted right by 2 gives the
    /// count; 12 bytes is 3 elements.
    /// </summary>
    internal static unsafe uint ElementVectorSize(global::ElementVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 16) - *(int*)((nint)_this + 12)) >> 2);
    }

    /// <summary>
    /// An out-of-range position first goes to _invalid_parameter_noinfo. The returned address is
    /// first + _Pos * 4, so position 2 is 8 bytes past first.
    /// </summary>
    internal static unsafe char** ElementAt(global::ElementVector* _this, uint _Pos)
    {
        if (_Pos >= Module1.ElementVectorSize(_this))
        {
            Module1._invalid_parameter_noinfo();
        }

        return (char**)((nint)(*(char***)((nint)_this + 12)) + (int)(_Pos * 4u));
    }

    /// <summary>
    /// Uses the same check and arithmetic as ElementAt, with 4-byte _bstr_t elements, each holding
    /// a single Data_t pointer.
    /// </summary>
    internal static unsafe global::_bstr_t* BstrAt(global::BstrVector* _this, uint _Pos)
    {
        if (_Pos >= Module1.BstrVectorSize(_this))
        {
            Module1._invalid_parameter_noinfo();
        }

        return (global::_bstr_t*)((nint)(*(global::_bstr_t**)((nint)_this + 12)) + (int)(_Pos * 4u));
    }

    /// <summary>
    /// Initialization is done by the base type, which keeps the interface pointer at offset 0.
    /// </summary>
    internal static unsafe global::ATL.DeviceEnumPtr* InitDeviceEnumPtr(global::ATL.DeviceEnumPtr* _this)
    {
        Module1.InitDeviceEnumPtrBase((global::ATL.DeviceEnumPtrBase*)_this);
        return _this;
    }

    /// <summary>
    /// Returns the raw stored interface pointer without adding a reference.
    /// </summary>
    internal static unsafe global::ATL.DeviceEnumNoRef* DeviceEnumArrow(global::ATL.DeviceEnumPtrBase* _this)
    {
        return *(global::ATL.DeviceEnumNoRef**)_this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDeviceEnumNull(global::ATL.DeviceEnumPtrBase* _this)
    {
        return *(void**)_this == null;
    }

    internal static unsafe global::ATL.EnumMonikerPtr* InitEnumMonikerPtr(global::ATL.EnumMonikerPtr* _this)
    {
        Module1.InitEnumMonikerPtrBase((global::ATL.EnumMonikerPtrBase*)_this);
        return _this;
    }

    /// <summary>
    /// Returns the address of the stored pointer so it can be filled as an out parameter; whatever
    /// it already holds is not released.
    /// </summary>
    internal static unsafe global::IEnumMoniker** EnumMonikerAddress(global::ATL.EnumMonikerPtrBase* _this)
    {
        return (global::IEnumMoniker**)((nint)_this);
    }

    internal static unsafe global::ATL.EnumMonikerNoRef* EnumMonikerArrow(global::ATL.EnumMonikerPtrBase* _this)
    {
        return *(global::ATL.EnumMonikerNoRef**)_this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEnumMonikerNull(global::ATL.EnumMonikerPtrBase* _this)
    {
        return *(void**)_this == null;
    }

    internal static unsafe global::ATL.MonikerPtr* InitMonikerPtr(global::ATL.MonikerPtr* _this)
    {
        Module1.InitMonikerPtrBase((global::ATL.MonikerPtrBase*)_this);
        return _this;
    }

    internal static unsafe global::IMoniker** MonikerAddress(global::ATL.MonikerPtrBase* _this)
    {
        return (global::IMoniker**)((nint)_this);
    }

    internal static unsafe global::ATL.MonikerNoRef* MonikerArrow(global::ATL.MonikerPtrBase* _this)
    {
        return *(global::ATL.MonikerNoRef**)_this;
    }

    internal static unsafe void DestroySequenceStorage(global::std.SequenceStorage* _this)
    {
        Module1.DestroySequenceStorageBase((global::std.SequenceStorageBase*)((nint)_this));
    }

    internal static unsafe void DestroyBufferStorage(global::std.BufferStorage* _this)
    {
        Module1.DestroyBufferStorageBase((global::std.BufferStorageBase*)((nint)_this));
    }

    internal static unsafe void DestroyArrayStorage(global::std.ArrayStorage* _this)
    {
        Module1.DestroyArrayStorageBase((global::std.ArrayStorageBase*)((nint)_this));
    }

    /// <summary>
    /// Capacity is (end - first) / 40, or 0 when storage was never bought and first is null.
    /// </summary>
    internal static unsafe uint CameraCapCapacity(global::CameraCapVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 12) == 0) ? 0 : ((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) / 40));
    }

    /// <summary>
    /// Builds an end iterator from the last pointer at offset 16, registering the vector as its
    /// owning container.
    /// </summary>
    internal static unsafe global::std.CameraCapIterator* CameraCapEnd(global::CameraCapVector* _this, global::std.CameraCapIterator* iterator)
    {
        Module1.InitCameraCapIterator(iterator, *(global::ZENMETIXVideoCapture.CameraCap**)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val in raw storage and returns the pointer just past them; 3
    /// capabilities gives _Ptr + 120 bytes.
    /// </summary>
    internal static unsafe global::ZENMETIXVideoCapture.CameraCap* UninitFillCameraCaps(global::CameraCapVector* _this, global::ZENMETIXVideoCapture.CameraCap* _Ptr, uint _Count, global::ZENMETIXVideoCapture.CameraCap* _Val)
    {
        Module1.FillCameraCapsUninitialized(_Ptr, _Count, _Val, (global::NativeRefRecord*)((nint)_this + 8));
        return (global::ZENMETIXVideoCapture.CameraCap*)((nint)_Ptr + (int)(_Count * 40u));
    }

    /// <summary>
    /// Camera elements take 32 bytes, so shifting the byte span right by 5 gives the capacity.
    /// </summary>
    internal static unsafe uint CameraCapacity(global::CameraVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 12) == 0) ? 0 : ((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 5));
    }

    internal static unsafe global::std.CameraIterator* CameraEnd(global::CameraVector* _this, global::std.CameraIterator* iterator)
    {
        Module1.InitCameraIterator(iterator, *(global::ZENMETIXVideoCapture.Camera**)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    /// <summary>
    /// Uses the same scheme as BuyCameraCapStorage with 32-byte Camera elements; a capacity of 2
    /// puts end 64 bytes past first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuyCameraStorage(global::CameraVector* _this, uint _Capacity)
    {
        var first = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 12);
        var last = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 16);
        var end = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 20);
        *first = null;
        *last = null;
        *end = null;
        var v6 = default(bool);
        if (_Capacity == 0)
        {
            v6 = false;
        }
        else
        {
            if (Module1.CameraMaxSize(_this) < _Capacity)
            {
                Module1.ThrowCameraLengthError();
            }
            else
            {
                *first = (global::ZENMETIXVideoCapture.Camera*)Module1.AllocateCameras((global::NativeRefCell*)((nint)_this + 8), _Capacity);
                *last = *first;
                *end = (global::ZENMETIXVideoCapture.Camera*)((nint)(*first) + (int)_Capacity * 32);
            }

            v6 = true;
        }

        return v6;
    }

    /// <summary>
    /// Destroys [first, last), frees the block with capacity (end - first) &gt;&gt; 5, then nulls
    /// all three pointers.
    /// </summary>
    internal static unsafe void TidyCameraVector(global::CameraVector* _this)
    {
        var first = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 12);
        var last = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 16);
        var end = (global::ZENMETIXVideoCapture.Camera**)((nint)_this + 20);
        if (*first != null)
        {
            Module1.DestroyCameraElements(_this, *first, *last);
            Module1.DeallocateCameras((global::NativeRefCell*)((nint)_this + 8), *first, (uint)((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 5));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Returns the pointer past the filled range; 2 cameras gives _Ptr + 64 bytes.
    /// </summary>
    internal static unsafe global::ZENMETIXVideoCapture.Camera* UninitFillCameras(global::CameraVector* _this, global::ZENMETIXVideoCapture.Camera* _Ptr, uint _Count, global::ZENMETIXVideoCapture.Camera* _Val)
    {
        Module1.FillCamerasUninitialized(_Ptr, _Count, _Val, (global::NativeRefCell*)((nint)_this + 8));
        return (global::ZENMETIXVideoCapture.Camera*)((nint)_Ptr + (int)(_Count * 32u));
    }

    internal static unsafe global::NativeRefCell* CopyNativeRefCell(global::NativeRefCell* _Right)
    {
        return _Right;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeRefCell* CopyNativeRefCell(global::NativeRefCell* _Left, global::NativeRefCell* other)
    {
        return _Left;
    }

    /// <summary>
    /// Same capacity rule as the other vectors, with 4 bytes per element.
    /// </summary>
    internal static unsafe uint ElementCapacity(global::ElementVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 12) == 0) ? 0 : ((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 2));
    }

    /// <summary>
    /// The const and non-const begin overloads both start at the first pointer at offset 12; the
    /// end overloads use the last pointer at offset 16.
    /// </summary>
    internal static unsafe global::std.CharPointerConstIterator* ElementBegin(global::ElementVector* _this, global::std.CharPointerConstIterator* iterator)
    {
        Module1.InitConstElementIterator(iterator, *(char***)((nint)_this + 12), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    internal static unsafe global::std.CharPointerIterator* ElementBegin(global::ElementVector* _this, global::std.CharPointerIterator* iterator)
    {
        Module1.InitElementIterator(iterator, *(char***)((nint)_this + 12), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    internal static unsafe global::std.CharPointerConstIterator* ElementEnd(global::ElementVector* _this, global::std.CharPointerConstIterator* iterator)
    {
        Module1.InitConstElementIterator(iterator, *(char***)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    internal static unsafe global::std.CharPointerIterator* ElementEnd(global::ElementVector* _this, global::std.CharPointerIterator* iterator)
    {
        Module1.InitElementIterator(iterator, *(char***)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    /// <summary>
    /// Same buying scheme with 4-byte pointer elements; a capacity of 5 puts end 20 bytes past
    /// first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuyElementStorage(global::ElementVector* _this, uint _Capacity)
    {
        var first = (char***)((nint)_this + 12);
        var last = (char***)((nint)_this + 16);
        var end = (char***)((nint)_this + 20);
        *first = null;
        *last = null;
        *end = null;
        var v6 = default(bool);
        if (_Capacity == 0)
        {
            v6 = false;
        }
        else
        {
            if (Module1.ElementMaxSize(_this) < _Capacity)
            {
                Module1.ThrowElementLengthError();
            }
            else
            {
                *first = (char**)Module1.AllocateElements((global::NativeRefToken*)((nint)_this + 8), _Capacity);
                *last = *first;
                *end = (char**)((nint)(*first) + (int)_Capacity * 4);
            }

            v6 = true;
        }

        return v6;
    }

    /// <summary>
    /// Destroys the live elements, frees the block with capacity (end - first) &gt;&gt; 2, then
    /// nulls first, last and end.
    /// </summary>
    internal static unsafe void TidyElementVector(global::ElementVector* _this)
    {
        var first = (char***)((nint)_this + 12);
        var last = (char***)((nint)_this + 16);
        var end = (char***)((nint)_this + 20);
        if (*first != null)
        {
            Module1.DestroyElements(_this, *first, *last);
            Module1.DeallocateElements((global::NativeRefToken*)((nint)_this + 8), *first, (uint)((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 2));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Returns _Ptr + _Count * 4, which is where the next element would go.
    /// </summary>
    internal static unsafe char** UninitFillElements(global::ElementVector* _this, char** _Ptr, uint _Count, char** _Val)
    {
        Module1.FillElementsUninitialized(_Ptr, _Count, _Val, (global::NativeRefToken*)((nint)_this + 8));
        return (char**)((nint)_Ptr + (int)(_Count * 4u));
    }

    internal static unsafe global::NativeRefToken* CopyNativeRefToken(global::NativeRefToken* _Right)
    {
        return _Right;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeRefToken* CopyNativeRefToken(global::NativeRefToken* _Left, global::NativeRefToken* other)
    {
        return _Left;
    }

    /// <summary>
    /// Each _bstr_t is 4 bytes, so shifting the byte span right by 2 gives the capacity, and 0 when
    /// first is null.
    /// </summary>
    internal static unsafe uint BstrCapacity(global::BstrVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 12) == 0) ? 0 : ((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 2));
    }

    internal static unsafe global::std.BstrIterator* BstrBegin(global::BstrVector* _this, global::std.BstrIterator* iterator)
    {
        Module1.InitBstrIterator(iterator, *(global::_bstr_t**)((nint)_this + 12), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    internal static unsafe global::std.BstrConstIterator* BstrEnd(global::BstrVector* _this, global::std.BstrConstIterator* iterator)
    {
        Module1.InitConstBstrIterator(iterator, *(global::_bstr_t**)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    internal static unsafe global::std.BstrIterator* BstrEnd(global::BstrVector* _this, global::std.BstrIterator* iterator)
    {
        Module1.InitBstrIterator(iterator, *(global::_bstr_t**)((nint)_this + 16), (global::std._Container_base_aux*)_this);
        return iterator;
    }

    /// <summary>
    /// The size is the live span last - first divided by 4, whereas capacity uses end.
    /// </summary>
    internal static unsafe uint BstrVectorSize(global::BstrVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 16) - *(int*)((nint)_this + 12)) >> 2);
    }

    /// <summary>
    /// Same buying scheme for _bstr_t elements, with the allocator at offset 8 and end set to first
    /// + capacity * 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuyBstrStorage(global::BstrVector* _this, uint _Capacity)
    {
        var first = (global::_bstr_t**)((nint)_this + 12);
        var last = (global::_bstr_t**)((nint)_this + 16);
        var end = (global::_bstr_t**)((nint)_this + 20);
        *first = null;
        *last = null;
        *end = null;
        var v6 = default(bool);
        if (_Capacity == 0)
        {
            v6 = false;
        }
        else
        {
            if (Module1.BstrMaxSize(_this) < _Capacity)
            {
                Module1.ThrowBstrLengthError();
            }
            else
            {
                *first = (global::_bstr_t*)Module1.AllocateBstrs((global::NativeRefGuard*)((nint)_this + 8), _Capacity);
                *last = *first;
                *end = (global::_bstr_t*)((nint)(*first) + (int)_Capacity * 4);
            }

            v6 = true;
        }

        return v6;
    }

    /// <summary>
    /// Destroys each live _bstr_t, which releases its shared data, before the block is freed and
    /// the pointers are nulled.
    /// </summary>
    internal static unsafe void TidyBstrVector(global::BstrVector* _this)
    {
        var first = (global::_bstr_t**)((nint)_this + 12);
        var last = (global::_bstr_t**)((nint)_this + 16);
        var end = (global::_bstr_t**)((nint)_this + 20);
        if (*first != null)
        {
            Module1.DestroyBstrElements(_this, *first, *last);
            Module1.DeallocateBstrs((global::NativeRefGuard*)((nint)_this + 8), *first, (uint)((*(int*)((nint)_this + 20) - *(int*)((nint)_this + 12)) >> 2));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Fills _Count wrappers with copies of *_Val, each sharing its Data_t, and returns _Ptr +
    /// _Count * 4.
    /// </summary>
    internal static unsafe global::_bstr_t* UninitFillBstrs(global::BstrVector* _this, global::_bstr_t* _Ptr, uint _Count, global::_bstr_t* _Val)
    {
        Module1.FillBstrsUninitialized(_Ptr, _Count, _Val, (global::NativeRefGuard*)((nint)_this + 8));
        return (global::_bstr_t*)((nint)_Ptr + (int)(_Count * 4u));
    }

    /// <summary>
    /// The allocator is stateless, so copying returns the same pointer and copy-assignment leaves
    /// _Left unchanged.
    /// </summary>
    internal static unsafe global::NativeRefGuard* CopyNativeRefGuard(global::NativeRefGuard* _Right)
    {
        return _Right;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeRefGuard* CopyNativeRefGuard(global::NativeRefGuard* _Left, global::NativeRefGuard* other)
    {
        return _Left;
    }
}
