using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    /// <summary>
    /// Indexer view over a library save-dialog format list. It is not COM-visible itself and is
    /// reached only through a parent wrapper. Every failure, including a bad index, reaches the
    /// caller as ArgumentException carrying the original message.
    /// </summary>
    [
    ProgIdAttribute("RalteRex.RasSvDlgFlFmtsLstIndxProp"),
    ComVisibleAttribute(false), 
    GuidAttribute("01651229-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterSaveDialogFileFormatsListIndexProperty : IRasterSaveDialogFileFormatsListIndexProperty
    {
        Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList theObject;

        public RasterSaveDialogFileFormatsListIndexProperty(Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList theObject)
        {
            this.theObject = theObject;
        }

        public VelviBex.RasterSaveDialogFileFormat this[System.Int32 Index]
        {
            get
            {
                try
                {
                    // The element is wrapped freshly on each read, so two reads of the same index
                    // give different wrapper objects over one library item. A null slot returns
                    // null.
                    return this.theObject[Index] == null ? null : new VelviBex.RasterSaveDialogFileFormat(this.theObject[Index]);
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
                    this.theObject[Index] = value == null ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat)value.TheObject;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// The loop runs while i &lt; sourceIndex + length, so length is a count of source items.
        /// For example, sourceIndex 2 with length 3 copies source[2..4]. Null source entries are
        /// skipped without advancing j, so later items shift down to close the gaps. Items copied
        /// before a failure stay written.
        /// </summary>
        void VelviBex.IRasterSaveDialogFileFormatsListIndexProperty.CopyFrom(ref VelviBex.RasterSaveDialogFileFormat[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    if (source[i] != null)
                    {
                        this.theObject[j] = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat)source[i].TheObject;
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
        /// The bound here is also i &lt; sourceIndex + length. Every element is
        /// wrapped, nulls included, and the destination array must have room from destinationIndex
        /// on.
        /// </summary>
        void VelviBex.IRasterSaveDialogFileFormatsListIndexProperty.CopyTo(ref VelviBex.IRasterSaveDialogFileFormat[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    destination[j] = new VelviBex.RasterSaveDialogFileFormat(this.theObject[i]);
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
