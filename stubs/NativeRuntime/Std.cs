// Stand-in for the C++ standard library types that Module1 names (see README, stubs/NativeRuntime):
// the iterator tags, the vector, iterator and allocator instantiations, and the gcroot-style slot
// that holds a GC handle. Module1 reaches them only through pointers and raw offsets, so they are
// empty markers.
namespace std
{
    public struct forward_iterator_tag { }
    public struct random_access_iterator_tag { }
    public struct _Nonscalar_ptr_iterator_tag { }
    public struct _Scalar_ptr_iterator_tag { }
    public struct _Range_checked_iterator_tag { }
    public struct _Unchanged_checked_iterator_base_type_tag { }
    public struct _Different_checked_iterator_base_type_tag { }
    public struct _Undefined_move_tag { }
    public struct _Container_base_aux { }

    public struct ContainerHolder { }
    public struct ContainerHolderBase { }
    public struct SequenceStorage { }
    public struct SequenceStorageBase { }
    public struct BufferStorage { }
    public struct BufferStorageBase { }
    public struct ArrayStorage { }
    public struct ArrayStorageBase { }

    public struct CameraCapSlot { }
    public struct CameraCapIterator { }
    public struct CameraIterator { }
    public struct CharPointerConstIterator { }
    public struct BstrConstIterator { }
    public struct BstrIterator { }
    public struct CharPointerIterator { }
}

/// <summary>A slot holding a GC handle as a 32-bit value (gcroot).</summary>
public struct HandleSlot
{
    public int Handle;
}

// The allocators of the vectors below; they keep no state.
public struct NativeRefBuffer { }
public struct NativeRefHandle { }
public struct NativeRefRecord { }
public struct NativeRefCell { }
public struct NativeRefGuard { }
public struct NativeRefToken { }

// Vectors of capture modes, cameras, wide-string pointers and _bstr_t values.
public struct CameraCapVector { }
public struct CameraVector { }
public struct ElementVector { }
public struct BstrVector { }
