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

    [Guid("01650054-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnTextPointerObject
            {
    #region Interface: IAnnTextPointerObject
    /// <summary>
    /// Gets or sets the anchor point position for the pointer object
    /// </summary>
        [DispId(2)]
        AnnPoint PointerPosition
        {
            // This is the tip the pointer aims at, kept apart from the text box itself.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets whether or not the pointer position is fixed
        /// </summary>
        [DispId(3)]
        bool FixedPointer
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the object transformation mode
        /// </summary>
        [DispId(4)]
        AnnTransformObjectMode TransformObjectMode
        {
            // This is read-only, so clients can see how the object transforms but cannot choose
            // the mode.
            get;
        }
        /// <summary>
        /// Gets the bounding rectangle of the object
        /// </summary>
        [DispId(5)]
        AnnRectangle BoundingRectangle
        {
            get;
        }
        /// <summary>
        /// Gets the unique identifier of the object
        /// </summary>
        [DispId(6)]
        int Win32ObjectId
        {
            // This id lets COM clients match this wrapper to the object it stands for.
            get;
        }
        /// <summary>
        /// Creates and returns a copy of this instance
        /// </summary>
        [DispId(8)]
        AnnTextPointerObject Clone();
        /// <summary>
        /// Gets the automation property for the AnnTextObject that this object encapsulates
        /// </summary>
        [DispId(10)]
        IAnnTextObject AnnTextObject
        {
            // Text and font settings are reached through the contained text object, not through
            // this interface.
            get;
        }
#endregion
    }
}
