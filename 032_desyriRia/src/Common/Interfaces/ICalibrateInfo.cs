using System.Collections.Generic;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Collects calibration measurements; every Add records an actual length together with its
	/// annotation object.
	/// </summary>
	public interface ICalibrateInfo
	{
		/// <summary>
		/// Wird wirklich ein Wert kalibriert (oder Dafaultwerten genommen)
		/// </summary>
		bool Use { get; set; }

		void Add (double actualLength, object annotationObject);

		void Clear();

		/// <summary>
		/// Mean over the measurements collected so far, with the standard error passed back as an
		/// out parameter.
		/// </summary>
		double Mean (out double standardError);

		int NumberOfMeasurements { get; }

		List<double> MeasuredLengths { get; }

		List<double> ActualLengths { get; }

		List<object> MeasurementObjects { get; }
	}
}
