/*
 * Gives COM-side access to an array of library open-dialog filters, with single entries through
 * the indexer and ranges copied in from or out to arrays of wrappers. The array is kept by
 * reference, so writes through the indexer or CopyFrom change that same array object. Every
 * failure, including out-of-range indexes and null values, is rethrown as ArgumentException with
 * only the original message.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    [
    ComVisibleAttribute(false), 
    ProgIdAttribute("RalteRex.RasOpenDlgLdFmtIndxProp"),
    GuidAttribute("0165122D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterOpenDialogLoadFormatIndexProperty : IRasterOpenDialogLoadFormatIndexProperty
    {
        Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat[] rasterDialogLoadFormat;

        public RasterOpenDialogLoadFormatIndexProperty(Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat[] rasterDialogLoadFormat)
        {
            this.rasterDialogLoadFormat = rasterDialogLoadFormat;
        }

        public VelviBex.RasterOpenDialogLoadFormat this[System.Int32 Index]
        {
            get
            {
                try
                {
                    // There is no null check here, so a null slot, such as one left by resizing
                    // through FiltersCount, comes back as a wrapper around null rather than as
                    // null.
                    return new VelviBex.RasterOpenDialogLoadFormat(rasterDialogLoadFormat[Index]);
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
                    // The stored item is the wrapped library object, not the wrapper. A null value
                    // throws on value.TheObject and surfaces as ArgumentException.
                    rasterDialogLoadFormat[Index] = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat)value.TheObject;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// The loop bound is sourceIndex plus length, so length is a count. Null entries are skipped and j
        /// advances only on a copy, so later formats fill the gaps. Slots written before a failure
        /// remain set.
        /// </summary>
        void VelviBex.IRasterOpenDialogLoadFormatIndexProperty.CopyFrom(ref VelviBex.RasterOpenDialogLoadFormat[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    if (source[i] != null)
                    {
                        // For example, source {A, null, B} with sourceIndex 0, destinationIndex 1
                        // and length 3 writes A to slot 1 and B to slot 2, leaving slot 3 as it
                        // was.
                        rasterDialogLoadFormat[j] = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat)source[i].TheObject;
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
        /// Wraps length filters starting at sourceIndex. Null filters are
        /// still wrapped.
        /// </summary>
        void VelviBex.IRasterOpenDialogLoadFormatIndexProperty.CopyTo(ref VelviBex.IRasterOpenDialogLoadFormat[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    // A length of zero or less skips the loop and leaves destination unchanged.
                    destination[j] = new VelviBex.RasterOpenDialogLoadFormat(rasterDialogLoadFormat[i]);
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
