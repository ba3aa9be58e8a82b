using System;
using System.Drawing ;
using System.Collections.Generic;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Videoplayback interface
	/// </summary>
	public interface IVideoPlayBack: IDevice
	{
		/// <summary>
		/// Sample time/event-handler.
		/// </summary>
		event EventHandler<EventArgs<double>> SampleTime;

		/// <summary>
		/// Current image event-handler.
		/// </summary>
		event EventHandler<EventArgs<byte[]>> CurrentImage;

		/// <summary>
		/// Stream completed event-handler.
		/// </summary>
		event EventHandler StreamComplete;

		/// <summary>
		/// Disosed Event.
		/// </summary>
		event EventHandler Disposed;

		/// <summary>
		/// Initializes EVR component, loads and start graph.
		/// </summary>
		/// <param name="hwnd">Windows handle used for playback.</param>
		/// <param name="filename">FIle name of the video object.</param>
		/// <param name="windowSize">Defines the size of the window to play back.</param>
		bool Initialize(IntPtr hwnd, string filename, Size windowSize);

		/// <summary>
		/// Name of the currently used file.
		/// </summary>
		string VideoFile { get; }

		/// <summary>
		/// Gets the duration of the playback in seconds.
		/// </summary>
		double Duration { get; }

		/// <summary>
		/// Starts the playback.
		/// </summary>
		bool Play();

		/// <summary>
		/// Starts the playback.
		/// </summary>
		/// <param name="startFrame">Defines the frame to start playback at.</param>
		/// <param name="stopFrame">Defines the frame to stop playback at.</param>
		bool Play(double startFrame, double stopFrame);

		/// <summary>
		/// Stops the playback.
		/// </summary>
		void Stop();

		/// <summary>
		/// Pauses the playback.
		/// </summary>
		/// 
		void Pause();

		/// <summary>
		/// Forward the playback.<br>
		/// When the playback is not running, currentPosition will be increased.
		/// </summary>
		/// <param name="time">Delta to jump in all playback like modes.</param>
		void Forward(double time);

		/// <summary>
		/// Rewinds the video. <br>
		/// When the playback is not running, currentPosition will be decreased.
		/// </summary>
		/// <param name="time">Delta to jump in all playback like modes.</param>
		void Rewind(double time);

		/// <summary>
		/// Playback position, in the same unit as Duration (seconds).
		/// </summary>
		double CurrentPosition { get; set; }

		/// <summary>
		/// Shows or hides the overlay texts in DisplayTexts.
		/// </summary>
		bool ShowTexts { get; set; }

		List<TextProperties> DisplayTexts { get; set; }

		/// <summary>
		/// Kept for existing callers; new code uses SetVideoWindowPosition.
		/// </summary>
		[Obsolete("SetVideoWindowPosition nehmen")]
		void ResizeWindow(Int32 width, Int32 height);

		/// <summary>
		/// Returns the raw bitmap bytes of the current frame.
		/// </summary>
		Byte[] GrabBitmapData();

		/// <summary>
		/// Average duration of one frame, as an Int64.
		/// </summary>
		Int64 AverageFrameDuration { get; }

		/// <summary>
		/// Sets the playback rate; returns whether the rate was accepted.
		/// </summary>
		Boolean SetRate(Double rate);

		/// <summary>
		/// Sets the target rectangle the video is drawn into inside the window.
		/// </summary>
		Boolean SetDestinationPosition(int x, int y, int width, int height);

		Boolean Visible { set; get; }

		/// <summary>
		/// Places and sizes the video window; GetVideoWindowPosition returns the rectangle that was
		/// set.
		/// </summary>
		Boolean SetVideoWindowPosition(int left, int top, int width, int height);

		/// <summary>
		/// Returns the current video window rectangle.
		/// </summary>
		Rectangle GetVideoWindowPosition();

		/// <summary>
		/// Offset of the video inside its window.
		/// </summary>
		Point GetVideoWindowOffset();

		/// <summary>
		/// Native size of the video image.
		/// </summary>
		Size ImageSize { get; }

		/// <summary>
		/// Registers a window handle that receives the playback messages.
		/// </summary>
		bool RegisterMessageDrain(IntPtr handle);
	}
}
