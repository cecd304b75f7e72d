// Stand-in for the Windows SDK's GUID structure (see README, stubs/NativeRuntime).
public unsafe struct _GUID
{
    public uint D1;
    public ushort D2, D3;
    public fixed byte D4[8];
}
