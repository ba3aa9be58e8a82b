using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    /// <summary>
    /// Indexer view over the library bits-per-pixel list, reached through a parent wrapper and not
    /// COM-visible. Errors surface as ArgumentException with the inner message.
    /// </summary>
    [
    ProgIdAttribute("RalteRex.RasSvDlgBPPLstIndxProp"),
    GuidAttribute("0165122A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None),
    ComVisibleAttribute(false)
    ]
    public class RasterSaveDialogBitsPerPixelListIndexProperty : IRasterSaveDialogBitsPerPixelListIndexProperty
    {
        Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList theObject;

        public RasterSaveDialogBitsPerPixelListIndexProperty(Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList theObject)
        {
            this.theObject = theObject;
        }

        public VelviBex.RasterSaveDialogBitsPerPixel this[System.Int32 Index]
        {
            get
            {
                try
                {
                    // A new wrapper is returned on every read, so reference identity across reads
                    // does not hold. An empty slot yields null.
                    return this.theObject[Index] == null ? null : new VelviBex.RasterSaveDialogBitsPerPixel(this.theObject[Index]);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    this.theObject[Index] = value == null ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel)value.TheObject;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// Length is a count of source items: with sourceIndex 1 and length 3,
        /// source[1..3] is copied. Null entries are dropped and the next item fills the gap,
        /// because j advances only on a copy. A partial copy is not rolled back.
        /// </summary>
        void VelviBex.IRasterSaveDialogBitsPerPixelListIndexProperty.CopyFrom(ref VelviBex.RasterSaveDialogBitsPerPixel[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    if (source[i] != null)
                    {
                        this.theObject[j] = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel)source[i].TheObject;
                        j++;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Copies length source positions starting at sourceIndex. Each element is
        /// wrapped even if null. The destination must hold every slot from destinationIndex onward,
        /// or ArgumentException is thrown.
        /// </summary>
        void VelviBex.IRasterSaveDialogBitsPerPixelListIndexProperty.CopyTo(ref VelviBex.IRasterSaveDialogBitsPerPixel[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    destination[j] = new VelviBex.RasterSaveDialogBitsPerPixel(this.theObject[i]);
                    j++;
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
