#pragma warning disable 0108
#pragma warning restore 0108using System.IO;
using Leadtools;

using System.Security;

using System.Runtime.Serialization.Formatters.Binary;

using LorraVan;
using PelbeTix;
using RalteRex;



            namespace LorraVan {

    /// <summary>
    /// Raised when the image has been modified
    /// </summary>
    public delegate void ImageDirtyChangedDelegate();


    /// <summary>
    /// Raised when an object is about to be operated on
    /// </summary>
    public delegate void RunDelegate(AnnObject obj, AnnDesignerOperationStatus operationStatus, ref bool cancel);

    /// <summary>
    /// Raised when the undo/redo have changed
    /// </summary>
    public delegate void UndoRedoChangedDelegate();

    /// <summary>
    /// Raised when the user interaction mode changes
    /// </summary>
    public delegate void UserModeChangedDelegate();

    /// <summary>
    /// Raised when the image is printed
    /// </summary>
    public delegate void PrintImageDelegate();
}
