// Stand-in for PortableDeviceApiLib (the Windows Portable Devices COM interop), written for this project
// from its callers; it holds no code of the real library. The manager reports no devices.
namespace PortableDeviceApiLib
{
    /// <summary>Lists the portable devices attached to the machine.</summary>
    public interface IPortableDeviceManager
    {
        /// <summary>Looks again for attached devices.</summary>
        void RefreshDeviceList();

        /// <summary>Fills <paramref name="pPnPDeviceIDs"/> with up to <paramref name="pcPnPDeviceIDs"/> device IDs
        /// and sets <paramref name="pcPnPDeviceIDs"/> to the number of devices; with a null array only the count
        /// is returned.</summary>
        void GetDevices(string[] pPnPDeviceIDs, ref uint pcPnPDeviceIDs);
    }

    /// <summary>Device manager that finds no device.</summary>
    public class PortableDeviceManager : IPortableDeviceManager
    {
        public void RefreshDeviceList()
        {
        }

        public void GetDevices(string[] pPnPDeviceIDs, ref uint pcPnPDeviceIDs)
        {
            pcPnPDeviceIDs = 0;
        }
    }
}
