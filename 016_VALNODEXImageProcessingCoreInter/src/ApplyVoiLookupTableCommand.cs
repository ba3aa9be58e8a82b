/*
 * Adapts a Leadtools VOI lookup-table command for COM clients, pairing a DICOM lookup-table
 * descriptor with Int16 table entries. The wrapped command lives in _theObject. A second array,
 * _userLookupTable, belongs only to this wrapper and reaches the library solely as the table
 * argument of Ctor. The Count properties size each table by allocating a new zeroed array, and
 * LookupTable and UserLookupTable expose the tables through Int16IndexProperty wrappers. Because
 * of that hand-off, UserLookupTableCount has to be set before Ctor for a non-null table to be
 * passed.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0165115F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.ApplyVoiLkupTblCmd")]
    public class ApplyVoiLookupTableCommand : RalteRex.ObjectSafety, IApplyVoiLookupTableCommand
    {
        private Leadtools.ImageProcessing.Core.ApplyVoiLookupTableCommand _theObject;
        /// <summary>
        /// Stays null until UserLookupTableCount is assigned, and the Count getter throws
        /// NullReferenceException before then.
        /// </summary>
        private Int16[] _userLookupTable;
        /// <summary>
        /// Unwraps the descriptor when one is given and passes null otherwise. The flags cast keeps
        /// the numeric value.
        /// </summary>
        void IApplyVoiLookupTableCommand.Ctor(DicomLookupTableDescriptor lookupTableDescriptor, VALNODEXImageProcessingCoreInterop.VoiLookupTableCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyVoiLookupTableCommand((lookupTableDescriptor == null) ? null : (Leadtools.ImageProcessing.Core.DicomLookupTableDescriptor)lookupTableDescriptor.TheObject, _userLookupTable, (Leadtools.ImageProcessing.Core.VoiLookupTableCommandFlags)flags);
        }

        VALNODEXImageProcessingCoreInterop.VoiLookupTableCommandFlags IApplyVoiLookupTableCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.VoiLookupTableCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.VoiLookupTableCommandFlags)value;
            }
        }

        IInt16IndexProperty IApplyVoiLookupTableCommand.LookupTable
        {
            get
            {
                return new Int16IndexProperty(_theObject.LookupTable);
            }
        }

        /// <summary>
        /// Setting null clears the library descriptor; setting a wrapper stores its inner library
        /// object.
        /// </summary>
        DicomLookupTableDescriptor IApplyVoiLookupTableCommand.LookupTableDescriptor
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

        string IApplyVoiLookupTableCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Reads and writes the library table itself. Writing 256 replaces it with 256 zero
        /// entries, and a negative value throws OverflowException.
        /// </summary>
        int IApplyVoiLookupTableCommand.LookupTableCount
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

        IInt16IndexProperty IApplyVoiLookupTableCommand.UserLookupTable
        {
            get
            {
                return new Int16IndexProperty(_userLookupTable);
            }
        }

        /// <summary>
        /// Assigning here changes only this wrapper's field. The command keeps what it received
        /// until Ctor runs again.
        /// </summary>
        int IApplyVoiLookupTableCommand.UserLookupTableCount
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

        FendeNo.IRasterCommand IApplyVoiLookupTableCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ApplyVoiLookupTableCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyVoiLookupTableCommand();
        }

        internal ApplyVoiLookupTableCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ApplyVoiLookupTableCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ApplyVoiLookupTableCommand)value;
            }
        }
    }
}
