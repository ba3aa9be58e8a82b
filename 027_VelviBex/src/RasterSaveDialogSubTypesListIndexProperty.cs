/*
 * Exposes a library list of save-dialog file subtypes to COM callers by index and by range copies,
 * converting between VelviBex.RasterSaveDialogFileSubType wrappers and the wrapped library
 * objects. Reads return null for null entries and writes accept null, so null slots round-trip.
 * Any exception is rethrown as ArgumentException keeping only its message.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    [
    ComVisibleAttribute(false), 
    ProgIdAttribute("RalteRex.RasSvDlgSubTypsLstIndxProp"),
    GuidAttribute("0165122B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterSaveDialogSubTypesListIndexProperty : IRasterSaveDialogSubTypesListIndexProperty
    {
        Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList theObject;

        public RasterSaveDialogSubTypesListIndexProperty(Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList theObject)
        {
            this.theObject = theObject;
        }

        /// <summary>
        /// The list is indexed twice per read, once for the null test and once to wrap.
        /// </summary>
        public VelviBex.RasterSaveDialogFileSubType this[System.Int32 Index]
        {
            get
            {
                try
                {
                    return this.theObject[Index] == null ? null : new VelviBex.RasterSaveDialogFileSubType(this.theObject[Index]);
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
                    // Stores the object from the wrapper's TheObject rather than the wrapper
                    // itself.
                    this.theObject[Index] = value == null ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType)value.TheObject;
                }
                catch (Exception ex)
                {
                    // ArgumentException replaces whatever the list threw, such as an out-of-range
                    // or cast failure, and keeps the same message.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// The loop stops at sourceIndex + length. For example, sourceIndex 3 with
        /// length 3 copies source[3..5]. Null sources are skipped and j stays put, so destination slots
        /// are filled contiguously. Writes made before a failure remain.
        /// </summary>
        void VelviBex.IRasterSaveDialogSubTypesListIndexProperty.CopyFrom(ref VelviBex.RasterSaveDialogFileSubType[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                // A length of zero or less makes the loop bound no greater than sourceIndex, so
                // nothing is copied.
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    if (source[i] != null)
                    {
                        // For example, with destinationIndex 4 and source entries 3 null, 4 S and
                        // 5 T, theObject[4] becomes S and theObject[5] becomes T, while slot 6 is
                        // left alone.
                        this.theObject[j] = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType)source[i].TheObject;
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
        /// Uses the same count as CopyFrom. Every element is wrapped unconditionally,
        /// and the destination must be large enough from destinationIndex.
        /// </summary>
        void VelviBex.IRasterSaveDialogSubTypesListIndexProperty.CopyTo(ref VelviBex.IRasterSaveDialogFileSubType[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    // Unlike the indexer's getter, a null list entry becomes a wrapper around
                    // null, not a null slot.
                    destination[j] = new VelviBex.RasterSaveDialogFileSubType(this.theObject[i]);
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
