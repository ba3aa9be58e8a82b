namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// General interface of a device.
	/// </summary>
	public interface IDevice
	{
		/// <summary>
		/// Gets the name of the device.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the identifier of the device.
		/// </summary>
		string Identifier { get; }
	}
}
