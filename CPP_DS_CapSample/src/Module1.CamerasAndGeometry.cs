/*
 * Holds low-level helpers for one part of a partial class. These include backward moves, fills and
 * copies over raw pointer ranges, reads of the element pointer held inside iterator structs, and
 * thunks that pass native capture events to a managed object. The thunks reach that object through
 * a GCHandle kept in a 4-byte slot: AllocateManagedHandle must create the handle before
 * SetManagedTarget points it at an object, and before the Handle* methods and GetManagedTarget
 * read it back. The remaining helpers wrap COM string, variant and interface-pointer slots, answer
 * driver queries, and do point, rectangle and matrix arithmetic on fixed byte offsets.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ASCOM;
using ASCOM.DriverAccess;

internal unsafe partial class Module1
{
    /// <summary>
    /// baseTag is not read; the result is GetBstrPointer's read of the element pointer stored
    /// inside the iterator.
    /// </summary>
    internal static unsafe _bstr_t* ToBstrPointer(std.BstrIterator* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return GetBstrPointer(_It);
    }

    /// <summary>
    /// Hands back the iterator it was given; the second argument is not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* PassThroughIterator(std.random_access_iterator_tag* _It, char*** unused)
    {
        return _It;
    }

    /// <summary>
    /// Copies [_First, _Last) into the range that ends at _Dest, starting from the last element,
    /// with a 32-byte stride. It returns the first element written: with three elements and _Dest =
    /// D it writes D-32, D-64 and D-96, then returns D-96. An empty range returns _Dest unchanged.
    /// None of the tag parameters are read.
    /// </summary>
    internal static unsafe ZENMETIXVideoCapture.Camera* MoveBackwardCameras(ZENMETIXVideoCapture.Camera* _First, ZENMETIXVideoCapture.Camera* _Last, ZENMETIXVideoCapture.Camera* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            // Both pointers start one past their last element, so they step back before each
            // assignment rather than after it.
            _Last = (ZENMETIXVideoCapture.Camera*)((IntPtr)_Last - 32);
            _Dest = (ZENMETIXVideoCapture.Camera*)((IntPtr)_Dest - 32);
            // Each element is assigned through AssignCamera, not copied byte for byte.
            AssignCamera(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Same backward move as for cameras, but over 4-byte _bstr_t elements, with AssignBstr doing each
    /// element transfer.
    /// </summary>
    internal static unsafe _bstr_t* MoveBackwardBstrs(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        // Equal pointers mean an empty range, and _Dest comes back untouched.
        while (_First != _Last)
        {
            _Last = (_bstr_t*)((IntPtr)_Last - 4);
            _Dest = (_bstr_t*)((IntPtr)_Dest - 4);
            AssignBstr(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// baseTag is not read; the result comes from GetCameraCap.
    /// </summary>
    internal static unsafe ZENMETIXVideoCapture.CameraCap* GetCameraCapFromIterator(std.CameraCapIterator* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return GetCameraCap(_It);
    }

    internal static unsafe ZENMETIXVideoCapture.CameraCap* GetCameraCap(std.CameraCapIterator* This)
    {
        // The iterator keeps its element pointer in the 4 bytes at offset 4, and this read
        // reinterprets that int as the pointer.
        return (ZENMETIXVideoCapture.CameraCap*)*(int*)((IntPtr)This + 4);
    }

    /// <summary>
    /// Reads the same offset-4 slot as GetCameraCap, typed as a char** for this iterator kind.
    /// </summary>
    internal static unsafe char** GetCharPointerPointer(std.CharPointerIterator* This)
    {
        return (char**)*(int*)((IntPtr)This + 4);
    }

    internal static unsafe _bstr_t* GetBstrPointer(std.BstrIterator* This)
    {
        // Same offset-4 read, typed as a _bstr_t pointer.
        return (_bstr_t*)*(int*)((IntPtr)This + 4);
    }

    /// <summary>
    /// Writes the 4-byte value at _Val into _Count consecutive slots from _First. A count of 3
    /// fills _First[0], _First[1] and _First[2]; a count of 0 writes nothing.
    /// </summary>
    internal static unsafe void FillPointerRange(char** _First, uint _Count, char** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        while (0U < _Count)
        {
            *(int*)_First = *(int*)_Val;
            // The count goes down and the pointer moves up by one 4-byte slot on each pass, so the
            // loop ends after exactly _Count writes.
            _Count--;
            _First = (char**)((IntPtr)_First + 4);
        }
    }

    internal static unsafe char** CopyPointerRange(char** _First, char** _Last, char** _Dest, NativeRefToken* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        // The byte distance is shifted right by 2 to turn it into a count of 4-byte slots: a
        // 12-byte span gives 3.
        uint _Count = (uint)((int)((byte*)_Last - (byte*)_First >> 2));
        // The end pointer is _Dest plus the same byte span, so 3 slots return _Dest + 12. The
        // allocator and tag parameters are not read.
        char** end = (char**)((IntPtr)_Dest + (int)(_Count * 4U));
        // A zero count skips memmove_s but still returns _Dest as the end. memmove_s tolerates
        // overlap between source and destination.
        if (_Count > 0)
            memmove_s((void*)(_Dest), _Count * 4, (void*)(_First), _Count * 4);
        return end;
    }

    /* managed-unmanged callbacks
     */
    internal static unsafe CaptureInterface* InitializeCapture(CaptureInterface* This)
    {
        // The same address is reinterpreted as a CaptureHandle for initialisation, and This is
        // returned so calls can chain.
        InitCaptureHandle((CaptureHandle*)This);
        return This;
    }

    internal static unsafe void ReleaseCapture(CaptureInterface* This)
    {
        ReleaseCaptureHandle((CaptureHandle*)This);
    }

    /// <summary>
    /// Each Handle* method finds the managed receiver through the GCHandle slot at offset 4 of the
    /// interface struct, then forwards the call. This one returns whatever NewBuffer returns. If
    /// the handle has no target yet, GetManagedTarget yields null and the call throws
    /// NullReferenceException.
    /// </summary>
    internal static unsafe bool HandleNewBuffer(CaptureInterface2* This)
    {
        return GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).NewBuffer();
    }

    internal static unsafe void HandleCalibrationFinished(CaptureInterface2* This)
    {
        GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).CalibrationFinished();
    }

    internal static unsafe void HandleDarkFrameFinished(CaptureInterface2* This)
    {
        GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).DarkFrameFinished();
    }

    internal static unsafe void HandleHotPixelMapFinished(CaptureInterface2* This)
    {
        GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).HotPixelMapFinished();
    }

    internal static unsafe bool HandleStop(CaptureInterface2* This)
    {
        return GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).Stop();
    }

    /// <summary>
    /// All four arguments pass through unconverted; extraInformation stays a raw sbyte pointer.
    /// </summary>
    internal static unsafe void HandleTrackingStatusChanged(CaptureInterface2* This, int type, int step, int maxStep, sbyte* extraInformation)
    {
        GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).TrackingStatusChanged(type, step, maxStep, extraInformation);
    }

    /// <summary>
    /// Direction and duration go to ASCOMGuidePulseRequired exactly as received.
    /// </summary>
    internal static unsafe void HandleAscomGuidePulse(CaptureInterface2* This, int direction, int duration)
    {
        GetManagedTarget((NativeValueSlot*)((IntPtr)This + 4)).ASCOMGuidePulseRequired(direction, duration);
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its value as an int in the slot.
    /// SetManagedTarget, GetManagedTarget and ResolveManagedTarget all turn that int back into a
    /// handle, so this call must come first. The handle stays allocated after this method returns.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe NativeValueSlot* AllocateManagedHandle(NativeValueSlot* This)
    {
        IntPtr h;
        h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)(This) = (int)h.ToPointer();
        return This;
    }

    internal static unsafe NativeValueSlot* SetManagedTarget(NativeValueSlot* This, NativeValueSlot* p)
    {
        // Reads the object held by the other slot p. Both slots then reach the same object, each
        // through its own handle.
        ManagedUnmanaged.ManagedUnmanagedInterface obj = ResolveManagedTarget(p);
        IntPtr pHandle = new IntPtr(*(int*)(This));
        // The conversion from IntPtr throws InvalidOperationException when the slot still holds
        // zero, so This needs an allocated handle.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pHandle;
        // Changes the target of the existing handle in place; no new handle is allocated.
        handle.Target = obj;
        return This;
    }

    internal static unsafe ManagedUnmanaged.ManagedUnmanagedInterface GetManagedTarget(NativeValueSlot* This)
    {
        // Same read as ResolveManagedTarget. A null target returns null, and a target of another
        // type throws InvalidCastException at the cast.
        IntPtr p = new IntPtr(*(int*)This);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)p;
        return (ManagedUnmanaged.ManagedUnmanagedInterface)handle.Target;
    }

    internal static unsafe ManagedUnmanaged.ManagedUnmanagedInterface ResolveManagedTarget(NativeValueSlot* This)
    {
        IntPtr p = new IntPtr(*(int*)(This));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)p;
        return (ManagedUnmanaged.ManagedUnmanagedInterface)handle.Target;
    }

    internal static unsafe bool IsWrapperReady(CaptureInterfaceWrapper* This)
    {
        // Answers true for any wrapper; This is not read.
        return true;
    }

    internal static unsafe void ReleaseWrapper(CaptureInterfaceWrapper* This)
    {
    }

    internal static unsafe void ResetWrapper(CaptureInterfaceWrapper* This)
    {
    }

    internal static unsafe void InitializeConfig(ZENMETIXConfig* This)
    {
    }

    /// <summary>
    /// Goes through double Math.Floor. Widening a float to double is exact, so the narrowed result
    /// is the float's own floor.
    /// </summary>
    internal static float floorf(float _X)
    {
        return (float)System.Math.Floor((double)_X);
    }

    /// <summary>
    /// This float overload forwards to floorf.
    /// </summary>
    internal static float floor(float _X)
    {
        return floorf(_X);
    }

    /// <summary>
    /// The handle at offset 0 is released and zeroed only when it is set, so a repeat call skips
    /// it; DestroyImgBufferMembers always runs.
    /// </summary>
    internal static unsafe void ReleaseImgBuffer(ZENMETIXVideoCapture.ZENMETIXImgBuffer* This)
    {
        if (*(int*)This != 0)
        {
            FreeManagedHandle(*(int*)This);
            *(int*)This = 0;
        }
        // Runs even when the handle was already zero, so member cleanup does not depend on the
        // handle being set.
        DestroyImgBufferMembers(This);
    }

    /// <summary>
    /// Zero and negative inputs, taken as int, already have the failure shape and are returned
    /// unchanged. A positive code keeps its low 16 bits and gains 0x70000 and the sign bit: 5
    /// becomes 0x80070005, which is -2147024891 as int. An input of 0 returns 0.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        if ((int)x <= 0)
        {
            return (int)x;
        }
        else
        {
            return unchecked((int)((x & 65535) | 458752 | 2147483648));
        }
    }

    /// <summary>
    /// Writes the marker into the first 4 bytes and returns a pointer 8 bytes further on, so the
    /// caller's data sits after an 8-byte header. A null pointer comes back as null.
    /// </summary>
    internal static unsafe void* _MarkAllocaS(void* _Ptr, uint _Marker)
    {
        if (_Ptr != null)
        {
            *(int*)(_Ptr) = (int)_Marker;
            _Ptr = (void*)((IntPtr)_Ptr + 8);
        }
        return _Ptr;
    }

    /// <summary>
    /// Accepts only pointers produced by _MarkAllocaS, because it reads the header 8 bytes before
    /// _Memory. Null is ignored.
    /// </summary>
    internal static unsafe void _freea(void* _Memory)
    {
        if (_Memory != null)
        {
            _Memory = (void*)((IntPtr)_Memory - 8);
            uint _Marker = unchecked((uint)(*(int*)(_Memory)));
            // Only a header holding 56797 is passed to free; any other marker leaves the memory
            // untouched.
            if (_Marker == 56797)
            {
                free(_Memory);
            }
        }
    }

    internal static unsafe char** GetBstrData(_bstr_t* This)
    {
        // AttachBstr runs before offset 0 is read, so the Data_t pointer read next is the one left
        // after that call.
        AttachBstr(This, 0);
        return GetDataWideStringSlot((_bstr_t.Data_t*)*(int*)This);
    }

    /// <summary>
    /// Layout: the converted wide string goes at offset 0, the int at offset 4 starts at 0, and the
    /// int at offset 8 starts at 1.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* This, sbyte* s)
    {
        *(int*)((IntPtr)This + 4) = 0;
        *(int*)((IntPtr)This + 8) = 1;
        *(int*)(This) = (int)ConvertStringToBstr(s);
        return This;
    }

    /// <summary>
    /// Offsets 4 and 8 start as in InitBstrData. With fCopy and a non-null bstr, a new string of
    /// the same byte length is allocated; otherwise the pointer, null included, is stored as given
    /// and not duplicated.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitBstrDataWithCopy(_bstr_t.Data_t* This, char* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy)
    {
        *(int*)((IntPtr)This + 4) = 0;
        *(int*)((IntPtr)This + 8) = 1;
        if (fCopy && bstr != null)
        {
            *(int*)(This) = (int)SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
            // A null result from the allocation is raised through _com_issue_error instead of
            // leaving an empty slot.
            if (*(int*)(This) == 0)
            {
                _com_issue_error(-2147024882);
            }
        }
        else
        {
            *(int*)(This) = (int)bstr;
        }
        return This;
    }

    internal static unsafe _variant_t* InitVariant(_variant_t* This)
    {
        // VariantInit marks the variant empty without freeing anything, so it is fit for a variant
        // that holds garbage.
        VariantInit((tagVARIANT*)This);
        return This;
    }

    internal static unsafe _variant_t* InitVariantFrom(_variant_t* This, tagVARIANT* varSrc, [MarshalAs(UnmanagedType.U1)] bool fCopy)
    {
        if (fCopy)
        {
            VariantInit((tagVARIANT*)This);
            // VariantCopy's HRESULT goes to CheckHResult; the target is initialised first so VariantCopy
            // sees an empty destination.
            CheckHResult(VariantCopy((tagVARIANT*)This, varSrc));
        }
        else
        {
            // The move path copies the 16-byte variant as raw bytes, with no reference counting.
            memcpy_s((void*)This, 16U, (void*)varSrc, 16U);
            *(short*)(varSrc) = 0;
        }
        return This;
    }

    internal static unsafe _variant_t* CopyVariant(_variant_t* This, _variant_t* varSrc)
    {
        // VariantCopy clears the destination before copying, so This must already be a valid
        // variant. A failing HRESULT goes to CheckHResult.
        CheckHResult(VariantCopy((tagVARIANT*)This, (tagVARIANT*)varSrc));
        return This;
    }

    internal static unsafe void ClearVariant(_variant_t* This)
    {
        // The HRESULT from VariantClear is not checked.
        VariantClear((tagVARIANT*)This);
    }

    /// <summary>
    /// Returns false for every driver. The CameraDriver methods below answer with fixed values and
    /// do not read This or their other arguments.
    /// </summary>
    internal static unsafe bool IsCameraConnected(AOCameraDrivers.CameraDriver* This)
    {
        return false;
    }

    internal static unsafe bool IsCameraExposing(AOCameraDrivers.CameraDriver* This)
    {
        return false;
    }

    internal static unsafe bool WaitForCameraReady(AOCameraDrivers.CameraDriver* This, int millisecconds)
    {
        return false;
    }

    internal static unsafe bool SetCameraGain(AOCameraDrivers.CameraDriver* This, int gain)
    {
        return false;
    }

    internal static unsafe bool IsCameraBusy(AOCameraDrivers.CameraDriver* This)
    {
        return false;
    }

    internal static unsafe bool CanCameraAbort(AOCameraDrivers.CameraDriver* This)
    {
        return false;
    }

    internal static unsafe bool CanCameraStop(AOCameraDrivers.CameraDriver* This)
    {
        return false;
    }

    internal static unsafe bool SetCameraSubframe(AOCameraDrivers.CameraDriver* This, int left, int top, int right, int bottom)
    {
        return false;
    }

    /// <summary>
    /// Returns true for every driver.
    /// </summary>
    internal static unsafe bool HasCameraSubframe(AOCameraDrivers.CameraDriver* This)
    {
        return true;
    }

    internal static unsafe bool CanSetCameraGain(AOCameraDrivers.CameraDriver* This)
    {
        return true;
    }

    internal static unsafe bool CanSetCameraOffset(AOCameraDrivers.CameraDriver* This)
    {
        return true;
    }

    internal static unsafe bool SetCameraBinning(AOCameraDrivers.CameraDriver* This, int x, int y)
    {
        return false;
    }

    /// <summary>
    /// Leaves *name as the caller set it; nothing is written.
    /// </summary>
    internal static unsafe void GetDriverName(AOCameraDrivers.CameraDriver* This, sbyte** name)
    {
    }

    /// <summary>
    /// Reports 0 for every driver.
    /// </summary>
    internal static unsafe int GetMaxCameraGain(AOCameraDrivers.CameraDriver* This)
    {
        return 0;
    }

    internal static unsafe void ResetCameraDriver(AOCameraDrivers.CameraDriver* This)
    {
    }

    /// <summary>
    /// Returns false for every gain value.
    /// </summary>
    internal static unsafe bool SetAscomGain(AOCameraDrivers.ASCOMCameraDriver* This, int gain)
    {
        return false;
    }

    /// <summary>
    /// A zero slot stands for "no chooser". GetChooserObject raises an error on it.
    /// </summary>
    internal static unsafe ChooserHandle* InitChooser(ChooserHandle* This)
    {
        *(int*)This = 0;
        return This;
    }

    /// <summary>
    /// A non-zero argument raises _com_issue_error; zero goes on to InitChooserWith with an empty
    /// pointer.
    /// </summary>
    internal static unsafe ChooserHandle* WrapChooser(ChooserHandle* This, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return InitChooserWith(This, 0);
    }

    internal static unsafe void ReleaseChooser(ChooserHandle* This)
    {
        ReleaseChooserReference(This);
    }

    /// <summary>
    /// An empty slot raises _com_issue_error; otherwise the stored int is returned as the chooser
    /// pointer.
    /// </summary>
    internal static unsafe DriverHelper._Chooser* GetChooserObject(ChooserHandle* This)
    {
        if (*(int*)This == 0)
        {
            _com_issue_error(-2147467261);
        }
        return (DriverHelper._Chooser*)*(int*)This;
    }

    /// <summary>
    /// Zeroes the slot, which the accessors below treat as "no camera interface".
    /// </summary>
    internal static unsafe CameraInterfaceHandle* InitCameraInterface(CameraInterfaceHandle* This)
    {
        *(int*)This = 0;
        return This;
    }

    /// <summary>
    /// Same rule as WrapChooser: a non-zero argument raises an error before InitCameraInterfaceWith
    /// runs.
    /// </summary>
    internal static unsafe CameraInterfaceHandle* WrapCameraInterface(CameraInterfaceHandle* This, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return InitCameraInterfaceWith(This, 0);
    }

    internal static unsafe void ReleaseCameraInterface(CameraInterfaceHandle* This)
    {
        ReleaseCameraInterfaceReference(This);
    }

    /// <summary>
    /// Unchecked read: an empty slot yields a null pointer. GetCameraInterfaceChecked is the form
    /// that raises instead.
    /// </summary>
    internal static unsafe AscomInterfacesLib.ICamera* GetCameraInterface(CameraInterfaceHandle* This)
    {
        return (AscomInterfacesLib.ICamera*)*(int*)This;
    }

    internal static unsafe AscomInterfacesLib.ICamera* GetCameraInterfaceChecked(CameraInterfaceHandle* This)
    {
        if (*(int*)This == 0)
        {
            _com_issue_error(-2147467261);
        }
        return (AscomInterfacesLib.ICamera*)*(int*)This;
    }

    /// <summary>
    /// A non-zero argument raises an error. Otherwise the result is true exactly when the slot
    /// holds zero.
    /// </summary>
    internal static unsafe bool IsCameraInterfaceNull(CameraInterfaceHandle* This, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return *(int*)This == 0;
    }

    /// <summary>
    /// The argument check in IsCameraInterfaceNull also applies here, so a non-zero argument raises
    /// the same error.
    /// </summary>
    internal static unsafe bool IsCameraInterfaceSet(CameraInterfaceHandle* This, int @null)
    {
        return !IsCameraInterfaceNull(This, @null);
    }

    /// <summary>
    /// Returns the GUID pointer supplied by ChooserClassId.
    /// </summary>
    internal static unsafe _GUID* GetDriverClsid()
    {
        return ChooserClassId();
    }

    /// <summary>
    /// Returns the GUID pointer supplied by CameraInterfaceId.
    /// </summary>
    internal static unsafe _GUID* GetDriverIid()
    {
        return CameraInterfaceId();
    }

    internal static unsafe bool IsLodeStarConnected(AOCameraDrivers.LodeStarDriver* This)
    {
        // The byte at offset 108 serves as the connected flag; any non-zero value counts as true.
        return *(Byte *)((IntPtr)This + 108) != 0;
    }

    /// <summary>
    /// The device handle lives at offset 196. An empty handle returns false; otherwise it is closed
    /// and zeroed, so a second call returns false.
    /// </summary>
    internal static unsafe bool CloseLodeStarPort(AOCameraDrivers.LodeStarDriver* This)
    {
        if (*(int*)((IntPtr)This + 196) == 0)
        {
            return false;
        }
        else
        {
            sxClose((void*)*(int*)((IntPtr)This + 196));
            *(int*)((IntPtr)This + 196) = 0;
            return true;
        }
    }

    internal static unsafe bool IsLodeStarReady(AOCameraDrivers.LodeStarDriver* This)
    {
        return true;
    }

    /// <summary>
    /// The millisecond value is stored at offset 72 and that stored value is passed to sxSetTimer.
    /// A negative value becomes a large uint in the cast. The result is true whatever sxSetTimer
    /// does.
    /// </summary>
    internal static unsafe bool SetLodeStarTimer(AOCameraDrivers.LodeStarDriver* This, int millisecconds)
    {
        *(int*)((IntPtr)This + 72) = millisecconds;
        sxSetTimer((void*)*(int*)((IntPtr)This + 196), (uint)(*(int*)((IntPtr)This + 72)));
        return true;
    }

    internal static unsafe void ResetLodeStarTimer(AOCameraDrivers.LodeStarDriver* This)
    {
        // Uses the handle at offset 196 as it stands; nothing checks it for zero.
        sxReset((void*)*(int*)((IntPtr)This + 196));
    }

    /// <summary>
    /// The byte at offset 92 is cleared first, so a failed open leaves it at 0. Success sets it to
    /// 1, clears the byte at offset 100 and selects buffer mode 0.
    /// </summary>
    internal static unsafe bool OpenSsagDevice(AOCameraDrivers.SSAGDriver* This)
    {
        *(sbyte *)((IntPtr)This + 92) = 0;
        if (_SSAG_openUSB() == 0)
        {
            return false;
        }
        else
        {
            _SSAG_SETBUFFERMODE(0U);
            *(sbyte *)((IntPtr)This + 92) = 1;
            *(sbyte *)((IntPtr)This + 100) = 0;
            return true;
        }
    }

    internal static unsafe bool CloseSsagDevice(AOCameraDrivers.SSAGDriver* This)
    {
        // Reports true whatever closing the device did.
        _SSAG_closeUSB();
        return true;
    }

    internal static unsafe bool SetSsagPosition(AOCameraDrivers.SSAGDriver* This, int x, int y)
    {
        return false;
    }

    internal static unsafe int CheckSsagDevice(AOCameraDrivers.SSAGDriver* This)
    {
        return _SSAG_checkdevice();
    }

    internal static unsafe void ResetSsagCamera(AOCameraDrivers.SSAGDriver* This)
    {
        _SSAG_CameraReset();
    }

    /// <summary>
    /// Forwards to SendMessageW; lParam is a 32-bit value here.
    /// </summary>
    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, Int32 lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Returns 1 for any input; no argument is read.
    /// </summary>
    internal static unsafe uint sxSetSerialPort(void* sxHandle, ushort portIndex, ushort property, uint value)
    {
        return 1U;
    }

    internal static unsafe void sxClose(void* sxHandle)
    {
        // Closes the handle with CloseHandle; the caller is the one who clears its stored copy.
        CloseHandle(sxHandle);
    }

    internal static unsafe int DllEntryPoint(HINSTANCE__* dllInst, uint reason, void* i)
    {
        // Stores the instance handle in ts for every reason code and always reports success with
        // 1.
        ts = dllInst;
        return 1;
    }

    /// <summary>
    /// Float wrappers like this one compute in double through System.Math and narrow the result
    /// back to float.
    /// </summary>
    internal static float PowSingle(float _X, float _Y)
    {
        return (float)System.Math.Pow((double)_X, (double)_Y);
    }

    internal static float SqrtSingle(float _X)
    {
        return (float)System.Math.Sqrt((double)_X);
    }

    internal static float PowFloatInt(float _X, int _Y)
    {
        // Integer exponents go through PowFloatIntExponent's repeated squaring, not Math.Pow.
        return PowFloatIntExponent(_X, _Y);
    }

    internal static float SqrtFloat(float _X)
    {
        return SqrtSingle(_X);
    }

    internal static unsafe float GetPointLength(AO.Point* This)
    {
        // The sum of squares is formed in double and narrowed to float before the square root: (3,
        // 4) gives 5.
        return SqrtFloat((float)((double)(*(float*)This) * (double)(*(float*)This) + (double)(*(float*)((IntPtr)This + 4)) * (double)(*(float*)((IntPtr)This + 4))));
    }

    /// <summary>
    /// Shifts the point in place; x sits at offset 0 and y at offset 4.
    /// </summary>
    internal static unsafe void OffsetPoint(AO.Point* This, float deltaX, float deltaY)
    {
        *(float*)(This) = (float)((double)(*(float*)This) + (double)deltaX);
        *(float*)((IntPtr)This + 4) = (float)((double)(*(float*)((IntPtr)This + 4)) + (double)deltaY);
    }

    internal static unsafe AO.Rectangle* SetRectangle(AO.Rectangle* This, int x, int y, int w, int _height)
    {
        // Rectangle and RectBounds share one layout, so the same address is filled as RectBounds.
        SetBoundsFromRect((AO.RectBounds*)This, x, y, w, _height);
        return This;
    }

    internal static unsafe AO.Rectangle* SetRectangleAroundCenter(AO.Rectangle* This, AO.Point* center, int size)
    {
        SetBoundsFromCenter((AO.RectBounds*)This, center, size);
        return This;
    }

    internal static unsafe void ClipRectangle(AO.Rectangle* This, AO.Rectangle* r)
    {
        // Clips This to r in place; see IntersectBounds.
        IntersectBounds((AO.RectBounds*)This, (AO.RectBounds*)r);
    }

    /// <summary>
    /// The float at offset 28 defaults to 5. The int at 4 and float at 12 start at 0, the byte at
    /// 16 at 1 and the byte at 24 at 0. Offsets 0, 8 and 20 are not written.
    /// </summary>
    internal static unsafe Centroid* InitCentroid(Centroid* This)
    {
        *(int*)((IntPtr)This + 4) = 0;
        *(float*)((IntPtr)This + 28) = (float)5;
        *(float*)((IntPtr)This + 12) = (float)0;
        *(sbyte *)((IntPtr)This + 16) = 1;
        *(sbyte *)((IntPtr)This + 24) = 0;
        return This;
    }

    /// <summary>
    /// Same initial values as InitCentroid, except that offset 28 takes minimumSNR.
    /// </summary>
    internal static unsafe Centroid* InitCentroidWithSnr(Centroid* This, float minimumSNR)
    {
        *(int*)((IntPtr)This + 4) = 0;
        *(float*)((IntPtr)This + 28) = minimumSNR;
        *(float*)((IntPtr)This + 12) = (float)0;
        *(sbyte *)((IntPtr)This + 16) = 1;
        *(sbyte *)((IntPtr)This + 24) = 0;
        return This;
    }

    internal static unsafe void ResetCentroid(Centroid* This)
    {
    }

    /// <summary>
    /// Layout: x at 0, y at 4, width at 8, height at 12.
    /// </summary>
    internal static unsafe AO.RectBounds* SetBoundsFromRect(AO.RectBounds* This, int x, int y, int w, int _height)
    {
        *(int*)(This) = x;
        *(int*)((IntPtr)This + 4) = y;
        *(int*)((IntPtr)This + 8) = w;
        *(int*)((IntPtr)This + 12) = _height;
        return This;
    }

    /// <summary>
    /// size / 2 is integer division, and the int cast truncates toward zero. Center (10.7, 5.2)
    /// with size 5 gives x = (int)8.7 = 8, y = (int)3.2 = 3, width and height 5. A center x of -0.5
    /// with size 2 gives -1.
    /// </summary>
    internal static unsafe AO.RectBounds* SetBoundsFromCenter(AO.RectBounds* This, AO.Point* center, int size)
    {
        *(int*)(This) = (int)((double)GetPointAxis(center, 0) - (double)(float)(size / 2));
        *(int*)((IntPtr)This + 4) = (int)((double)GetPointAxis(center, 1) - (double)(float)(size / 2));
        *(int*)((IntPtr)This + 8) = size;
        *(int*)((IntPtr)This + 12) = size;
        return This;
    }

    /// <summary>
    /// Clips left, top, right and bottom in that order. Moving the left or top edge shrinks the
    /// width or height by the same amount, so the right and bottom checks use the updated values.
    /// This (0,0,10,10) clipped to r (2,3,5,5) becomes (2,3,5,5). With no overlap, width or height
    /// can become zero or negative; nothing clamps them.
    /// </summary>
    internal static unsafe void IntersectBounds(AO.RectBounds* This, AO.RectBounds* r)
    {
        if (*(int*)(This) < *(int*)(r))
        {
            *(int*)((IntPtr)This + 8) = *(int*)((IntPtr)This + 8) - (*(int*)(r) - *(int*)(This));
            *(int*)(This) = *(int*)(r);
        }
        if (*(int*)((IntPtr)This + 4) < *(int*)((IntPtr)r + 4))
        {
            *(int*)((IntPtr)This + 12) = *(int*)((IntPtr)This + 12) - (*(int*)((IntPtr)r + 4) - *(int*)((IntPtr)This + 4));
            *(int*)((IntPtr)This + 4) = *(int*)((IntPtr)r + 4);
        }
        if (*(int*)(This) + *(int*)((IntPtr)This + 8) > *(int*)(r) + *(int*)((IntPtr)r + 8))
        {
            *(int*)((IntPtr)This + 8) = *(int*)((IntPtr)This + 8) - (*(int*)(This) + *(int*)((IntPtr)This + 8) - (*(int*)(r) + *(int*)((IntPtr)r + 8)));
        }
        if (*(int*)((IntPtr)This + 4) + *(int*)((IntPtr)This + 12) > *(int*)((IntPtr)r + 4) + *(int*)((IntPtr)r + 12))
        {
            *(int*)((IntPtr)This + 12) = *(int*)((IntPtr)This + 12) - (*(int*)((IntPtr)This + 4) + *(int*)((IntPtr)This + 12) - (*(int*)((IntPtr)r + 4) + *(int*)((IntPtr)r + 12)));
        }
    }

    /// <summary>
    /// Exponentiation by squaring over the bits of |_Y|. For x=2, y=5 (binary 101): result 2, base
    /// 4, base 16, result 32. A negative _Y returns the reciprocal, and _Y = 0 returns 1.
    /// </summary>
    internal static float PowFloatIntExponent(float _X, int _Y)
    {
        System.UInt32 _N;
        if (_Y >= 0)
            _N = (uint)_Y;
        else
            _N = (uint)(-_Y);
        float result = 1;
        while (true)
        {
            if ((_N & 1) != 0) result = (float)((double)result * (double)_X);
            _N >>= 1;
            // The loop stops before squaring again, so the base is never squared past what the
            // remaining bits need.
            if (_N == 0)
                break;
            _X = (float)((double)_X * (double)_X);
        }
        if (_Y < 0)
        {
            return (float)(1 / (double)result);
        }
        else
        {
            return result;
        }
    }

    internal static unsafe Matrix* InitMatrix(Matrix* This, int height, int width)
    {
        // AllocateMatrix gets height and width as arguments before any field is written.
        // Afterwards height sits at offset 0, width at 4, and the pointers at 8 and 28 start at
        // zero.
        AllocateMatrix(This, height, width);
        *(int*)((IntPtr)This + 4) = width;
        *(int*)(This) = height;
        *(int*)((IntPtr)This + 28) = 0;
        *(int*)((IntPtr)This + 8) = 0;
        return This;
    }

    internal static unsafe void DisposeMatrix(Matrix* This)
    {
        // The buffer at offset 8 is released with free and the object at 28 with delete. Both are
        // zeroed afterwards, so a repeat call frees nothing.
        if (*(int*)((IntPtr)This + 8) != 0)
        {
            free((void*)*(int*)((IntPtr)This + 8));
        }
        if (*(int*)((IntPtr)This + 28) != 0)
        {
            delete((void*)*(int*)((IntPtr)This + 28));
        }
        *(int*)((IntPtr)This + 28) = 0;
        *(int*)((IntPtr)This + 8) = 0;
    }

    internal static unsafe void AllocateMatrix(Matrix* This, int height, int width)
    {
    }

    internal static unsafe void SetMatrixData(Matrix* This, float* data, [MarshalAs(UnmanagedType.U1)] bool makeCopy)
    {
        // With makeCopy, any previous buffer is freed and height*4*width bytes are allocated and
        // copied: 3x4 gives 48 bytes. Without it, the caller's pointer is stored as it is.
        if (makeCopy)
        {
            if (*(int*)((IntPtr)This + 8) != 0)
            {
                free((void*)*(int*)((IntPtr)This + 8));
            }
            *(int*)((IntPtr)This + 8) = (int)malloc((uint)(*(int*)(This) * 4 * *(int*)((IntPtr)This + 4)));
            memcpy((void*)*(int*)((IntPtr)This + 8), (void*)data, (uint)(*(int*)(This) * 4 * *(int*)((IntPtr)This + 4)));
        }
        else
        {
            *(int*)((IntPtr)This + 8) = (int)data;
        }
    }

    internal static unsafe float GetMatrixMedian(Matrix* This)
    {
        // The median is taken from the values that SortMatrixValues returns for this matrix.
        return MedianOfSortedValues(This, SortMatrixValues(This));
    }

    internal static unsafe void ScaleMatrix(Matrix* This, float max)
    {
        // Offset 12 caches the maximum, and -1 means not yet computed, so it is filled in before
        // use.
        if (*(float*)((IntPtr)This + 12) == -1d)
        {
            ComputeMatrixMaximum(This);
        }
        // The factor maps the current maximum onto max: a maximum of 200 scaled to 255 gives
        // 1.275. A cached maximum of 0 gives an infinite or NaN factor.
        float factor = (float)((double)max / (double)(*(float*)((IntPtr)This + 12)));
        MultiplyMatrix(This, factor);
        // The values have changed, so all cached statistics are reset to the -1 sentinel.
        ResetMatrixStats(This);
    }

    internal static unsafe void ResetMatrixStats(Matrix* This)
    {
        *(float*)((IntPtr)This + 12) = (float)-1;
        *(float*)((IntPtr)This + 20) = (float)-1;
        *(float*)((IntPtr)This + 16) = (float)-1;
        *(float*)((IntPtr)This + 24) = (float)-1;
    }

    internal static unsafe Matrix* GetSubMatrix(Matrix* This, int x, int y, int height, int width)
    {
        // Passes false as ExtractSubMatrix's last argument.
        return ExtractSubMatrix(This, x, y, height, width, false);
    }

    internal static unsafe int GetMatrixIndex(Matrix* This, int x, int y)
    {
        // Multiplies y by the int at offset 0 and adds x: with 5 stored there, (2, 3) gives 17.
        return y * *(int*)This + x;
    }

    /// <summary>
    /// Three-way compare. NaN makes both tests false, so it compares equal to every value.
    /// </summary>
    internal static int cmpfun(float a, float b)
    {
        if ((double)a > (double)b)
        { return 1; }
        else if ((double)a < (double)b)
        { return -1; }
        else
        { return 0; }
    }

    /// <summary>
    /// Sorts the_len floats ascending in place; This is not read. b holds the largest value seen so
    /// far. [3,1,2] becomes [1,3,2] after i=1 and [1,2,3] after i=2.
    /// </summary>
    internal static unsafe void InsertionSortFloats(Matrix* This, float* @this, int the_len)
    {
        if (the_len <= 1)
            return;
        int i;
        float ai;
        float b = *(float*)(@this);
        for (i = 1;
            i < the_len;
            i++)
        {
            ai = *(float*)((IntPtr)@this + i * 4);
            if (cmpfun(b, ai) > 0)
            {
                *(float*)((IntPtr)@this + i * 4) = b;
                int j;
                // The loop stops at j = 0. Element 0 is still compared when j = 1, so ai can land
                // at index 0.
                for (j = i - 1;
                    j > 0;
                    j--)
                {
                    float aij = *(float*)((IntPtr)@this + (j - 1) * 4);
                    if (cmpfun(aij, ai) > 0)
                    {
                        *(float*)((IntPtr)@this + j * 4) = aij;
                    }
                    else
                    {
                        break;
                    }
                }
                *(float*)((IntPtr)@this + j * 4) = ai;
            }
            else
            {
                // b moves forward only when ai is not smaller, which keeps it the maximum of the
                // sorted prefix.
                b = ai;
            }
        }
    }

    internal static float fabsf(float _X)
    {
        // Uses the float overload of Math.Abs directly, with no double round trip.
        return System.Math.Abs(_X);
    }

    internal static float ceilf(float _X)
    {
        return (float)System.Math.Ceiling((double)_X);
    }

    internal static float ExpSingle(float _X)
    {
        return (float)System.Math.Exp((double)_X);
    }

    internal static float AbsFloat(float _X)
    {
        return fabsf(_X);
    }

    internal static float CeilFloat(float _X)
    {
        return ceilf(_X);
    }

    internal static float ExpFloat(float _X)
    {
        return ExpSingle(_X);
    }

    /// <summary>
    /// Positive coordinates take floor and zero or negative ones take ceil, which truncates toward
    /// zero: (2.7, -2.7) becomes (2, -2).
    /// </summary>
    internal static unsafe void RoundPointTowardZero(AO.Point* This)
    {
        if (*(float*)This > (float)0)
        {
            *(float*)(This) = floor(*(float*)This);
        }
        else
        {
            *(float*)(This) = CeilFloat(*(float*)This);
        }
        if (*(float*)((IntPtr)This + 4) > (float)0)
        {
            *(float*)((IntPtr)This + 4) = floor(*(float*)((IntPtr)This + 4));
        }
        else
        {
            *(float*)((IntPtr)This + 4) = CeilFloat(*(float*)((IntPtr)This + 4));
        }
    }

    internal static unsafe AO.Point* ScalePoint(AO.Point* This, AO.Point* p, float x)
    {
        // The scaled copy is written into p and p is returned; This is not changed.
        InitPoint(p, (float)((double)(*(float*)This) * (double)x), (float)((double)(*(float*)((IntPtr)This + 4)) * (double)x));
        return p;
    }

    internal static unsafe AO.Point* DividePoint(AO.Point* This, AO.Point* p, int x)
    {
        // Float division, so x = 0 gives infinity or NaN instead of an exception.
        InitPoint(p, (float)((double)(*(float*)This) / (double)(float)x), (float)((double)(*(float*)((IntPtr)This + 4)) / (double)(float)x));
        return p;
    }

    internal static int SignOf(int x)
    {
        // Returns -1, 0 or 1 according to the sign of x.
        if (x == 0)
        {
            return 0;
        }
        else
        {
            if (x < 0)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }

    internal static unsafe AO.CalibrationParameters* InitCalibrationParameters(AO.CalibrationParameters* This)
    {
        // The StepsPerPixel at offset 0 takes two 8-byte points. The next write is the point at
        // offset 36; bytes in between are not touched here.
        InitStepsPerPixel((AO.StepsPerPixel*)This);
        InitPoint((AO.Point*)((IntPtr)This + 36), (float)0, (float)0);
        return This;
    }

    internal static unsafe ST4LimitPoints* InitSt4LimitPoints(ST4LimitPoints* This)
    {
        // Zeroes four consecutive 8-byte points at offsets 0, 8, 16 and 24.
        InitPoint((AO.Point*)This, (float)0, (float)0);
        InitPoint((AO.Point*)((IntPtr)This + 8), (float)0, (float)0);
        InitPoint((AO.Point*)((IntPtr)This + 16), (float)0, (float)0);
        InitPoint((AO.Point*)((IntPtr)This + 24), (float)0, (float)0);
        return This;
    }

    internal static unsafe void ResetPoint(AO.Point* This)
    {
        InitPoint(This, (float)0, (float)0);
    }

    internal static unsafe AO.StepsPerPixel* InitStepsPerPixel(AO.StepsPerPixel* This)
    {
        InitPoint((AO.Point*)This, (float)0, (float)0);
        InitPoint((AO.Point*)((IntPtr)This + 8), (float)0, (float)0);
        return This;
    }

    internal static unsafe void InitGuider(AOGuider* This)
    {
    }

    internal static float atanf(float _X)
    {
        return (float)System.Math.Atan((double)_X);
    }

    internal static float atan2f(float _Y, float _X)
    {
        return (float)System.Math.Atan2((double)_Y, (double)_X);
    }

    internal static float CosSingle(float _X)
    {
        return (float)System.Math.Cos((double)_X);
    }

    internal static float SinSingle(float _X)
    {
        return (float)System.Math.Sin((double)_X);
    }

    internal static double AbsDouble(double _X)
    {
        return fabs(_X);
    }

    internal static float AtanFloat(float _X)
    {
        return atanf(_X);
    }

    internal static float atan2(float _Y, float _X)
    {
        return atan2f(_Y, _X);
    }

    internal static float CosFloat(float _X)
    {
        return CosSingle(_X);
    }

    internal static float SinFloat(float _X)
    {
        return SinSingle(_X);
    }

    internal static unsafe float GetPointAxis(AO.Point* This, int axis)
    {
        // Axis 0 selects x; any other value, including 2 or -1, selects y.
        if (axis == 0)
        {
            return *(float*)This;
        }
        else
        {
            return *(float*)((IntPtr)This + 4);
        }
    }

    internal static unsafe float GetPointAngle(AO.Point* This)
    {
        // Uses atan2(y, x), so the angle is in radians within (-π, π]: (0, 1) gives π/2 and (0, 0)
        // gives 0.
        return atan2(*(float*)((IntPtr)This + 4), *(float*)This);
    }
} // end of unsafe class
