/*
 * Adapts a Leadtools command that converts signed image data to unsigned, for COM clients. Its
 * only setting is the conversion type, an interop enum cast to and from the library enum with its
 * numeric value kept. Ctor replaces the wrapped command in _theObject with one built from a type.
 * The Type property forwards reads and writes, and RasterCommand wraps whatever command is
 * current.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    [ProgId("VALNODEXImgProcCore.CnvrtSignedToUnsignedCmd")]
    [Guid("01651166-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConvertSignedToUnsignedCommand : RalteRex.ObjectSafety, IConvertSignedToUnsignedCommand
    {
        private Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommand _theObject;
        /// <summary>
        /// Discards the default-built command, including any Type set before this call.
        /// </summary>
        void IConvertSignedToUnsignedCommand.Ctor(VALNODEXImageProcessingCoreInterop.ConvertSignedToUnsignedCommandType type)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommand((Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommandType)type);
        }

        /// <summary>
        /// An undefined type value passes through the cast without error here.
        /// </summary>
        VALNODEXImageProcessingCoreInterop.ConvertSignedToUnsignedCommandType IConvertSignedToUnsignedCommand.Type
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.ConvertSignedToUnsignedCommandType)_theObject.Type;
            }
            set
            {
                _theObject.Type = (Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommandType)value;
            }
        }

        string IConvertSignedToUnsignedCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Built anew on each read from TheObject, so read it after the last Ctor call.
        /// </summary>
        FendeNo.IRasterCommand IConvertSignedToUnsignedCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ConvertSignedToUnsignedCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommand();
        }

        /// <summary>
        /// A wrong type throws InvalidCastException.
        /// </summary>
        internal ConvertSignedToUnsignedCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ConvertSignedToUnsignedCommand)value;
            }
        }
    }
}
