using System;
using System.Collections;
using System.Collections.Generic;
using de.syriRia.Common.Database;
using System.ComponentModel.Design;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Enumerates the devices it manages and can also return them as an array through
	/// GetDeviceList.
	/// </summary>
	public interface IDeviceManager: IDisposable, IEnumerable<IDevice>
	{

		/// <summary>
		/// Returns the available device list.
		/// </summary>
		/// <returns></returns>
		IDevice[] GetDeviceList();

		/// <summary>
		/// Returns the punctual device _by its identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns></returns>
		IDevice GetDevice(string identifier);

		/// <summary>
		/// Creates defaut profile for the given device.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <returns></returns>
		IDeviceProfile CreateDefaultProfile(IDevice device);

		/// <summary>
		/// Gets a value that determines if the manager is workstation bound or not.
		/// </summary>
		/// <value><c>true</c> if this instance is workstation bound; otherwise, <c>false</c>.</value>
		bool IsWorkstationBound { get; }

		/// <summary>
		/// Mount parameters are untyped; their meaning depends on the implementation. Returns
		/// whether mounting succeeded.
		/// </summary>
		bool Mount(params object[] parameters);
		
		/// <summary>
		/// Takes the same kind of untyped parameters as Mount.
		/// </summary>
		void Unmount(params object[] parameters);
		
		/// <summary>
		/// Reports the state left by the last Mount or Unmount.
		/// </summary>
		bool IsMounted { get; }
	}
}
