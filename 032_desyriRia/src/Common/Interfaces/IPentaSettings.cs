using System;
using System.Xml.Serialization;

namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Settings with the directories used for IMPORT.
    /// </summary>
    public interface IPentaSettings
        : ICloneable
    {
        /// <summary>
        /// Gets or sets importdir.
        /// </summary>
        string ImportDir { get; set; }

        /// <summary>
        /// SecurityDir and AlreadyImportedDir are read-only; the implementation derives them.
        /// </summary>
        string SecurityDir { get ;}

        string AlreadyImportedDir { get; }
    }
}
