using System;
#pragma warning disable 0108
#pragma warning restore 0108using System.IO;
using Leadtools;

using System.Security;
using System.Runtime.InteropServices;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using LorraVan;
using PelbeTix;
using RalteRex;



            namespace LorraVan {
/// <summary>
/// .NET wrapper class for COM interfaces 
/// </summary>

    [Guid("01650055-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IAnnTextRollupObject
            {
    #region Interface: IAnnTextRollupObject
    /// <summary>
    /// Gets/Sets a value indicating whether the note is expanded or rolled up
    /// </summary>
        [DispId(2)]
        bool Expanded
        {
            // Switching this decides whether the note is shown open or rolled up.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the bounds of the object
        /// </summary>
        [DispId(3)]
        AnnRectangle Bounds
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the unique identifier of the object
        /// </summary>
        [DispId(4)]
        int Win32ObjectId
        {
            // This id lets COM clients match this wrapper to the object it stands for.
            get;
        }
        /// <summary>
        /// Serializes the object data
        /// </summary>
        [DispId(5)]
        void GetObjectData(SerializationInfo info, StreamingContext context);
        /// <summary>
        /// Creates and returns a copy of this instance
        /// </summary>
        [DispId(6)]
        AnnTextRollupObject Clone();
        /// <summary>
        /// Gets the automation property for the AnnNoteObject that this object encapsulates
        /// </summary>
        [DispId(7)]
        IAnnNoteObject AnnNoteObject
        {
            // Note content is reached through the contained note object.
            get;
        }
#endregion
    }
}
