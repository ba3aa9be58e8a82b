/*
 * Adapts a Leadtools linear modality lookup-table command, set by an intercept and a slope, for
 * COM clients. Every interface member forwards to the one wrapped command in _theObject and casts
 * the interop flag enum to the library enum. Clients create the object with the parameterless
 * constructor and may call Ctor to replace the wrapped command. They then set properties and read
 * RasterCommand to get a generic wrapper over the same command.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM reaches these members only through the explicitly
    /// implemented interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0165115A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.ApplyLinearModLkupTblCmd")]
    [ComVisible(true)]
    public class ApplyLinearModalityLookupTableCommand : RalteRex.ObjectSafety, IApplyLinearModalityLookupTableCommand
    {
        private Leadtools.ImageProcessing.Core.ApplyLinearModalityLookupTableCommand _theObject;
        /// <summary>
        /// Replaces the command built by the default constructor, so any property set before this
        /// call is lost. The flags cast keeps the numeric value without checking it.
        /// </summary>
        void IApplyLinearModalityLookupTableCommand.Ctor(Double intercept, Double slope, VALNODEXImageProcessingCoreInterop.ModalityLookupTableCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyLinearModalityLookupTableCommand(intercept, slope, (Leadtools.ImageProcessing.Core.ModalityLookupTableCommandFlags)flags);
        }

        VALNODEXImageProcessingCoreInterop.ModalityLookupTableCommandFlags IApplyLinearModalityLookupTableCommand.Flags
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

        Double IApplyLinearModalityLookupTableCommand.Slope
        {
            get
            {
                return _theObject.Slope;
            }
            set
            {
                _theObject.Slope = value;
            }
        }

        Double IApplyLinearModalityLookupTableCommand.Intercept
        {
            get
            {
                return _theObject.Intercept;
            }
            set
            {
                _theObject.Intercept = value;
            }
        }

        string IApplyLinearModalityLookupTableCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Built anew on each read from whatever TheObject holds at that moment.
        /// </summary>
        FendeNo.IRasterCommand IApplyLinearModalityLookupTableCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ApplyLinearModalityLookupTableCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyLinearModalityLookupTableCommand();
        }

        /// <summary>
        /// A wrong type throws InvalidCastException. Null passes the cast, and later member calls
        /// then throw NullReferenceException.
        /// </summary>
        internal ApplyLinearModalityLookupTableCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ApplyLinearModalityLookupTableCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ApplyLinearModalityLookupTableCommand)value;
            }
        }
    }
}
