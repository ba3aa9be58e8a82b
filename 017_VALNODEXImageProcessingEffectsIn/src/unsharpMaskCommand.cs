/*
 * Exposes a Leadtools unsharp-mask command to COM clients by holding one
 * Leadtools.ImageProcessing.Effects.UnsharpMaskCommand and forwarding every IUnsharpMaskCommand
 * member to it. Ctor replaces the inner command with one built from the amount, radius, threshold
 * and colour type. RasterCommand then passes the current inner command on as a
 * FendeNo.IRasterCommand.
 */
using System;

namespace VALNODEXImageProcessingEffectsInterop
{

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("016511C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.ProgId("VALNODEXImgProcEffects.UnsharpMaskCmd")]
    public class UnsharpMaskCommand : RalteRex.ObjectSafety, IUnsharpMaskCommand
    {
        Leadtools.ImageProcessing.Effects.UnsharpMaskCommand _theObject;

        public UnsharpMaskCommand()
        {
            this._theObject = new Leadtools.ImageProcessing.Effects.UnsharpMaskCommand();
        }

        /// <summary>
        /// A non-null argument that is not the Leadtools command throws InvalidCastException.
        /// </summary>
        internal UnsharpMaskCommand(object theObject)
        {
            this._theObject = (Leadtools.ImageProcessing.Effects.UnsharpMaskCommand)theObject;
        }


        public virtual object TheObject
        {
            get { return this._theObject; }
            internal set { this._theObject = (Leadtools.ImageProcessing.Effects.UnsharpMaskCommand)value; }
        }

        /// <summary>
        /// Discards the command made by the default constructor. colorType is cast by its
        /// underlying number, so a value outside the interop enum passes through unchecked.
        /// </summary>
        void IUnsharpMaskCommand.Ctor(System.Int32 amount, System.Int32 radius, System.Int32 threshold, VALNODEXImageProcessingEffectsInterop.UnsharpMaskCommandColorType colorType)
        {
            this._theObject = new Leadtools.ImageProcessing.Effects.UnsharpMaskCommand(amount, radius, threshold, (Leadtools.ImageProcessing.Effects.UnsharpMaskCommandColorType)colorType);
        }

        /// <summary>
        /// Both directions cast between the interop enum and the Leadtools enum by underlying
        /// number, with no check that the value is defined.
        /// </summary>
        VALNODEXImageProcessingEffectsInterop.UnsharpMaskCommandColorType IUnsharpMaskCommand.ColorType
        {
            get { return (VALNODEXImageProcessingEffectsInterop.UnsharpMaskCommandColorType)this._theObject.ColorType; }
            set { this._theObject.ColorType = (Leadtools.ImageProcessing.Effects.UnsharpMaskCommandColorType)value; }
        }

        System.Int32 IUnsharpMaskCommand.Threshold
        {
            get { return this._theObject.Threshold; }
            set { this._theObject.Threshold = value; }
        }

        System.Int32 IUnsharpMaskCommand.Radius
        {
            get { return this._theObject.Radius; }
            set { this._theObject.Radius = value; }
        }

        System.Int32 IUnsharpMaskCommand.Amount
        {
            get { return this._theObject.Amount; }
            set { this._theObject.Amount = value; }
        }
        #region ILTRasterCommand

        string IUnsharpMaskCommand.ToString()
        {
            return this._theObject.ToString();
        }

        /// <summary>
        /// Each read wraps the current inner command in a new FendeNo.RasterCommand.
        /// </summary>
        FendeNo.IRasterCommand IUnsharpMaskCommand.RasterCommand { get { return new FendeNo.RasterCommand(this.TheObject); } }
        #endregion
    }

}
