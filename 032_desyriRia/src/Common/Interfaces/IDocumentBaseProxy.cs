using System.Drawing;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Allgemeine Schnittstelle für Controls, welche den Zustand der Position, Zoom, Drehung, Spiegelung und Bestimmung anbieten.
	/// </summary>
	public interface IDocumentBaseProxy
	{
		#region Methoden

		/// <summary>
		/// Centres the image in the view.
		/// </summary>
		void Center ();

		bool Inverted { get; set; }

		/// <summary>
		/// Gets or sets the rotate flip.
		/// Hat Einfluß auf die Position!
		/// </summary>
		/// <value>The rotate flip.</value>
		System.Drawing.RotateFlipType RotateFlip { get ; set ;}

		void Reset ();

		/// <summary>
		/// Changes the position by delta instead of setting it.
		/// </summary>
		void PositionDelta (PointF delta);

		/// <summary>
		/// Nullable, so null means no explicit setting.
		/// </summary>
		bool? FitToWidth { get; set ;}

		bool? FitToHeight { get; set ; }

		float ZoomFactor { get; set; }

		/// <summary>
		/// Changes the zoom by the given scale.
		/// </summary>
		void ZoomFactorDelta (float scale);

		int PaintContrast { get; set; }
		int PaintIntensity { get; set; }
		int PaintGamma { get ; set; }

		/// <summary>
		/// The Delta methods add to the current value instead of replacing it.
		/// </summary>
		void PaintContrastDelta (int delta);
		void PaintIntensityDelta (int delta);
		void PaintGammaDelta (int delta);


		#endregion
	}
}
