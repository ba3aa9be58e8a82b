using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// General interface to manage a video device like a web cam or video streamer.
	/// </summary>
	public interface IVideoDevice: IDevice, IDisposable
	{
		#region Events

		/// <summary>
		/// Delgate for the OnBitmap Event
		/// </summary>
		event BitmapCreatedHanlder BitmapCreated;

		/// <summary>
		/// Raised with an int payload carrying the audio level.
		/// </summary>
		event EventHandler<EventArgs<int>> AudioPegel;

		#endregion Events

		#region Methods

		/// <summary>
		/// Initializes the capture device and bind it to the given window handle.
		/// Inits just the video device.
		/// </summary>
		/// <param name="hwnd">Defines the Windows drawing surface</param>
		/// <param name="previewSize">Defines the preview window size</param>
		/// <returns>True on success</returns>
		bool Initialize(IntPtr hwnd, Size previewSize);

		/// <summary>
		/// Initializes the capture deivce, binds to a drawing window and initializes a audio device and encoder device.
		/// </summary>
		/// <param name="hwnd">Defines the Windows drawing surface</param>
		/// <param name="previewSize">Defines the preview window size</param>
		/// <param name="audioDevice">Defines the audio device</param>
		/// <param name="encoder">Defines the used encoder</param>
		///<returns></returns>
		bool Initialize(IntPtr hwnd, Size previewSize, IAudioDevice audioDevice, IEncoder encoder);

		/// <summary>
		/// Initializes the capture deivce, binds to a drawing window and initializes a audio device and encoder device.
		/// </summary>
		/// <param name="hwnd">Defines the Windows drawing surface</param>
		/// <param name="previewSize">Defines the preview window size</param>
		/// <param name="audioDevice">Defines the audio device</param>
		/// <param name="encoder">Defines the used encoder</param>
		/// <param name="pixelFormatKey">Key of the desired pixel format for the video driver.</param>
		///<returns></returns>
		bool Initialize(IntPtr hwnd, Size previewSize, IAudioDevice audioDevice, IEncoder encoder, string pixelFormatKey);

		/// <summary>
		/// Tells whether one of the Initialize overloads has completed; the preview and capture
		/// calls rely on it.
		/// </summary>
		bool IsIntialized { get; }

		/// <summary>
		/// Starts the preview.
		/// </summary>
		/// <returns>True if succesfull</returns>
		bool StartPreview();

		/// <summary>
		/// Stops the preview.
		/// </summary>
		/// <returns>True on success</returns>
		bool StopPreview();

		/// <summary>
		/// Pauses the preview.
		/// </summary>
		/// <returns>True on success</returns>
		bool PausePreview();

		/// <summary>
		/// Starts video capture.
		/// </summary>
		/// <param name="filename">Interpreted UNC path or accessable sub folder where to store the file</param>
		/// <returns>True on success</returns>
		bool StartCapture(string filename);

		/// <summary>
		/// Starts video capture.
		/// </summary>
		/// <param name="filename">Interpreted UNC path or accessable sub folder where to store the file</param>
		/// <param name="doAudioCapture">Defines whether the device should use audio or not</param>
		/// <returns>True on success</returns>
		bool StartCapture(string filename, bool doAudioCapture);

		/// <summary>
		/// Mutes audio during capture; it matters only when capture includes audio.
		/// </summary>
		bool Mute
		{
			get;
			set;
		}

		/// <summary>
		/// Stops video capture.
		/// </summary>
		/// <returns>True on success</returns>
		bool StopCapture();

		/// <summary>
		/// Pauses capture.
		/// </summary>
		/// <returns>True on success</returns>
		bool PauseCapture();

		/// <summary>
		/// Resumes capture.<br>
		/// Can be used, if <b>PauseCapture</b> has been called before.
		/// </summary>
		/// <returns>True on success</returns>
		bool ResumeCapture();

		/// <summary>
		/// 
		/// </summary>
		/// <param name="filename">newt file name</param>
		/// <returns>True on success</returns>
		bool ChangeCaptureFilename(string filename);

		/// <summary>
		/// 
		/// </summary>
		/// <param name="options">Some options we got from a saved snapshot.</param>
		/// <param name="hwnd">Windows handle the video device should set.</param>
		/// <param name="size">Desired window size.</param>
		/// <returns>true on success.</returns>
		bool SetOptions(Byte[] options, IntPtr hwnd, Size size);

		/// <summary>
		/// Changes only the size of the video window; the overload below also sets its position.
		/// </summary>
		void ResizeWindow(Size size);

		/// <summary>
		/// Resizes the video (window) to the specified position and size.
		/// </summary>
		/// <param name="pos">The new position of the video.</param>
		/// <param name="size">The new size of the video.</param>
		void ResizeWindow(Point pos, Size size);

		/// <summary>
		/// Grabs and raises the OnBitmap event containig the snapshot.
		/// </summary>
		void GrabSingleFrame();

		/// <summary>
		/// Returns the frame directly instead of raising BitmapCreated as GrabSingleFrame does.
		/// </summary>
		Byte[] GrabFrame();

		/// <summary>
		/// Grabs a series of shots frames with delayms milliseconds between them, e.g. 5 and 200
		/// give five frames spread over about 0.8 s.
		/// </summary>
		void GrabSerie(int shots, int delayms);

		#endregion

		#region Properties

		/// <summary>
		/// Key/value pair of the capture pixel format in use; the keys match those in
		/// PixelCaptureFormats.
		/// </summary>
		KeyValuePair<string, string> CurrentCapturePixelFormat { get; set; }

		/// <summary>
		/// Pixel formats the driver offers, sorted by key.
		/// </summary>
		SortedList<string,string> PixelCaptureFormats { get; }

		/// <summary>
		/// Ranges the capture width, height and frame rate can take.
		/// </summary>
		RangeValue<int> WidthCapture { get; }

		RangeValue<int> HeightCapture{ get; }

		RangeValue<int> FPSCapture { get; }

		/// <summary>
		/// TVFormat is a flags enum, so AvailableTVFormats can hold several standards ORed together
		/// while TVFormat selects one.
		/// </summary>
		TVFormat TVFormat { get; set; }

		TVFormat AvailableTVFormats { get; }

		VideoDriverTypeConstants VideoDriverType { get; }

		/// <summary>
		/// Input sources of the device; SourceSelected is an index into this list.
		/// </summary>
		ArrayList Sources { get; }

		Int32 SourceSelected { get; set; }

		/// <summary>
		/// Camera picture controls, each given as a RangeSDValue of long.
		/// </summary>
		RangeSDValue<long> Brightness { get; }

		RangeSDValue<long> Contrast { get; }
	
		RangeSDValue<long> Gain { get; }
		
		RangeSDValue<long> Gamma { get; }

		RangeSDValue<long> Hue { get; }

		RangeSDValue<long> Saturation { get; }

		RangeSDValue<long> Sharpness { get; }

		RangeSDValue<long> WhitBalance { get; }

		/// <summary>
		/// ShowTexts shows the overlay texts in DisplayTexts; GrabTexts also burns them into
		/// grabbed frames.
		/// </summary>
		bool ShowTexts { get; set; }

		bool GrabTexts { get; set; }

		List<TextProperties> DisplayTexts { get; set; }

		#endregion Properties

		/// <summary>
		/// Returns a value indicating whether the given encoder filter could be connected or not.
		/// </summary>
		/// <param name="p">The encoder device object.</param>
		/// <returns>True if connection could be established.</returns>
		bool SetEncoder(IDevice p);

		/// <summary>
		/// Binds the video output to a different window handle and size.
		/// </summary>
		void SetVideoWindow(IntPtr intPtr, Size size);

		/// <summary>
		/// Shows the video page.
		/// </summary>
		/// <param name="vidPage">The vid page.</param>
		void ShowVideoPage(VideoDialogPage vidPage);

		/// <summary>
		/// Gets or sets a value indicating whether [full screen].
		/// </summary>
		/// <value><c>true</c> if [full screen]; otherwise, <c>false</c>.</value>
		bool FullScreen { get; set; }
	}
}
