// Stand-in for the Windows handle types that Module1 names (see README, stubs/NativeRuntime).
public struct HWND__ { }
public struct HINSTANCE__ { }
