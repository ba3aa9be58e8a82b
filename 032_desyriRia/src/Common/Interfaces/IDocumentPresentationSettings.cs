/*
 * Declares a cloneable, read-only view of display configuration. It covers default series and
 * workspace rows and columns, fit and arrange switches, and visibility flags for annotations,
 * overlays, shutters and reference lines. It also covers scrub and wheel sensitivities, smoothing
 * and scale display modes, and nested SeriesSettings. Every member is a getter, so how values are
 * set is left to implementers.
 */
using System;

using de.syriRia.Settings ;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Die Leseschnittstelle enthält alle relevanten Konfigurationsinformationen.
	/// </summary>
	public interface IDocumentPresentationSettings : ICloneable
	{
		bool AllowVoiLutOutOfRange { get; }
		
		bool AlwaysSmooth { get; }

		bool ArrangeSeriesOnPatientLoad { get; }

		bool ArrangeWorkspaceOnPatientLoad { get; }

		int DefaultSeriesColumns { get; }

		int DefaultSeriesRows { get; }

		int DefaultWorkspaceColumns { get; }

		int DefaultWorkspaceRows { get; }

		bool DontFitOnLargeSpace { get; }

		bool DynamicArrangeSeries { get; }

		bool DynamicArrangeWorkspace { get; }

		float DynamicScrubSensitivity { get; }

		/// <summary>
		/// FitToHeight and FitToWidth are plain bool here, while IDocumentSettings declares them
		/// nullable.
		/// </summary>
		bool FitToHeight { get; }

		bool FitToWidth { get; }

		int ImagePreviewWidth { get; }

		bool IntegratedPDF { get; }

		bool OptimizeWindowLeveling { get; }

		bool Show100Percent { get; }

		bool ShowAnnotations { get; }

		bool ShowShutters { get; }

		bool ShowImageTexts { get; }

		bool ShowOverlays { get; }

		bool ShowPatientOrientation { get; }

		bool ShowReferenceLines { get; }

		bool ShowActiveReferenceLineOnly { get; }

		bool ShowBorderReferenceLines { get; }

		bool ShowTopogram { get; }

		/// <summary>
		/// IImageSettings also carries VOIIndex and UseModalityLUT, which are separate from the
		/// top-level properties of the same names here.
		/// </summary>
		IImageSettings SeriesSettings { get; }

		bool UseModalityLUT { get; }

		int VOIIndex { get; }

		float WindowLevelScrubSensitivity { get; }

		float WheelMoveSensitivity { get; }
		
		SmoothingConstants Smoothing { get; }

		ScaleDisplayConstants ScaleDisplay { get; }

		bool ShowPanWindow { get; }

		bool OpenOnBefundMonitor { get; }
	}
}
