/*
 * Exposes one file entry of the raster file dialog to COM as a read-only view over a wrapped
 * library object held in theObject. Each getter reads the wrapped object at the moment it is
 * called. Members of library types come back as new wrapper objects, or as null when the library
 * value is null. The wrapper is either built empty-handed, which creates a fresh library object,
 * or built from an existing library object, which is how the open dialog's file list and
 * load-progress event hand entries out.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    [
    ComVisibleAttribute(true),
    ProgIdAttribute("VALNODEXWinFrmsCmnDlgsFl.RasDlgFlData"),
    GuidAttribute("016512B8-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterDialogFileData : RalteRex.ObjectSafety, IRasterDialogFileData
    {
        Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData theObject;

        public RasterDialogFileData() 
        {
            this.theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData();
        }

        /// <summary>
        /// Casts the argument, so anything that is not the library file data type throws
        /// InvalidCastException here rather than later.
        /// </summary>
        internal RasterDialogFileData(object theObject)
        {
            this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData)theObject;
        }

        public virtual object TheObject
        {
            get { return this.theObject; }
            internal set { this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData)value; }
        }

        VelviBex.RasterDialogFileOptions IRasterDialogFileData.Options
        {
            // Builds a new wrapper each time the property is read, and gives null when the library
            // has no options object.
            get { return this.theObject.Options == null ? null : new VelviBex.RasterDialogFileOptions(this.theObject.Options); }
        }

        bool IRasterDialogFileData.LoadRotated
        {
            get { return this.theObject.LoadRotated; }
        }

        bool IRasterDialogFileData.LoadCompressed
        {
            get { return this.theObject.LoadCompressed; }
        }

        System.Int32 IRasterDialogFileData.Passes
        {
            get { return this.theObject.Passes; }
        }

        System.Int32 IRasterDialogFileData.PageNumber
        {
            get { return this.theObject.PageNumber; }
        }

        PelbeTix.CodecsImageInfo IRasterDialogFileData.FileInfo
        {
            get { return this.theObject.FileInfo == null ? null : new PelbeTix.CodecsImageInfo(this.theObject.FileInfo); }
        }

        RalteRex.RasterImage IRasterDialogFileData.Thumbnail
        {
            get { return this.theObject.Thumbnail == null ? null : new RalteRex.RasterImage(this.theObject.Thumbnail); }
        }

        RalteRex.RasterImage IRasterDialogFileData.Image
        {
            get { return this.theObject.Image == null ? null : new RalteRex.RasterImage(this.theObject.Image); }
        }

        System.String IRasterDialogFileData.Name
        {
            get { return this.theObject.Name; }
        }

        /// <summary>
        /// Disposes the wrapped library object, but this wrapper keeps its reference, so later
        /// reads go to the disposed object.
        /// </summary>
        void IRasterDialogFileData.Dispose()
        {
            this.theObject.Dispose();
        }
    }
}
