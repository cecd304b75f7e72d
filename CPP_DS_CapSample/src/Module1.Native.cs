// The functions that Module1 calls and that its other files do not define: the C runtime, COM
// and Win32 calls, the vector storage, the helpers that the decompiler left unnamed, and the
// device SDK calls, which go to the simulated hardware (stubs/Devices). They keep Module1's
// 32-bit layouts; nothing reaches this code.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>The module instance handle that DllEntryPoint keeps.</summary>
    internal static HINSTANCE__* ts;

    // The C runtime.

    /// <summary>
    /// operator new: a failed allocation throws, as bad_alloc does. A zero-byte request still gets
    /// its own block.
    /// </summary>
    internal static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((nint)Math.Max(size, 1u));
    }

    internal static void delete(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    internal static void DeleteArray(sbyte* p)
    {
        Module1.delete(p);
    }

    /// <summary>
    /// Returns null instead of throwing when the memory cannot be had.
    /// </summary>
    internal static void* malloc(uint size)
    {
        try
        {
            return (void*)Marshal.AllocHGlobal((nint)Math.Max(size, 1u));
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
    }

    internal static void free(void* p)
    {
        Module1.delete(p);
    }

    internal static void* memcpy(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static void* memset(void* dest, int value, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            ((byte*)dest)[i] = (byte)value;
        }

        return dest;
    }

    /// <summary>
    /// Returns EINVAL (22) for a null pointer and ERANGE (34) when the target is too small, after
    /// clearing the target, as the CRT does once its invalid-parameter handler returns.
    /// </summary>
    internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count == 0)
        {
            return 0;
        }

        if (dest == null)
        {
            return 22;
        }

        if ((src == null) || (destSize < count))
        {
            Module1.memset(dest, 0, destSize);
            return (src == null) ? 22 : 34;
        }

        Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }

    /// <summary>
    /// The ranges may overlap. The target is left as it is on an error.
    /// </summary>
    internal static int memmove_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count == 0)
        {
            return 0;
        }

        if ((dest == null) || (src == null))
        {
            return 22;
        }

        if (destSize < count)
        {
            return 34;
        }

        Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }

    internal static int memcmp(void* left, void* right, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            var difference = ((byte*)left)[i] - ((byte*)right)[i];
            if (difference != 0)
            {
                return difference;
            }
        }

        return 0;
    }

    /// <summary>
    /// Milliseconds since the process started; CLOCKS_PER_SEC is 1000.
    /// </summary>
    internal static int clock()
    {
        return (int)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalMilliseconds;
    }

    internal static double fabs(double _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// The CRT's default invalid-parameter handler ends the process.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
        Environment.FailFast("Invalid parameter passed to C runtime function.");
    }

    /// <summary>
    /// Raises the HRESULT as a COM error.
    /// </summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException("COM error 0x" + hr.ToString("X8"), hr);
    }

    internal static int InterlockedIncrement(int* addend)
    {
        return Interlocked.Increment(ref *addend);
    }

    internal static int InterlockedDecrement(int* addend)
    {
        return Interlocked.Decrement(ref *addend);
    }

    // System strings. A BSTR is preceded by its length in bytes, as Marshal's BSTRs are.

    internal static char* SysAllocString(char* s)
    {
        return (s == null) ? null : (char*)Marshal.StringToBSTR(new string(s));
    }

    /// <summary>
    /// Allocates len bytes plus a terminating null and copies psz into them when it is not null.
    /// </summary>
    internal static char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        var bstr = (byte*)Marshal.StringToBSTR(new string('\0', (int)((len + 1) / 2)));
        *(uint*)(bstr - 4) = len;
        if (psz != null)
        {
            Buffer.MemoryCopy(psz, bstr, len, len);
        }

        bstr[len] = 0;
        bstr[len + 1] = 0;
        return (char*)bstr;
    }

    internal static uint SysStringByteLen(char* bstr)
    {
        return (bstr == null) ? 0u : *(uint*)((byte*)bstr - 4);
    }

    internal static uint SysStringLen(char* bstr)
    {
        return Module1.SysStringByteLen(bstr) / 2;
    }

    internal static void SysFreeString(char* bstr)
    {
        if (bstr != null)
        {
            Marshal.FreeBSTR((IntPtr)bstr);
        }
    }

    /// <summary>
    /// _com_util::ConvertStringToBSTR: an 8-bit string in the system code page to a new BSTR.
    /// </summary>
    internal static char* ConvertStringToBstr(sbyte* s)
    {
        return (s == null) ? null : (char*)Marshal.StringToBSTR(Marshal.PtrToStringAnsi((IntPtr)s));
    }

    /// <summary>
    /// _bstr_t::Attach: drops the current data and wraps the given BSTR, held as a 32-bit value,
    /// in new data without copying it. GetBstrData attaches 0 to get an empty slot to write to.
    /// </summary>
    internal static void AttachBstr(_bstr_t* This, int bstr)
    {
        Module1.BstrFree(This);
        var data = (_bstr_t.Data_t*)Module1.AllocateData(12);
        Module1.InitBstrDataWithCopy(data, (char*)bstr, false);
        *(_bstr_t.Data_t**)This = data;
    }

    // VARIANTs: the type at offset 0 and the value at offset 8, 16 bytes in all.

    internal static void VariantInit(tagVARIANT* v)
    {
        *(ushort*)v = 0;
    }

    /// <summary>
    /// Frees a string and releases an interface; arrays and records, which need the SAFEARRAY
    /// functions, are refused with DISP_E_BADVARTYPE.
    /// </summary>
    internal static int VariantClear(tagVARIANT* v)
    {
        var vt = *(ushort*)v;
        if ((vt & 0x4000) == 0)
        {
            if (((vt & 0x2000) != 0) || (vt == 36))
            {
                return -2147352568;
            }

            if (vt == 8)
            {
                Module1.SysFreeString(*(char**)((nint)v + 8));
            }
            else if (((vt == 9) || (vt == 13)) && (*(IntPtr*)((nint)v + 8) != IntPtr.Zero))
            {
                Marshal.Release(*(IntPtr*)((nint)v + 8));
            }
        }

        *(ushort*)v = 0;
        return 0;
    }

    /// <summary>
    /// Clears the target, then copies the source: a string is duplicated and an interface gets one
    /// more reference.
    /// </summary>
    internal static int VariantCopy(tagVARIANT* dest, tagVARIANT* src)
    {
        if (dest == src)
        {
            return 0;
        }

        var vt = *(ushort*)src;
        if (((vt & 0x4000) == 0) && (((vt & 0x2000) != 0) || (vt == 36)))
        {
            return -2147352568;
        }

        var hr = Module1.VariantClear(dest);
        if (hr < 0)
        {
            return hr;
        }

        Module1.memcpy(dest, src, 16u);
        if (vt == 8)
        {
            var s = *(char**)((nint)src + 8);
            if (s != null)
            {
                *(char**)((nint)dest + 8) = Module1.SysAllocStringByteLen((sbyte*)s, Module1.SysStringByteLen(s));
            }
        }
        else if (((vt == 9) || (vt == 13)) && (*(IntPtr*)((nint)src + 8) != IntPtr.Zero))
        {
            Marshal.AddRef(*(IntPtr*)((nint)src + 8));
        }

        return 0;
    }

    // Win32 and COM. There are no windows, COM classes or DirectShow devices here.

    /// <summary>
    /// No window procedure handles the message, so the result is 0.
    /// </summary>
    internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return 0;
    }

    /// <summary>
    /// The only handles Module1 closes are the Starlight Xpress camera's; any other handle fails,
    /// returning 0.
    /// </summary>
    internal static int CloseHandle(void* hObject)
    {
        return Devices.SX.sxClose((nint)hObject) ? 1 : 0;
    }

    /// <summary>
    /// There is no COM library to initialise: E_NOTIMPL.
    /// </summary>
    internal static int CoInitialize(void* reserved)
    {
        return -2147467263;
    }

    /// <summary>
    /// The device is looked up through the system device enumerator, a COM class that is not
    /// registered here: the result code becomes REGDB_E_CLASSNOTREG and nothing is opened.
    /// </summary>
    internal static bool OpenDevice(DShow.GraphHelper* show, char* deviceName)
    {
        *(int*)show = -2147221164;
        return false;
    }

    // ATL's CComPtrBase: the interface pointer is the first field.

    internal static ATL.DeviceEnumPtrBase* InitDeviceEnumPtrBase(ATL.DeviceEnumPtrBase* _this)
    {
        *(void**)_this = null;
        return _this;
    }

    internal static ATL.EnumMonikerPtrBase* InitEnumMonikerPtrBase(ATL.EnumMonikerPtrBase* _this)
    {
        *(void**)_this = null;
        return _this;
    }

    internal static ATL.MonikerPtrBase* InitMonikerPtrBase(ATL.MonikerPtrBase* _this)
    {
        *(void**)_this = null;
        return _this;
    }

    internal static void ReleaseDeviceEnumPtrBase(ATL.DeviceEnumPtrBase* _this)
    {
        Module1.ReleaseInterfacePointer((IntPtr*)_this);
    }

    internal static void ReleaseEnumMonikerPtrBase(ATL.EnumMonikerPtrBase* _this)
    {
        Module1.ReleaseInterfacePointer((IntPtr*)_this);
    }

    internal static void ReleaseMonikerPtrBase(ATL.MonikerPtrBase* _this)
    {
        Module1.ReleaseInterfacePointer((IntPtr*)_this);
    }

    static void ReleaseInterfacePointer(IntPtr* p)
    {
        if (*p != IntPtr.Zero)
        {
            Marshal.Release(*p);
        }
    }

    // _com_ptr_t over the ASCOM chooser and camera, with the interface pointer held as a 32-bit
    // value in the first field.

    /// <summary>
    /// Holds the given interface pointer and adds a reference to it when it is not null.
    /// </summary>
    internal static ChooserHandle* InitChooserWith(ChooserHandle* This, int chooser)
    {
        Module1.HoldInterface((int*)This, chooser);
        return This;
    }

    internal static void ReleaseChooserReference(ChooserHandle* This)
    {
        Module1.ReleaseHeldInterface((int*)This);
    }

    internal static CameraInterfaceHandle* InitCameraInterfaceWith(CameraInterfaceHandle* This, int camera)
    {
        Module1.HoldInterface((int*)This, camera);
        return This;
    }

    internal static void ReleaseCameraInterfaceReference(CameraInterfaceHandle* This)
    {
        Module1.ReleaseHeldInterface((int*)This);
    }

    static void HoldInterface(int* slot, int p)
    {
        *slot = p;
        if (p != 0)
        {
            Marshal.AddRef(new IntPtr(p));
        }
    }

    static void ReleaseHeldInterface(int* slot)
    {
        if (*slot != 0)
        {
            Marshal.Release(new IntPtr(*slot));
        }
    }

    static readonly object guidSync = new object();
    static _GUID* chooserClassId, cameraInterfaceId;

    /// <summary>
    /// The chooser's class identifier, from the ASCOM type library. The type library is not
    /// here, so it stays GUID_NULL.
    /// </summary>
    internal static _GUID* ChooserClassId()
    {
        return Module1.NullGuid(ref chooserClassId);
    }

    /// <summary>
    /// The camera interface's identifier, GUID_NULL for the same reason.
    /// </summary>
    internal static _GUID* CameraInterfaceId()
    {
        return Module1.NullGuid(ref cameraInterfaceId);
    }

    static _GUID* NullGuid(ref _GUID* guid)
    {
        lock (guidSync)
        {
            if (guid == null)
            {
                guid = (_GUID*)Marshal.AllocHGlobal(16);
                Module1.memset(guid, 0, 16u);
            }

            return guid;
        }
    }

    // GC handle slots (gcroot): the slot holds the handle's 32-bit value, as AllocateManagedHandle
    // stores it.

    internal static CaptureHandle* InitCaptureHandle(CaptureHandle* This)
    {
        Module1.AllocateManagedHandle((NativeValueSlot*)This);
        return This;
    }

    internal static void ReleaseCaptureHandle(CaptureHandle* This)
    {
        Module1.ReleaseHandleSlot((HandleSlot*)This);
    }

    /// <summary>
    /// Gives the new slot a handle of its own that refers to the same object as _Val's.
    /// </summary>
    internal static void ConstructHandleSlot(HandleSlot* _Ptr, HandleSlot* _Val)
    {
        Module1.AllocateManagedHandle((NativeValueSlot*)_Ptr);
        Module1.AssignHandleSlot(_Ptr, _Val);
    }

    internal static object GetHandleSlotTarget(HandleSlot* _Ptr)
    {
        var handle = (GCHandle)new IntPtr(*(int*)_Ptr);
        return handle.Target;
    }

    /// <summary>
    /// Frees the slot's handle and clears the slot; an empty slot is left alone.
    /// </summary>
    internal static void ReleaseHandleSlot(HandleSlot* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            Module1.FreeManagedHandle(*(int*)_Ptr);
            *(int*)_Ptr = 0;
        }
    }

    internal static void FreeManagedHandle(int handle)
    {
        ((GCHandle)new IntPtr(handle)).Free();
    }

    /// <summary>
    /// The buffer's member teardown: its handle slot at offset 0, which ReleaseImgBuffer has
    /// usually emptied already.
    /// </summary>
    internal static void DestroyImgBufferMembers(ZENMETIXVideoCapture.ZENMETIXImgBuffer* This)
    {
        Module1.ReleaseHandleSlot((HandleSlot*)This);
    }

    internal static HandleSlot* CopyHandleSlotsWithAllocator(HandleSlot* _First, HandleSlot* _Last, HandleSlot* _Dest, NativeRefBuffer* _Al)
    {
        while (_First != _Last)
        {
            Module1.ConstructHandleSlotWithAllocator(_Al, _Dest, _First);
            _Dest++;
            _First++;
        }

        return _Dest;
    }

    internal static void ConstructHotPixel(HotPixel* _Ptr, HotPixel* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static HotPixel* CopyHotPixelsWithAllocator(HotPixel* _First, HotPixel* _Last, HotPixel* _Dest, NativeRefHandle* _Al)
    {
        while (_First != _Last)
        {
            Module1.ConstructHotPixelWithAllocator(_Al, _Dest, _First);
            _Dest++;
            _First++;
        }

        return _Dest;
    }

    // Vectors: the owned auxiliary block at offset 0, the allocator at 8, then first, last and
    // end at 12, 16 and 20. Capture modes are 40 bytes, cameras 32, string pointers and _bstr_t
    // values 4.

    static void* AllocateArray(uint count, uint size)
    {
        if ((count != 0) && ((uint.MaxValue / count) < size))
        {
            throw new OutOfMemoryException();
        }

        return Module1.@new(count * size);
    }

    internal static void* AllocateCameraCapArray(uint _Count, ZENMETIXVideoCapture.CameraCap* unused)
    {
        return Module1.AllocateArray(_Count, 40u);
    }

    internal static void* AllocateCameras(NativeRefCell* allocator, uint _Count)
    {
        return Module1.AllocateArray(_Count, 32u);
    }

    internal static void* AllocateElements(NativeRefToken* allocator, uint _Count)
    {
        return Module1.AllocateArray(_Count, 4u);
    }

    internal static void* AllocateBstrs(NativeRefGuard* allocator, uint _Count)
    {
        return Module1.AllocateArray(_Count, 4u);
    }

    internal static void DeallocateCameras(NativeRefCell* allocator, ZENMETIXVideoCapture.Camera* _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }

    internal static void DeallocateElements(NativeRefToken* allocator, char** _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }

    internal static void DeallocateBstrs(NativeRefGuard* allocator, _bstr_t* _Ptr, uint count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// The allocator's limit: the largest 32-bit size divided by the element size.
    /// </summary>
    internal static uint CameraMaxSize(CameraVector* _this)
    {
        return uint.MaxValue / 32u;
    }

    internal static uint ElementMaxSize(ElementVector* _this)
    {
        return uint.MaxValue / 4u;
    }

    internal static uint BstrMaxSize(BstrVector* _this)
    {
        return uint.MaxValue / 4u;
    }

    internal static void ThrowCameraCapLengthError()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void ThrowCameraLengthError()
    {
        ThrowCameraCapLengthError();
    }

    internal static void ThrowElementLengthError()
    {
        ThrowCameraCapLengthError();
    }

    internal static void ThrowBstrLengthError()
    {
        ThrowCameraCapLengthError();
    }

    internal static uint CameraCapCount(CameraCapVector* _this)
    {
        return (uint)((*(int*)((nint)_this + 16) - *(int*)((nint)_this + 12)) / 40);
    }

    internal static ZENMETIXVideoCapture.CameraCap* CameraCapAt(CameraCapVector* _this, uint _Pos)
    {
        if (_Pos >= Module1.CameraCapCount(_this))
        {
            Module1._invalid_parameter_noinfo();
        }

        return (ZENMETIXVideoCapture.CameraCap*)((nint)(*(ZENMETIXVideoCapture.CameraCap**)((nint)_this + 12)) + (int)(_Pos * 40u));
    }

    internal static void DestroyCameraCapVector(CameraCapVector* _this)
    {
        Module1.TidyCameraCapVector(_this);
    }

    internal static void DestroyCameraVector(CameraVector* _this)
    {
        Module1.TidyCameraVector(_this);
    }

    internal static void DestroyElementVector(ElementVector* _this)
    {
        Module1.TidyElementVector(_this);
    }

    internal static void DestroyCameraElements(CameraVector* _this, ZENMETIXVideoCapture.Camera* _First, ZENMETIXVideoCapture.Camera* _Last)
    {
        while (_First != _Last)
        {
            Module1.DestroyCamera(_First);
            _First = (ZENMETIXVideoCapture.Camera*)((nint)_First + 32);
        }
    }

    /// <summary>
    /// The elements are plain pointers and need no teardown.
    /// </summary>
    internal static void DestroyElements(ElementVector* _this, char** _First, char** _Last)
    {
    }

    internal static void DestroyBstrElements(BstrVector* _this, _bstr_t* _First, _bstr_t* _Last)
    {
        while (_First != _Last)
        {
            Module1.DisposeBstr(_First);
            _First = (_bstr_t*)((nint)_First + 4);
        }
    }

    // The container bases free the auxiliary block that their iterators refer to.

    internal static void DestroyContainerHolderBase(std.ContainerHolderBase* _this)
    {
        Module1.FreeOwnedAux(_this);
    }

    internal static void DestroySequenceStorageBase(std.SequenceStorageBase* _this)
    {
        Module1.FreeOwnedAux(_this);
    }

    internal static void DestroyBufferStorageBase(std.BufferStorageBase* _this)
    {
        Module1.FreeOwnedAux(_this);
    }

    internal static void DestroyArrayStorageBase(std.ArrayStorageBase* _this)
    {
        Module1.FreeOwnedAux(_this);
    }

    static void FreeOwnedAux(void* container)
    {
        Module1.delete(*(void**)container);
        *(void**)container = null;
    }

    internal static void FillCameraCapsUninitialized(ZENMETIXVideoCapture.CameraCap* _Ptr, uint _Count, ZENMETIXVideoCapture.CameraCap* _Val, NativeRefRecord* _Al)
    {
        for (uint i = 0; i < _Count; i++)
        {
            Module1.memcpy((void*)((nint)_Ptr + (int)(i * 40u)), _Val, 40u);
        }
    }

    internal static void FillCamerasUninitialized(ZENMETIXVideoCapture.Camera* _Ptr, uint _Count, ZENMETIXVideoCapture.Camera* _Val, NativeRefCell* _Al)
    {
        for (uint i = 0; i < _Count; i++)
        {
            var camera = (ZENMETIXVideoCapture.Camera*)((nint)_Ptr + (int)(i * 32u));
            Module1.memset(camera, 0, 32u);
            Module1.AssignCamera(camera, _Val);
        }
    }

    internal static void FillElementsUninitialized(char** _Ptr, uint _Count, char** _Val, NativeRefToken* _Al)
    {
        Module1.FillPointerRange(_Ptr, _Count, _Val, default(std._Range_checked_iterator_tag));
    }

    internal static void FillBstrsUninitialized(_bstr_t* _Ptr, uint _Count, _bstr_t* _Val, NativeRefGuard* _Al)
    {
        for (uint i = 0; i < _Count; i++)
        {
            Module1.InitBstr((_bstr_t*)((nint)_Ptr + (int)(i * 4u)), _Val);
        }
    }

    // Iterators: the container's auxiliary block at offset 0 and the element pointer at offset 4,
    // both 32-bit, as GetCameraCap and its kind read them.

    static void InitIterator(void* iterator, void* ptr, std._Container_base_aux* container)
    {
        *(int*)iterator = *(int*)container;
        *(int*)((nint)iterator + 4) = (int)ptr;
    }

    internal static void InitCameraCapIterator(std.CameraCapIterator* iterator, ZENMETIXVideoCapture.CameraCap* ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    internal static void InitCameraIterator(std.CameraIterator* iterator, ZENMETIXVideoCapture.Camera* ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    internal static void InitConstElementIterator(std.CharPointerConstIterator* iterator, char** ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    internal static void InitElementIterator(std.CharPointerIterator* iterator, char** ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    internal static void InitBstrIterator(std.BstrIterator* iterator, _bstr_t* ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    internal static void InitConstBstrIterator(std.BstrConstIterator* iterator, _bstr_t* ptr, std._Container_base_aux* container)
    {
        Module1.InitIterator(iterator, ptr, container);
    }

    // Cameras: the name at offset 0, the capture mode list at 4 and the selected mode at 28.

    /// <summary>
    /// Copies a camera member by member: the name pointer and the selected mode pointer as they
    /// are, and the capture mode list into this camera's own storage.
    /// </summary>
    internal static ZENMETIXVideoCapture.Camera* AssignCamera(ZENMETIXVideoCapture.Camera* _Left, ZENMETIXVideoCapture.Camera* _Right)
    {
        if (_Left != _Right)
        {
            *(char**)_Left = *(char**)_Right;
            var caps = (CameraCapVector*)((nint)_Left + 4);
            var otherCaps = (CameraCapVector*)((nint)_Right + 4);
            var count = Module1.CameraCapCount(otherCaps);
            Module1.TidyCameraCapVector(caps);
            if (Module1.BuyCameraCapStorage(caps, count))
            {
                // Capture modes need no teardown, so they are copied as bytes.
                Module1.memcpy(*(void**)((nint)caps + 12), *(void**)((nint)otherCaps + 12), count * 40u);
                *(nint*)((nint)caps + 16) = *(nint*)((nint)caps + 12) + (int)(count * 40u);
            }

            *(ZENMETIXVideoCapture.CameraCap**)((nint)_Left + 28) = *(ZENMETIXVideoCapture.CameraCap**)((nint)_Right + 28);
        }

        return _Left;
    }

    /// <summary>
    /// The camera in the capture's list (offset 32) whose name equals name, or null.
    /// </summary>
    internal static ZENMETIXVideoCapture.Camera* FindCamera(ZENMETIXVideoCapture.Capture* capture, char* name)
    {
        var first = *(ZENMETIXVideoCapture.Camera**)((nint)capture + 32 + 12);
        var last = *(ZENMETIXVideoCapture.Camera**)((nint)capture + 32 + 16);
        for (var camera = first; camera != last; camera = (ZENMETIXVideoCapture.Camera*)((nint)camera + 32))
        {
            var cameraName = *(char**)camera;
            if ((cameraName != null) && (name != null) && (new string(cameraName) == new string(name)))
            {
                return camera;
            }
        }

        return null;
    }

    // Points: x at offset 0, y at 4.

    internal static AO.Point* InitPoint(AO.Point* This, float x, float y)
    {
        *(float*)This = x;
        *(float*)((nint)This + 4) = y;
        return This;
    }

    // Matrices: height at 0 and width at 4; the data at 8 and the sort buffer at 28, both held
    // as 32-bit values; the maximum at 12.

    /// <summary>
    /// Copies the values into the matrix's sort buffer, allocated on first use and freed by
    /// DisposeMatrix, and sorts them in ascending order.
    /// </summary>
    internal static float* SortMatrixValues(Matrix* This)
    {
        var count = *(int*)This * *(int*)((nint)This + 4);
        if (*(int*)((nint)This + 28) == 0)
        {
            *(int*)((nint)This + 28) = (int)Module1.@new((uint)(count * 4));
        }

        var sorted = (float*)*(int*)((nint)This + 28);
        Module1.memcpy(sorted, (void*)*(int*)((nint)This + 8), (uint)(count * 4));
        Module1.InsertionSortFloats(This, sorted, count);
        return sorted;
    }

    /// <summary>
    /// The middle value, or the mean of the two middle values for an even count; 0 for an empty
    /// matrix.
    /// </summary>
    internal static float MedianOfSortedValues(Matrix* This, float* sorted)
    {
        var count = *(int*)This * *(int*)((nint)This + 4);
        float result;
        if (count <= 0)
        {
            result = 0;
        }
        else if ((count % 2) != 0)
        {
            result = sorted[count / 2];
        }
        else
        {
            result = (float)(((double)sorted[count / 2 - 1] + (double)sorted[count / 2]) / 2);
        }

        return result;
    }

    internal static void ComputeMatrixMaximum(Matrix* This)
    {
        var count = *(int*)This * *(int*)((nint)This + 4);
        var data = (float*)*(int*)((nint)This + 8);
        var max = (count > 0) ? data[0] : 0f;
        for (int i = 1; i < count; i++)
        {
            if (data[i] > max)
            {
                max = data[i];
            }
        }

        *(float*)((nint)This + 12) = max;
    }

    internal static void MultiplyMatrix(Matrix* This, float factor)
    {
        var count = *(int*)This * *(int*)((nint)This + 4);
        var data = (float*)*(int*)((nint)This + 8);
        for (int i = 0; i < count; i++)
        {
            data[i] = (float)((double)data[i] * (double)factor);
        }
    }

    /// <summary>
    /// A new matrix holding the height by width block at (x, y), indexed as GetMatrixIndex does.
    /// The block is built in a buffer of its own that the new matrix takes over, or copies when
    /// makeCopy is set.
    /// </summary>
    internal static Matrix* ExtractSubMatrix(Matrix* This, int x, int y, int height, int width, bool makeCopy)
    {
        var sub = (Matrix*)Module1.@new(32);
        Module1.InitMatrix(sub, height, width);
        Module1.ResetMatrixStats(sub);
        var data = (float*)*(int*)((nint)This + 8);
        var block = (float*)Module1.malloc((uint)(height * width * 4));
        for (int j = 0; j < width; j++)
        {
            for (int i = 0; i < height; i++)
            {
                block[Module1.GetMatrixIndex(sub, i, j)] = data[Module1.GetMatrixIndex(This, x + i, y + j)];
            }
        }

        Module1.SetMatrixData(sub, block, makeCopy);
        if (makeCopy)
        {
            Module1.free(block);
        }

        return sub;
    }

    // The device SDKs, on the simulated hardware.

    internal static int _SSAG_openUSB()
    {
        return Devices.SSAG.OpenUSB() ? 1 : 0;
    }

    internal static void _SSAG_closeUSB()
    {
        Devices.SSAG.CloseUSB();
    }

    internal static void _SSAG_SETBUFFERMODE(uint mode)
    {
        Devices.SSAG.SetBufferMode(mode);
    }

    internal static int _SSAG_checkdevice()
    {
        return Devices.SSAG.CheckDevice() ? 1 : 0;
    }

    internal static void _SSAG_CameraReset()
    {
        Devices.SSAG.CameraReset();
    }

    internal static void sxSetTimer(void* sxHandle, uint msec)
    {
        Devices.SX.sxSetTimer((nint)sxHandle, msec);
    }

    internal static void sxReset(void* sxHandle)
    {
        Devices.SX.sxReset((nint)sxHandle);
    }
}
