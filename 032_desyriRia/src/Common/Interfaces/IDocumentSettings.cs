/*
 * Declares serializable, cloneable and disposable per-document view state. It covers inversion,
 * paint contrast, gamma, intensity and sharpness, position, flip and rotation, fit and zoom,
 * histogram bounds and calibration info.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Stellt zur Persistierung in MFR eine gemeinsame Schnittstelle für die Zeigergrößen bereit.
	/// </summary>
	public interface IDocumentSettings : ISerializable, ICloneable, IDisposable
	{
		#region Properties

		bool Inverted { get; set; }

		int PaintContrast { get; set; }

		int PaintGamma { get; set; }

		int PaintIntensity { get; set; }

		double PaintSharp { get; set; }

		PointF Position { get ; set; }

		bool FlippedX { get; set ; }

		bool FlippedY { get; set; }

		void ResetRotateFlip ();

		/// <summary>
		/// Rotation state is spread over FlippedX, FlippedY, RotatedAngel, RotateFlip and
		/// RotateFlipSign, and keeping them consistent is up to implementers.
		/// </summary>
		int RotatedAngel { get; set; }

		RotateFlipType RotateFlip { get; set ; }

		bool RotateFlipSign { get; set; }

		/// <summary>
		/// Nullable bool gives implementers a third, unset state besides true and false.
		/// </summary>
		bool? FitToHeight { get; set; }

		bool? FitToWidth { get; set; }

		float ZoomFactor { get; set; }

		int HistoMaxValue { get; set ; }

		int HistoMinValue { get; set ; }

		ICalibrateInfo CalibrateInfo { get ; set; }


		#endregion
	}
}
