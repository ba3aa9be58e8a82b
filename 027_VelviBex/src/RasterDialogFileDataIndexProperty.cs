/*
 * Gives COM-side callers indexed and bulk access to a list of library file data entries, wrapping
 * each entry in a RasterDialogFileData on the way out. The list is held by reference exactly as
 * passed in. Any failure during access is rethrown as ArgumentException carrying only the original
 * message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace VelviBex
{
    [
    ComVisibleAttribute(false), 
    ProgIdAttribute("RalteRex.RasDlgFlDataIndxProp"),
    GuidAttribute("0165122C-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterDialogFileDataIndexProperty : IRasterDialogFileDataIndexProperty
    {
        IList<Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData> rasterDialogFileData;

        public RasterDialogFileDataIndexProperty(IList<Leadtools.WinForms.CommonDialogs.File.RasterDialogFileData> rasterDialogFileData)
        {
            this.rasterDialogFileData = rasterDialogFileData;
        }

        public VelviBex.RasterDialogFileData this[System.Int32 Index]
        {
            get
            {
                try
                {
                    // A null entry yields null rather than a wrapper. The list is indexed twice,
                    // once for the test and once to wrap.
                    return rasterDialogFileData[Index] == null ? null : new VelviBex.RasterDialogFileData(rasterDialogFileData[Index]);
                }
                catch (Exception ex)
                {
                    // Rethrowing keeps the message but drops the original exception type and stack
                    // trace.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies length indices starting at sourceIndex, so length is a count. An
        /// out-of-range index in either array surfaces as ArgumentException.
        /// </summary>
        void VelviBex.IRasterDialogFileDataIndexProperty.CopyTo(ref VelviBex.IRasterDialogFileData[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length)
        {
            try
            {
                int j = destinationIndex;
                for (int i = sourceIndex; i < sourceIndex + length; i++)
                {
                    // Unlike the indexer, a null entry is still wrapped here. For example,
                    // sourceIndex 2, destinationIndex 0 and length 3 fill destination[0..2] from
                    // entries 2 to 4.
                    destination[j] = new VelviBex.RasterDialogFileData(rasterDialogFileData[i]);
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
