using System;
#pragma warning disable 0108
#pragma warning restore 0108using System.IO;
using Leadtools;

using System.Security;
using System.Runtime.InteropServices;

using System.Runtime.Serialization.Formatters.Binary;

using LorraVan;
using PelbeTix;
using RalteRex;



            namespace LorraVan {
/// <summary>
/// .NET wrapper class for COM interfaces 
/// </summary>

    [Guid("01650025-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnTextPointerEditDesigner
            {
    #region Interface: IAnnTextPointerEditDesigner
    /// <summary>
    /// Returns the number of control points that the designer manages
    /// </summary>
        [DispId(2)]
        int ControlPointCount
        {
            // Late-bound clients reach this member only by its DispId, so the numbers here must
            // stay unchanged while the interface is published.
            get;
        }
        /// <summary>
        /// Retrieves the control points locations.
        /// </summary>
        [DispId(3)]
        void GetControlPointsLocation();
        /// <summary>
        /// Gets the control points locations.
        /// </summary>
        [DispId(4)]
        IAnnPointIndexProperty ControlPointsLocation
        {
            // Points are read through an indexed property object rather than an array, because an
            // IDispatch interface cannot return a typed .NET array to every client.
            get;
        }
        /// <summary>
        /// Gets the number of ControlPointsLocation points collection.
        /// </summary>
        [DispId(5)]
        int ControlPointsLocationCount
        {
            // Clients bound this way get no array length, so this count is how they know which
            // indexes are valid in ControlPointsLocation.
            get;
        }
        /// <summary>
        /// Automation property of the AnnRectangleEditDesigner designer that this designer encapsulates.
        /// </summary>
        [DispId(6)]
        IAnnRectangleEditDesigner AnnRectangleEditDesigner
        {
            // Anything the wrapper does not expose directly can be reached through the rectangle
            // designer it contains.
            get;
        }
#endregion
    }
}
