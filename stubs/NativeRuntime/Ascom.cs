// Stand-in for the ASCOM COM type libraries that Module1 names (see README, stubs/NativeRuntime):
// the DriverHelper chooser and the AscomInterfaces camera interface, as imported from their type
// libraries. Module1 holds them only through pointers.
namespace DriverHelper
{
    public struct _Chooser { }
}

namespace AscomInterfacesLib
{
    public struct ICamera { }
}
