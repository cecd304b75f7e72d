// Stand-in for the COM types that Module1 names (see README, stubs/NativeRuntime): the compiler's
// COM support classes (_bstr_t, _variant_t), VARIANT, IUnknown, the ATL smart pointers and the
// DirectShow interfaces of the video capture code. Module1 reaches them only through pointers and
// raw offsets.
public struct _bstr_t
{
    /// <summary>The shared, reference-counted string data: BSTR, narrow copy, count.</summary>
    public struct Data_t { }
}

public struct _variant_t { }
public struct tagVARIANT { }
public struct IUnknown { }
public struct IMoniker { }
public struct IEnumMoniker { }
public struct ISampleGrabberCB { }

namespace ATL
{
    // CComPtr over the system device enumerator, a moniker enumerator and a moniker; the NoRef
    // forms are the pointers that operator-> hands out.
    public struct DeviceEnumPtr { }
    public struct DeviceEnumPtrBase { }
    public struct DeviceEnumNoRef { }
    public struct EnumMonikerPtr { }
    public struct EnumMonikerPtrBase { }
    public struct EnumMonikerNoRef { }
    public struct MonikerPtr { }
    public struct MonikerPtrBase { }
    public struct MonikerNoRef { }
}
