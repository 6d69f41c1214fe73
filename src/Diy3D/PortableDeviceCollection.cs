using PortableDeviceApiLib;
using PortableDeviceTypesLib;
using System.Collections.Generic;

namespace Diy3D
{
	/// <summary>Collection of portable devices.</summary>
	public class PortableDeviceCollection : System.Collections.ObjectModel.Collection<PortableDevice>
	{
		private readonly PortableDeviceManager deviceManager;

		/// <summary>Creates a new, empty PortableDeviceCollection instance.</summary>
		public PortableDeviceCollection() => deviceManager = new PortableDeviceManager();
		/// <summary>Refreshes the devices.</summary>
		public void Refresh() => DeviceListLoader.Load(this);
		sealed class DeviceListLoader
		{
			internal static void Load(PortableDeviceCollection devices)
			{
				try
				{
					// The first GetDevices call passes a null array, so only the device count
					// comes back in cnt.
					string[] pnpDeviceIDs = null;
					uint cnt = 1;
					((IPortableDeviceManager)devices.deviceManager).RefreshDeviceList();
					((IPortableDeviceManager)devices.deviceManager).GetDevices(pnpDeviceIDs, ref cnt);
					// When no device is attached, the collection is left as it is.
					if (cnt == 0) return;
					// The second call fills an array sized from the reported count, with one PnP
					// device ID per slot.
					pnpDeviceIDs = new string[cnt];
					((IPortableDeviceManager)devices.deviceManager).GetDevices(pnpDeviceIDs, ref cnt);
					// Devices are appended without removing existing entries. An exception stops
					// loading and keeps whatever was already added.
					foreach (string s in pnpDeviceIDs)
						devices.Add(new PortableDevice(s));
				}
				catch { }
			}
		}
	}

	/// <summary>Represents an object located on a portable device (such as a photo, video, or folder).</summary>
	public abstract class PortableDeviceObject
	{
		// This class is the abstract base class for PortableDeviceFolder
		// and PortableDeviceFile, which are the two kinds of objects on a
		// portable device (folders and files).
		protected PortableDeviceObject(string Id, string Name)
		{
			this.Id = Id;
			this.Name = Name;
		}

		/// <summary>Gets the Unique Identifier (Object Id) of the object.</summary>
		public string Id { get; private set; }
		/// <summary>Gets the name of the object.</summary>
		public string Name { get; private set; }
	}

	/// <summary>Represents a directory on a portable device.</summary>
	public class PortableDeviceFolder : PortableDeviceObject
	{
		public PortableDeviceFolder(string id, string name) : base(id, name) => Files = new List<PortableDeviceObject>();

		/// <summary>Gets the list of children (files and subdirectories) within this directory.</summary>
		public IList<PortableDeviceObject> Files { get; set; }
	}

	/// <summary>Represents a file on a portable device.</summary>
	public class PortableDeviceFile : PortableDeviceObject
	{
		public PortableDeviceFile(string id, string name) : base(id, name) { }

		/// <summary>Gets the path to the content data of the object.</summary>
		public string Path { get; set; }
	}
}
