using System;

namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Creates instances of IMediEXPSettings. Deree of EXPORT &amp; IMPORT.
    /// Knows about Directories and handles EXPORT.
    /// </summary>
    public interface IMediEXPSettings
        : ICloneable
    {
        string ExportDir { get; set; }
    }
}
