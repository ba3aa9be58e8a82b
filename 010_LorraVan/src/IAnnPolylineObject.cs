using System.Runtime.InteropServices;

namespace LorraVan
{
    /// <summary>
    /// A connected series of lines.
    /// </summary>
    [ComVisible(false)]
    [Guid("01651042-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnPolylineObject
    {
        /// <summary>
        /// Gets the AnnPointCollection of this annotation polyline object.
        /// </summary>
        IAnnPointIndexProperty Points { get; }

        /// <summary>
        /// Gets or sets the number of points in the polyline
        /// </summary>
        int PointsCount { get; set; }

        /// <summary>
        /// Gets ID of this object.
        /// </summary>
        int Win32ObjectId { get; }

        /// <summary>
        /// Creates a copy of this annotation object.
        /// </summary>
        AnnPolylineObject Clone();
        
        /// <summary>
        /// Gets the LEAD Object that wraps this Polyline Object.
        /// </summary>
        IAnnObject AnnObject { get; }

        /// <summary>
        /// Resets the list of rotate points and create a new rotate points based on the bounding rectangle of the polyline.
        /// </summary>
        void ResetRotatePoints();
        
        /// <summary>
        /// Starts a temporary state where this object keeps its current transformations in order to restore them later if the transformations are canceled.
        /// </summary>
        void SaveOriginalLocation();

        /// <summary>
        /// Restores this object's original transformations stored by the previously called SaveOriginalLocation method.
        /// </summary>
        void RestoreOriginalLocation();
    }
}
