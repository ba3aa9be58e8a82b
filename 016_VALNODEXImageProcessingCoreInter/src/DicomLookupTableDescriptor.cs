/*
 * Adapts a Leadtools DICOM lookup-table descriptor for COM clients; it holds the first stored
 * pixel value mapped and the bits per entry. The lookup-table command wrappers accept it and pass
 * its TheObject to the library. They also wrap the library descriptor back into this type through
 * the internal constructor.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    [ProgId("VALNODEXImgProcCore.DicomLkupTblDescriptor")]
    [ComVisible(true)]
    [Guid("0165115C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DicomLookupTableDescriptor : RalteRex.ObjectSafety, IDicomLookupTableDescriptor
    {
        private Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor _theObject;
        /// <summary>
        /// Replaces the descriptor from the public constructor. Both values go to the library
        /// unchecked here.
        /// </summary>
        void IDicomLookupTableDescriptor.Ctor(int firstStoredPixelValueMapped, int entryBits)
        {
            _theObject = new Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor(firstStoredPixelValueMapped, entryBits);
        }

        int IDicomLookupTableDescriptor.EntryBits
        {
            get
            {
                return _theObject.EntryBits;
            }
            set
            {
                _theObject.EntryBits = value;
            }
        }

        int IDicomLookupTableDescriptor.FirstStoredPixelValueMapped
        {
            get
            {
                return _theObject.FirstStoredPixelValueMapped;
            }
            set
            {
                _theObject.FirstStoredPixelValueMapped = value;
            }
        }

        string IDicomLookupTableDescriptor.ToString()
        {
            return _theObject.ToString();
        }

        public DicomLookupTableDescriptor()
        {
            _theObject = new Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor();
        }

        /// <summary>
        /// Used by the lookup-table command getters. A null argument leaves the wrapper empty, so
        /// its members then throw NullReferenceException.
        /// </summary>
        internal DicomLookupTableDescriptor(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor)theObject;
        }

        /// <summary>
        /// Read by the command wrappers, which cast it to the library descriptor.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor)value;
            }
        }
    }
}
