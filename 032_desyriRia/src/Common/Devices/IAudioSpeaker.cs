namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// General interface to manage audio speaker
	/// </summary>
	public interface IAudioSpeaker: IDevice
	{
		/// <summary>
		/// Playback volume of the speaker.
		/// </summary>
		int Volume { get; set; }
	}
}
