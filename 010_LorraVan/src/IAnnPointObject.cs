using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// Represents a single point. The size of the point defined by its picture. Inherits from AnnObject.
	/// </summary>
	[ComVisible(true)]
	[Guid("01651041-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IAnnPointObject
	{
		/// <summary>
		/// Gets or sets the picture of this annotation point object.
		/// </summary>
        AnnPicture Picture { get; set; }

		/// <summary>
		/// Gets or sets the center point of this annotation point object.
		/// </summary>
		AnnPoint CenterPoint { get; set; }

		/// <summary>
		/// Gets or sets the radius of this annotation point object.
		/// </summary>
		AnnLength Radius { get; set; }

		/// <summary>
		/// Gets or sets whether the picture of this annotation point object should be displayed.
		/// </summary>
		bool ShowPicture { get; set; }

		/// <summary>
		/// Gets ID of this object.
		/// </summary>
		int Win32ObjectId { get; }

		/// <summary>
		/// Gets or sets the default picture used by by all annotation point objects.
		/// </summary>
		///
		AnnPicture DefaultPicture { get; set; }

		/// <summary>
		/// Gets or sets if this annotation point object should the default picture or its picture.
		/// </summary>
		///
		bool UseOriginalPicture { get; set; }

		/// <summary>
		/// Creates a copy of this annotation object.
		/// </summary>
		/// <returns> a copy of this annotation object.</returns>
		AnnPointObject Clone();

		/// <summary>
		/// Gets LEAD Object that wraps this object.
		/// </summary>
		IAnnObject AnnObject { get; }
	}
}
