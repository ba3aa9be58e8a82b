using System.ComponentModel.Design ;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Video device manager that can also list the available encoders.
	/// </summary>
	public interface IVideoDeviceManager: IDeviceManager
	{
		/// <summary>
		/// Returns the current available encoders.
		/// </summary>
		/// <returns></returns>
		IDevice[] GetEncoderList();
	}
}
