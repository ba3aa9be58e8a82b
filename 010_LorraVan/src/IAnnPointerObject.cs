using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// A straight two-point line that represents an arrow with an arrowhead that represents a pointer. Inherits From AnnLineObject.
	/// </summary>
	[ComVisible(true)]
	[Guid("01651043-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IAnnPointerObject
	{
		/// <summary>
		/// Gets ID of this object.
		/// </summary>
		int Win32ObjectId { get; }

		/// <summary>
		/// Creates a copy of this annotation object.
		/// </summary>
		/// <returns>a copy of this annotation object.</returns>
		AnnPointerObject Clone();

		/// <summary>
		/// Gets LEAD Object that wraps this object.
		/// </summary>
		IAnnLineObject AnnLineObject { get; }
	}
}
