using System;
using System.Runtime.InteropServices;
using Leadtools.ScreenCapture;

using RalteRex;

namespace FensaNia
{
   /// <summary>
   /// The handler receives cancel by reference, so setting it to true inside the callback is what
   /// stops the capture; leaving it unchanged lets the capture continue.
   /// </summary>
   public delegate void CaptureInformationDelegate(ref bool cancel, ScreenCaptureInformation information, RalteRex.RasterImage image);

   /// <summary>
   /// This interface is dispatch-only, so script clients bind members through the DispId values;
   /// renumbering or reusing an existing DispId breaks clients that were compiled against the old
   /// values.
   /// </summary>
   [ComVisible(true)]
   [Guid("016502A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IScreenCaptureAreaOptions
   {
      /// <summary>
      /// Gets the size (in pixels) of the tiny info window. This is the recommended size of the
      /// info window on screen resolutions with height lower than or equal 640.
      /// </summary>
      [DispId(1)]
      int TinyInfoWindowSize { get; }

      /// <summary>
      /// Gets the size (in pixles) of the small info window. This is the recommended size of the
      /// info window on screen resolutions with height higher than 640 and lower than or equal 800.
      /// </summary>
      [DispId(2)]
      int SmallInfoWindowSize { get; }

      /// <summary>
      /// Gets the size (in pixels) of the medium info window. This is the recommended size of the
      /// info window on screen resolutions with height higher than 800 and lower than or equal 1200.
      /// </summary>
      [DispId(3)]
      int MediumInfoWindowSize { get; }

      /// <summary>
      /// Gets the size (in pixels) of the large info window. This is the recommended size of the
      /// info window on screen resolutions with height higher than 1200 and lower than or equal 1600.
      /// </summary>
      [DispId(4)]
      int LargeInfoWindowSize { get; }

      /// <summary>
      /// Gets the size (in pixels) of the extra large info window. This is the recommended size of the
      /// info window on screen resolutions with height higher than 1600.
      /// </summary>
      [DispId(5)]
      int ExtraLargeInfoWindowSize { get; }

      /// <summary>
      /// Gets the recommended left position of the info window.
      /// </summary>
      [DispId(6)]
      int LeftInfoWindowPosition { get; }

      /// <summary>
      /// Gets the recommended right position of the info window.
      /// </summary>
      [DispId(7)]
      int RightInfoWindowPosition { get; }

      /// <summary>
      /// Gets the recommended top position of the info window.
      /// </summary>
      [DispId(8)]
      int TopInfoWindowPosition { get; }

      /// <summary>
      /// Gets the recommended bottom position of the info window.
      /// </summary>
      [DispId(9)]
      int BottomInfoWindowPosition { get; }

      /// <summary>
      /// Gets or sets the bounds of the info window.
      /// </summary>
      [DispId(10)]
      Rectangle InfoWindowBounds { get; set; }

      /// <summary>
      /// Gets or sets the background color of the text in the area window.
      /// </summary>
      [DispId(11)]
      RasterColor TextBackgroundColor { get; set; }

      /// <summary>
      /// Gets or sets the foreground color of the text in the area window.
      /// </summary>
      [DispId(12)]
      RasterColor TextForegroundColor { get; set; }

      /// <summary>
      /// Gets or sets the cursor used to select the capture area.
      /// </summary>
      [DispId(13)]
      Cursors DrawCursor { get; set; }

      /// <summary>
      /// Gets or sets the drawing zoom used to select the capture area.
      /// </summary>
      [DispId(14)]
      ScreenCaptureAreaZoom Zoom { get; set; }

      /// <summary>
      /// Gets or sets the drawing flags used to select the capture area.
      /// </summary>
      [DispId(15)]
      ScreenCaptureAreaFlags Flags { get; set; }

      /// <summary>
      /// Gets or sets the minor axis height of the ellipse-shaped drawing style to be used to 
      /// select the capture area.
      /// </summary>
      [DispId(16)]
      int EllipseHeight { get; set; }

      /// <summary>
      /// Gets or sets the major axis height of the ellipse-shaped drawing style to be used to
      /// select the capture area.
      /// </summary>
      [DispId(17)]
      int EllipseWidth { get; set; }

      /// <summary>
      /// Gets or sets the color used to draw the lines of the selection rectangle or ellipse when 
      /// selecting the capture area.
      /// </summary>
      [DispId(18)]
      RasterColor DrawLineColor { get; set; }

      /// <summary>
      /// Gets or sets the pattern used to draw the lines of the selection rectangle or ellipse when 
      /// selecting the capture area.
      /// </summary>
      [DispId(19)]
      ScreenCaptureAreaLineStyle DrawLineStyle { get; set; }

      /// <summary>
      /// Gets or sets the background color of the fill pattern used to fill the capture area when selecting it.
      /// </summary>
      [DispId(20)]
      RasterColor FillBackgroundColor { get; set; }

      /// <summary>
      /// Gets or sets the foreground color of the fill pattern used to fill the capture area when selecting it.
      /// </summary>
      [DispId(21)]
      RasterColor FillForegroundColor { get; set; }

      /// <summary>
      /// Gets or sets the pattern used to fill the capture area when selecting it.
      /// </summary>
      [DispId(22)]
      ScreenCaptureAreaFillPattern FillPattern { get; set; }

      /// <summary>
      /// Gets or sets the area style used to select the capture area.
      /// </summary>
      [DispId(23)]
      ScreenCaptureAreaType AreaType { get; set; }

      /// <summary>
      /// Gets an empty object.
      /// </summary>
      [DispId(24)]
      ScreenCaptureAreaOptions Empty { get; }
   }
}
