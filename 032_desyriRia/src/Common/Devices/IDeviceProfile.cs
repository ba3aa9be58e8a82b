using System;
using System.Drawing;
using System.Runtime.Serialization ;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Collects all profile information about a device.
	/// </summary>
	public interface IDeviceProfile : ICloneable, ISerializable
	{
		/// <summary>
		/// Gets or sets the name of the device.
		/// </summary>
		/// <value>The name.</value>
		string Name {get; set;}

		/// <summary>
		/// Gets or sets the device icon.
		/// </summary>
		/// <value>The icon.</value>
		Image Icon {get; set;}

		/// <summary>
		/// Gets or sets a value that determines whether the device is enabled or not.
		/// </summary>
		/// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
		bool Enabled {get; set;}

		/// <summary>
		/// Gets or sets a value that determines whether the device is a default device or not.
		/// </summary>
		/// <value><c>true</c> if default; otherwise, <c>false</c>.</value>
		bool Default {get; set;}

		/// <summary>
		/// Gets or sets the device series identifier.
		/// </summary>
		/// <value>The device series identifier.</value>
		string DeviceIdentifier {get; set;}
	}
}
