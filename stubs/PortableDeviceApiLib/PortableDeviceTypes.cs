// Stand-in for PortableDeviceTypesLib (the Windows Portable Devices types COM interop), written for this
// project from its callers; it holds no code of the real library. The callers only import the namespace,
// so it holds one empty type.
namespace PortableDeviceTypesLib
{
    /// <summary>A set of device property values; unused by the program, present so the namespace exists.</summary>
    public class PortableDeviceValues
    {
    }
}
