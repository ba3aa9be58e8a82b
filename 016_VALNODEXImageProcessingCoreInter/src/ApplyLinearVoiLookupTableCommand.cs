/*
 * Adapts a Leadtools linear VOI lookup-table command, described by a center and a width, for COM
 * clients. Each interface member reads or writes the matching property of the wrapped command in
 * _theObject. VoiLookupTableCommandFlags is cast between the interop and library enums in both
 * directions. Ctor swaps in a newly built command, and RasterCommand hands out a generic wrapper
 * over whichever command is current.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid and ProgId are the registered COM identity, so changing either breaks clients bound
    /// to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0165115B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.ApplyLinearVoiLkupTblCmd")]
    [ComVisible(true)]
    public class ApplyLinearVoiLookupTableCommand : RalteRex.ObjectSafety, IApplyLinearVoiLookupTableCommand
    {
        private Leadtools.ImageProcessing.Core.ApplyLinearVoiLookupTableCommand _theObject;
        /// <summary>
        /// Discards the command made by the public constructor along with any settings already made
        /// on it. Call this first, then adjust properties.
        /// </summary>
        void IApplyLinearVoiLookupTableCommand.Ctor(Double center, Double width, VALNODEXImageProcessingCoreInterop.VoiLookupTableCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyLinearVoiLookupTableCommand(center, width, (Leadtools.ImageProcessing.Core.VoiLookupTableCommandFlags)flags);
        }

        /// <summary>
        /// The casts keep the raw enum value, so undefined bit combinations round-trip unchanged.
        /// </summary>
        VALNODEXImageProcessingCoreInterop.VoiLookupTableCommandFlags IApplyLinearVoiLookupTableCommand.Flags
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

        Double IApplyLinearVoiLookupTableCommand.Width
        {
            get
            {
                return _theObject.Width;
            }
            set
            {
                _theObject.Width = value;
            }
        }

        Double IApplyLinearVoiLookupTableCommand.Center
        {
            get
            {
                return _theObject.Center;
            }
            set
            {
                _theObject.Center = value;
            }
        }

        string IApplyLinearVoiLookupTableCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IApplyLinearVoiLookupTableCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ApplyLinearVoiLookupTableCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyLinearVoiLookupTableCommand();
        }

        /// <summary>
        /// Wraps an existing library command and throws InvalidCastException on a different type.
        /// </summary>
        internal ApplyLinearVoiLookupTableCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ApplyLinearVoiLookupTableCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ApplyLinearVoiLookupTableCommand)value;
            }
        }
    }
}
