// Stands in for the imaging toolkit's screen capture engine (Leadtools.ScreenCapture), written from the wrapper 023 that calls it.
// Real: captures copy the screen's pixels through GDI+ (Graphics.CopyFromScreen; under Mono the X display, e.g. Xvfb): the full
// screen, a window of this process given by handle (its bounds or client area), the active form of this process, the mouse
// cursor drawn on a background colour. Each capture fills the ScreenCaptureInformation (Area, WindowHandle), raises
// CaptureInformation (which may cancel it: the capture then returns null) and waits CaptureOptions.Delay milliseconds first.
// Captures that need the user to pick on the screen (area, object, window/menu under the cursor) and the wallpaper take the full
// screen. Windows executable resources are not read: GetResourcesCount answers 0, CaptureFromExe and ShowCaptureFromExeDialog
// raise ScreenCaptureException(InvalidResourceIndex). The option dialogs are not shown: they hand back the options they are given.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Leadtools.ScreenCapture
{
	public enum ScreenCaptureAreaFillPattern { Horizontal = 0, Vertical = 1, ForwardDiagonal = 2, BackwardDiagonal = 3, Cross = 4, DiagonalCross = 5, Solid = 6 }
	public enum ScreenCaptureAreaFlags { None = 0, ShowDrawCursor = 1, IncludeCursor = 2, EnableKeyboard = 4, ShowOpaqueText = 8, ShowCursorPosition = 16, ShowCaptureSize = 32, ShowInfoWindow = 64, SensitiveInfoWindow = 128, ImageWithRegion = 256, UseDefaultValues = 512 }
	public enum ScreenCaptureAreaLineStyle { Solid = 0, Dash = 1, Dot = 2, DashDot = 3, DashDotDot = 4 }
	public enum ScreenCaptureAreaType { Triangle = 1, Rectangle = 2, RoundRectangle = 3, Ellipse = 4, Polygon = 5, Freehand = 6 }
	public enum ScreenCaptureAreaZoom { Normal = 4096, By2X = 8192, By3X = 12288, By4X = 16384, By5X = 20480, By6X = 24576, By7X = 28672, By8X = 32768, By9X = 36864, By10X = 40960, By11X = 45056, By12X = 49152, By13X = 53248, By14X = 57344, By15X = 61440 }
	public enum ScreenCaptureControlId { Ok = 1, Cancel = 2, DefaultButton = 27000, Red = 27025, ZoomCombo = 27026, Green = 27027, CheckShowAreaSize = 27028, ResourceView = 27029, CheckSensitiveInfoWindow = 27030, Blue = 27031, CheckShowInfoWindow = 27032, CheckIncludeCursor = 27034, ResourceTree = 27035, CheckEnableKeyboard = 27036, CheckShowCursorPosition = 27038, Delay = 27040, CheckEnableRegion = 27041, Repeat = 27043, InfoWindowWidth = 27045, Browse = 27046, Interval = 27048, InfoWindowXCombo = 27050, EditInfoWindowX = 27052, Capture = 27053, EditInfoWindowY = 27054, SliderRedChannel = 27055, EditInfoWindowWidth = 27056, SliderGreenChannel = 27057, EditInfoWindowHeight = 27058, SliderBlueChannel = 27059, ColorsButton = 27060, Count = 27061, CheckOpaqueText = 27062, CheckShowDrawCursor = 27063, StaticColors = 27065, CheckUseCrossLinesCursor = 27067, PreviousStatic = 27068, InfoWindowYCombo = 27069, TextRedChannel = 27070, LineStyleCombo = 27071, TextGreenChannel = 27072, FillPatternCombo = 27073, TextBlueChannel = 27074, DrawCursorCombo = 27075, FileName = 27076, ColorsCombo = 27077, Selection = 27078, Hotkey = 27079, AreaTypeCombo = 27080, CaptureCursor = 27081, InfoWindowHeight = 27082, StatusCursor = 27083, OkButton = 27084, CancelKey = 27085, CancelButton = 27086, EditEllipseWidth = 27087, EditEllipseHeight = 27088, EditBorderWidth = 27089, CheckInvertObject = 27090, UseEsc = 27091, ColorGroup = 27092 }
	public enum ScreenCaptureDialogFlags { None = 0, SetCaptureOptionsContextHelp = 1, CaptureAreaOptionsContextHelp = 2, CaptureObjectOptionsContextHelp = 4, CaptureFromExeContextHelp = 8 }
	public enum ScreenCaptureExceptionCode { Success = 1, NoMenu = -340, DelayLessThanZero = -339, StringIdNotDefined = -338, CannotCaptureWindow = -337, NoActiveWindow = -336, InvalidResourceIndex = -335, Invalid32BitExeOrDll = -333, FileAccessFailed = -332, ZeroAreaSize = -331, InvalidInfoWindowSize = -330, InvalidInfoWindowPosition = -329, InvalidLineStyle = -328, InvalidFillPattern = -327, NoOptionStructure = -326, InvalidAreaType = -325, HotkeyConflictsWithCancelKey = -324, InvalidInterval = -323, InvalidCount = -322, InvalidDelay = -321, StillInProcess = -320, CannotCreateHotkeyWindow = -313 }
	public enum ScreenCaptureFromExeDialogType { TabView = 0, TreeView = 1 }
	public enum ScreenCaptureHelpType { SetCaptureOptions = 1, CaptureAreaOptions = 2, CaptureObjectOptions = 3, CaptureFromExe = 4 }
	public enum ScreenCaptureResourceType { Bitmap = 1, Icon = 2, Cursor = 4 }
	public enum ScreenCaptureWindowType { CaptureClientArea = 1, CaptureWindow = 2 }

	public delegate void ScreenCaptureHelpCallback(ScreenCaptureHelpType helpType, ScreenCaptureControlId controlId);
	public delegate bool ScreenCaptureHotkeyCallback(Keys hotkey);

	public class ScreenCaptureException : Exception
	{
		public ScreenCaptureException() { }
		public ScreenCaptureException(ScreenCaptureExceptionCode code) : base(code.ToString()) { Code = code; }
		public ScreenCaptureException(string message) : base(message) { }
		public ScreenCaptureException(string message, ScreenCaptureExceptionCode code) : base(message) { Code = code; }
		public ScreenCaptureException(string message, Exception innerException) : base(message, innerException) { }
		public ScreenCaptureExceptionCode Code { get; set; }
	}

	public class ScreenCaptureInformation
	{
		public Rectangle Area { get; set; }
		public string ExeName { get; set; }
		public int Index { get; set; }
		public string Reserved { get; set; }
		public string ResourceId { get; set; }
		public ScreenCaptureResourceType ResourceType { get; set; }
		public IntPtr WindowHandle { get; set; }
	}

	public class ScreenCaptureInformationEventArgs : EventArgs
	{
		public ScreenCaptureInformationEventArgs(RasterImage image, ScreenCaptureInformation information) { Image = image; Information = information; }
		public bool Cancel { get; set; }
		public RasterImage Image { get; private set; }
		public ScreenCaptureInformation Information { get; private set; }
	}

	public class ScreenCaptureOptions
	{
		public static ScreenCaptureOptions Empty { get { return new ScreenCaptureOptions(); } }
		public Keys CancelKey { get; set; } = Keys.Escape;
		public int Count { get; set; } = 1;
		public Cursor Cursor { get; set; }
		public int Delay { get; set; }
		public Keys Hotkey { get; set; } = Keys.F11;
		public int Interval { get; set; }
		public bool OptimizedHotkey { get; set; }
		public Cursor StatusCursor { get; set; }
	}

	public class ScreenCaptureObjectOptions
	{
		public static ScreenCaptureObjectOptions Empty { get { return new ScreenCaptureObjectOptions(); } }
		public int BorderWidth { get; set; } = 2;
		public bool EnableKeyboard { get; set; }
		public bool Invert { get; set; }
		public Cursor SelectCursor { get; set; }
	}

	public class ScreenCaptureAreaOptions
	{
		// Markers for the info window's place and size (negative, so they cannot be taken for coordinates).
		public static int LeftInfoWindowPosition { get { return -1; } }
		public static int RightInfoWindowPosition { get { return -2; } }
		public static int TopInfoWindowPosition { get { return -1; } }
		public static int BottomInfoWindowPosition { get { return -2; } }
		public static int TinyInfoWindowSize { get { return -1; } }
		public static int SmallInfoWindowSize { get { return -2; } }
		public static int MediumInfoWindowSize { get { return -3; } }
		public static int LargeInfoWindowSize { get { return -4; } }
		public static int ExtraLargeInfoWindowSize { get { return -5; } }
		public static ScreenCaptureAreaOptions Empty { get { return new ScreenCaptureAreaOptions(); } }
		public ScreenCaptureAreaType AreaType { get; set; } = ScreenCaptureAreaType.Rectangle;
		public Cursor DrawCursor { get; set; }
		public RasterColor DrawLineColor { get; set; } = new RasterColor(0, 0, 0);
		public ScreenCaptureAreaLineStyle DrawLineStyle { get; set; }
		public int EllipseHeight { get; set; }
		public int EllipseWidth { get; set; }
		public RasterColor FillBackgroundColor { get; set; } = new RasterColor(255, 255, 255);
		public RasterColor FillForegroundColor { get; set; } = new RasterColor(0, 0, 0);
		public ScreenCaptureAreaFillPattern FillPattern { get; set; } = ScreenCaptureAreaFillPattern.Solid;
		public ScreenCaptureAreaFlags Flags { get; set; }
		public Rectangle InfoWindowBounds { get; set; }
		public RasterColor TextBackgroundColor { get; set; } = new RasterColor(255, 255, 255);
		public RasterColor TextForegroundColor { get; set; } = new RasterColor(0, 0, 0);
		public ScreenCaptureAreaZoom Zoom { get; set; } = ScreenCaptureAreaZoom.Normal;
	}

	public class ScreenCaptureEngine : IDisposable
	{
		private static ScreenCaptureHotkeyCallback _hotkeyCallback;
		public static void Startup() { }
		public static void Shutdown() { }
		public static ScreenCaptureAreaOptions DefaultCaptureAreaOptions { get; set; } = new ScreenCaptureAreaOptions();
		public static ScreenCaptureObjectOptions DefaultCaptureObjectOptions { get; set; } = new ScreenCaptureObjectOptions();
		/// <summary>
		/// The callback is only stored and never called, since this engine watches no hotkey,
		/// whereas the toolkit calls it when a capture hotkey is pressed.
		/// </summary>
		public static void SetCaptureHotkeyCallback(ScreenCaptureHotkeyCallback callback) { _hotkeyCallback = callback; }

		public ScreenCaptureOptions CaptureOptions { get; set; } = new ScreenCaptureOptions();
		public bool IsCaptureActive { get; private set; }
		public event EventHandler<ScreenCaptureInformationEventArgs> CaptureInformation;

		private static Rectangle ScreenBounds { get { return Screen.PrimaryScreen.Bounds; } }

		private RasterImage Capture(Rectangle area, IntPtr window, ScreenCaptureInformation information)
		{
			if (CaptureOptions.Delay < 0) throw new ScreenCaptureException(ScreenCaptureExceptionCode.DelayLessThanZero);
			if (area.Width <= 0 || area.Height <= 0) throw new ScreenCaptureException(ScreenCaptureExceptionCode.ZeroAreaSize);
			IsCaptureActive = true;
			try
			{
				// The capture is taken once, right after the Delay, on the caller's thread.
				// CaptureOptions.Hotkey, Count and Interval are not used. The toolkit instead
				// waits for the hotkey and repeats the capture Count times, Interval milliseconds
				// apart.
				if (CaptureOptions.Delay > 0) Thread.Sleep(CaptureOptions.Delay);
				RasterImage image;
				using (var bmp = new Bitmap(area.Width, area.Height))
				{
					using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
					image = new RasterImage(bmp);
				}
				if (information == null) information = new ScreenCaptureInformation();
				information.Area = area;
				information.WindowHandle = window;
				var e = new ScreenCaptureInformationEventArgs(image, information);
				CaptureInformation?.Invoke(this, e);
				return e.Cancel ? null : image;
			}
			finally { IsCaptureActive = false; }
		}

		public RasterImage CaptureFullScreen(ScreenCaptureInformation information) { return Capture(ScreenBounds, IntPtr.Zero, information); }
		public RasterImage CaptureWallpaper(ScreenCaptureInformation information) { return CaptureFullScreen(information); }
		public RasterImage CaptureArea(ScreenCaptureAreaOptions areaOptions, ScreenCaptureInformation information) { return CaptureFullScreen(information); }
		public RasterImage CaptureSelectedObject(ScreenCaptureObjectOptions objectOptions, ScreenCaptureInformation information) { return CaptureFullScreen(information); }
		public RasterImage CaptureWindowUnderCursor(ScreenCaptureInformation information) { return CaptureFullScreen(information); }
		public RasterImage CaptureMenuUnderCursor(ScreenCaptureInformation information) { return CaptureFullScreen(information); }

		public RasterImage CaptureWindow(IntPtr windowHandle, ScreenCaptureWindowType windowType, ScreenCaptureInformation information)
		{
			// Control.FromHandle finds only windows created by this process's WinForms code. A
			// handle of another process's window therefore gives CannotCaptureWindow here, whereas
			// the toolkit captures that window by its handle.
			Control control = Control.FromHandle(windowHandle);
			if (control == null) throw new ScreenCaptureException(ScreenCaptureExceptionCode.CannotCaptureWindow);
			Rectangle area = windowType == ScreenCaptureWindowType.CaptureClientArea ? control.RectangleToScreen(control.ClientRectangle) : (control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds));
			return Capture(area, windowHandle, information);
		}

		public RasterImage CaptureActiveWindow(ScreenCaptureInformation information) { return CaptureWindow(ActiveWindow(), ScreenCaptureWindowType.CaptureWindow, information); }
		public RasterImage CaptureActiveClient(ScreenCaptureInformation information) { return CaptureWindow(ActiveWindow(), ScreenCaptureWindowType.CaptureClientArea, information); }

		private static IntPtr ActiveWindow()
		{
			Form form = Form.ActiveForm;
			if (form == null) throw new ScreenCaptureException(ScreenCaptureExceptionCode.NoActiveWindow);
			return form.Handle;
		}

		public RasterImage CaptureMouseCursor(Color backgroundColor, ScreenCaptureInformation information)
		{
			Cursor cursor = Cursor.Current ?? Cursors.Default;
			using (var bmp = new Bitmap(cursor.Size.Width, cursor.Size.Height))
			{
				using (var g = Graphics.FromImage(bmp))
				{
					g.Clear(backgroundColor);
					cursor.Draw(g, new Rectangle(Point.Empty, bmp.Size));
				}
				var image = new RasterImage(bmp);
				if (information != null) { information.Area = new Rectangle(Cursor.Position, bmp.Size); information.WindowHandle = IntPtr.Zero; }
				return image;
			}
		}

		public int GetResourcesCount(string fileName, ScreenCaptureResourceType resourceType) { return 0; }

		public RasterImage CaptureFromExe(string fileName, ScreenCaptureResourceType resourceType, string resourceId, bool captureByIndex, Color transparentColor)
		{
			throw new ScreenCaptureException(ScreenCaptureExceptionCode.InvalidResourceIndex);
		}

		public RasterImage ShowCaptureFromExeDialog(string fileName, Color transparentColor, ScreenCaptureResourceType resourceType, ScreenCaptureFromExeDialogType dialogType, ScreenCaptureDialogFlags flags, ScreenCaptureInformation information, ScreenCaptureHelpCallback helpCallback)
		{
			throw new ScreenCaptureException(ScreenCaptureExceptionCode.InvalidResourceIndex);
		}

		public ScreenCaptureOptions ShowCaptureOptionsDialog(IWin32Window owner, ScreenCaptureDialogFlags flags, ScreenCaptureOptions options, ScreenCaptureHelpCallback helpCallback) { return options; }
		public ScreenCaptureAreaOptions ShowCaptureAreaOptionsDialog(IWin32Window owner, ScreenCaptureDialogFlags flags, ScreenCaptureAreaOptions options, bool useDefault, ScreenCaptureHelpCallback helpCallback) { return useDefault ? DefaultCaptureAreaOptions : options; }
		public ScreenCaptureObjectOptions ShowCaptureObjectOptionsDialog(IWin32Window owner, ScreenCaptureDialogFlags flags, ScreenCaptureObjectOptions options, bool useDefault, ScreenCaptureHelpCallback helpCallback) { return useDefault ? DefaultCaptureObjectOptions : options; }

		/// <summary>
		/// This only clears IsCaptureActive. Captures here return before the caller regains
		/// control, so nothing is left to stop, whereas the toolkit's StopCapture ends a capture
		/// that is still waiting for its hotkey.
		/// </summary>
		public void StopCapture() { IsCaptureActive = false; }
		public void Dispose() { }
	}
}
