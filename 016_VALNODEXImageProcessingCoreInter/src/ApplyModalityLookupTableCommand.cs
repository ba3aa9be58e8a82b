/*
 * Adapts a Leadtools modality lookup-table command for COM clients. The command is driven by a
 * DICOM lookup-table descriptor and a table of Int16 entries. Besides the wrapped command, the
 * class keeps a separate user table, _userLookupTable, which is handed to the library only when
 * Ctor runs. Table sizes are chosen through the Count properties, each of which allocates a new
 * zeroed array, and entries are exposed through Int16IndexProperty wrappers over those arrays.
 * UserLookupTableCount must be set before Ctor, because Ctor passes whatever array the field holds
 * at that moment, or null if it was never set.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    [Guid("0165115D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXImgProcCore.ApplyModLkupTblCmd")]
    [ComVisible(true)]
    public class ApplyModalityLookupTableCommand : RalteRex.ObjectSafety, IApplyModalityLookupTableCommand
    {
        private Leadtools.ImageProcessing.Core.ApplyModalityLookupTableCommand _theObject;
        /// <summary>
        /// Null until UserLookupTableCount is set, so reading UserLookupTableCount before that
        /// throws NullReferenceException.
        /// </summary>
        private Int16[] _userLookupTable;
        /// <summary>
        /// A null descriptor is passed on as null; otherwise its TheObject is cast to the library
        /// descriptor.
        /// </summary>
        void IApplyModalityLookupTableCommand.Ctor(DicomLookupTableDescriptor lookupTableDescriptor, VALNODEXImageProcessingCoreInterop.ModalityLookupTableCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyModalityLookupTableCommand((lookupTableDescriptor == null) ? null : (Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor)lookupTableDescriptor.TheObject, _userLookupTable, (Leadtools.ImageProcessing.Core.ModalityLookupTableCommandFlags)flags);
        }

        VALNODEXImageProcessingCoreInterop.ModalityLookupTableCommandFlags IApplyModalityLookupTableCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.ModalityLookupTableCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.ModalityLookupTableCommandFlags)value;
            }
        }

        IInt16IndexProperty IApplyModalityLookupTableCommand.LookupTable
        {
            get
            {
                return new Int16IndexProperty(_theObject.LookupTable);
            }
        }

        /// <summary>
        /// The getter returns a new wrapper on every read, even when the library descriptor is
        /// null.
        /// </summary>
        DicomLookupTableDescriptor IApplyModalityLookupTableCommand.LookupTableDescriptor
        {
            get
            {
                return new DicomLookupTableDescriptor(_theObject.LookupTableDescriptor);
            }
            set
            {
                _theObject.LookupTableDescriptor = (value == null) ? null : (Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor)value.TheObject;
            }
        }

        string IApplyModalityLookupTableCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Setting replaces the library table with a new zeroed array of that length, so earlier
        /// entries are lost, and a negative value throws OverflowException. For example, setting
        /// 4096 gives entries 0 to 4095, all zero.
        /// </summary>
        int IApplyModalityLookupTableCommand.LookupTableCount
        {
            get
            {
                return _theObject.LookupTable.Length;
            }
            set
            {
                _theObject.LookupTable = new Int16[value];
            }
        }

        IInt16IndexProperty IApplyModalityLookupTableCommand.UserLookupTable
        {
            get
            {
                return new Int16IndexProperty(_userLookupTable);
            }
        }

        /// <summary>
        /// Setting allocates a fresh zeroed array in the field only. The wrapped command is not
        /// given the new array until Ctor runs again.
        /// </summary>
        int IApplyModalityLookupTableCommand.UserLookupTableCount
        {
            get
            {
                return _userLookupTable.Length;
            }
            set
            {
                _userLookupTable = new Int16[value];
            }
        }

        FendeNo.IRasterCommand IApplyModalityLookupTableCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ApplyModalityLookupTableCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyModalityLookupTableCommand();
        }

        internal ApplyModalityLookupTableCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ApplyModalityLookupTableCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ApplyModalityLookupTableCommand)value;
            }
        }
    }
}
