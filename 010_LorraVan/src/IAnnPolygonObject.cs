using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// A closed series of connected lines. Inherits from AnnPolylineObject.
	/// </summary>
	[ComVisible(true)]
	[Guid("01651040-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IAnnPolygonObject
	{
		/// <summary>
		/// Gets and sets the mode that determines if this annotations object can be hit-tested when specific points are filled.
		/// </summary>
		RalteRex.FillMode FillMode { get; set; }

		/// <summary>
		/// Gets or sets if this annotations polygon object is closed.
		/// </summary>
		bool Closed { get; set; }

		/// <summary>
		/// Gets ID of this object.
		/// </summary>
		int Win32ObjectId { get; }

		/// <summary>
		/// Creates a copy of this annotation polygon object.
		/// </summary>
		/// <returns>a copy of this annotation polygon object.</returns>
		AnnPolygonObject Clone();

		/// <summary>
		/// Gets Polyline Object that wraps this Polygon Object.
		/// </summary>
		IAnnPolylineObject AnnPolylineObject { get; }
	}
}
