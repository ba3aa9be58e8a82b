using System.Collections.Generic;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// General interface to manages an audio device like a microphone or speaker.
	/// </summary>
	public interface IAudioDevice : IDevice, System.IDisposable
	{
		/// <summary>
		/// Mixing and output settings of the audio device: mix level, mono, pan and mute.
		/// </summary>
		double MixLevel { get; set; }

		bool Mono { get; set; }

		double Pan { get; set; }

		bool Mute { get; set; }

		/// <summary>
		/// Startets aufnahme
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		bool StartCapture(string filename);

		/// <summary>
		/// stops capture
		/// </summary>
		/// <returns></returns>
		bool StopCapture();

		/// <summary>
		/// Selected audio device to capture audio data.
		/// </summary>
		IAudioSpeaker SelectedSpeaker { get; set; }

		/// <summary>
		/// Gets the audio types.
		/// </summary>
		/// <returns></returns>
		List<KeyValuePair<string, string>> GetAudioTypes();

		/// <summary>
		/// Gets a value that determines, whether the audio device has a mute adjustment or not.
		/// </summary>
		/// <value><c>true</c> if this instance [can mute]; otherwise, <c>false</c>.</value>
		bool CanMute { get; }
	}
}
