namespace Diy3D
{
	/// <summary>Represents a portable device attached to the machine.</summary>
	public class PortableDevice
	{
		/// <summary>Creates a device from its PnP device ID, as PortableDeviceCollection lists it.</summary>
		public PortableDevice(string deviceId) => DeviceId = deviceId;

		/// <summary>Gets the PnP device ID of the device.</summary>
		public string DeviceId { get; private set; }
	}
}
