using System;
using System.Drawing;

using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Einheitliches Interface für die Grafik Bibliotheken AForge und Leadtools
	/// </summary>
	public interface IBitmap : IDisposable, ICloneable
	{
		/// <summary>
		/// Anzahl Bilder im Multiframe. Single Images und alle anderen Bildformate ohne Multiframe non aktiv haben Anzahl = 1.<br></br>
		/// AForge & Leadtools
		/// </summary>
		int FrameCount { get; }

		/// <summary>
		/// Bildgröße in Pixel = PixelSize
		/// </summary>
		Size Size { get; }

		/// <summary>
		/// Diese Funktion gibt es nur noch wegen LEAD-Codecs. <br></br>
		/// Statt dessen sollte man Size verwenden.<br></br>
		/// </summary>
		Size PixelSize { get; }

		/// <summary>
		/// True for images that have no colour.
		/// </summary>
		bool GrayScale { get; }

		/// <summary>
		/// minimum black value in Grayscale
		/// </summary>
		int MinVal { get; }

		/// <summary>
		/// maimum white value in Grayscale
		/// </summary>
		int MaxVal { get; }

		/// <summary>
		/// Maximum number of bits
		/// </summary>
		int MaxBit { get; }

		/// <summary>
		/// Minimum numer of bits
		/// </summary>
		int MinBit { get; }

		/// <summary>
		/// Gets or sets the index of the current image frame in the multiframe sequence.
		/// </summary>
		/// <value><c>ActiveFrameIndex</c>.</value>
		int ActiveFrameIndex { get; set; }


		/// <summary>
		/// Paint settings applied when the image is rendered, not stored in its pixels.
		/// </summary>
		int PaintContrast { get; set; }

		int PaintIntensity { get; set; }

		int PaintGamma { get; set; }

		/// <summary>
		/// Image dimensions in pixels, the same values Size gives.
		/// </summary>
		int Width { get; }

		int Height { get; }
		/// <summary>
		/// Specifies flip and rotate flags for a given image.<p/>
		/// </summary>
		/// <param name="rot">Flip and rotation flags. (Definiert in System.Drawing)</param>
		void RotateFlip(RotateFlipType rot);

		/// <summary>
		/// Setzt die Rotation auf den Ursprungszustand ("None") zurück.
		/// </summary>
		void ResetRotation();


		/// <summary>
		/// 
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		object GetPixelData(int row, int col);

		/// <summary>
		/// Creates an instance of clone with he desired dimensions
		/// </summary>
		/// <param name="width">Desired width of the new image.</param>
		/// <param name="height">Desired height of the new image.</param>
		/// <returns>an clone document</returns>
		IMdDocument Resize(int width, int height);

		/// <summary>
		/// Fills the window level LUT, so it contains the value frmo start- to endColor,<br></br>
		/// limited by the low- and highBit.
		/// </summary>
		/// <param name="startColor">Startvalue to fill the palette.</param>
		/// <param name="endColor">Endvalue to fill the palette.</param>
		/// <param name="low">low value to limit the palette operation.</param>
		/// <param name="high">high value to limit the palette operation.</param>
		/// <param name="lowBit"> the low bit shift value.</param>
		/// <param name="highBit"> the high bit shift value.</param>
		[Obsolete("Diese Funktion gibt es nur noch wegen LEAD. Statt dessen sollte man die Property Window verwenden.")]
		void WindowLevelFillLUT(Color startColor, Color endColor, int low, int high, int lowBit, int highBit);

		/// <summary>
		/// Renders the image into the specified graphics device.<br></br>
		/// </summary>
		/// <param name="graphics">Drawing device.</param>
		/// <param name="paneRect">Visible panel size.</param>
		/// <param name="destRect">Draw rect in pan.</param>
		void Draw(Graphics graphics, RectangleF paneRect, RectangleF destRect);

		/// <summary>
		/// Draws like Draw and adds a magnified view of magnifierRect, scaled by
		/// magnifierZoomFactor.
		/// </summary>
		void DrawMagnifier(Graphics graphics, RectangleF paneRect, RectangleF destRect, RectangleF magnifierRect, float magnifierZoomFactor);

		/// <summary>
		/// Histogram of the pixel values in the chosen channel; each array element holds the count
		/// for one value.
		/// </summary>
		int[] GetHistogram(ChannelConstants channel);

		/// <summary>
		/// Create a clone of the image in new size.
		/// </summary>
		Image CreateThumbnail(int width, int height, int frame);

		/// <summary>
		/// Create a clone of the image in new size.
		/// </summary>
		Image CreateThumbnail(int width, int height, int frame, bool useDynamicB);

		/// <summary>
		/// Determines the trimming rectangle of the image.
		/// </summary>
		/// <param name="threshold">The threshold.</param>
		/// <param name="meanSquareSize">Size of the mean square.</param>
		/// <returns>The trimming rectangle.</returns>
		Rectangle GetTrimRect(float threshold, uint meanSquareSize);

		/// <summary>
		/// 100 / DpiX
		/// </summary>
		float DPIX { get; set; }

		/// <summary>
		/// 100 / DpiY
		/// </summary>
		float DPIY { get; set; }

		/// <summary>
		/// Gets the bits per pixel. Module 3 is a representative of 24 and 32 bit color images.<br></br>
		/// Unterschied zu MaxBit und MinBit: <br></br>
		/// Liefert den Wert im (min.) in der Konfiguration eingestellten Anzahl von bits pro Pixel <br></br>
		/// für die Konvertierung von TIFF, z.B. für 4- oder 8-Bit-TIFFs.<br></br>
		/// Mit MaxBit und MinBit wird dagegen der Grauwert-Umfang eines TIFF-Pixels angegeben,<br></br>
		/// z.B. 0 - 4096 für 8-Bit-Monochrom<br></br>
		/// </summary>
		int BitsPerPixel { get; }

		/// <summary>
		/// Inverts the grey values when the image is displayed.
		/// </summary>
		bool Inverted { get; set; }

		/// <summary>
		/// Straightens the bitmap to provide a better result for image calibration.
		/// </summary>
		void Straighten();

		/// <summary>
		/// True when the bitmap holds no image data.
		/// </summary>
		bool IsEmpty { get; }

		/// <summary>
		/// Typed access to the pixel data; T must be a value type such as byte or ushort.
		/// </summary>
		IImageData<T> GetImageData<T>() where T : struct;

		/// <summary>
		/// Computes the Mean (average) and s (standard deviation) of the pixel values in the bitmap.
		/// </summary>
		/// <param name="rect">The calulation bounding rectangle.</param>
		/// <param name="isEllipse">Calculation is performed within an ellipse circumscribing the passed in rectangle.</param>
		/// <param name="isPixelRect">Rectanlge of the calculation is in Pixel Space. Ignored when isEllipse is true</param>
		/// <param name="rescaleSlope">The rescaled slope of the image.</param>
		/// <param name="rescaleIntercept">The rescaled intercept of the image.</param>
		/// <param name="isSigned">True if the image pixel data is signed.</param>
		/// <returns>mean, sd, and pixel count</returns>
		MeanDeri ComputeMeanDeri(Rectangle rect, bool isEllipse, bool isPixelRect, Double rescaleSlope, Double rescaleIntercept, bool isSigned);

		/// <summary>
		/// Sets the window level: windowPixMin and windowPixMax give the window, minValue and
		/// maxValue the pixel range. isMonochrome1 marks images where a low value is shown as
		/// white.
		/// </summary>
		void SetWindowLevel(double windowPixMin, double windowPixMax, int minValue, int maxValue, bool isMonochrome1, bool allowVoiLutOutOfRange);
	}
}
