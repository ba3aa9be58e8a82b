/*
 * Exposes a Leadtools user-defined filter command to COM clients through IUserFilterCommand,
 * forwarding each member to one inner Leadtools.ImageProcessing.Effects.UserFilterCommand. Besides
 * the scalar settings, the filter coefficients live in the inner command's Matrix array.
 * MatrixCount reallocates that array, and Matrix gives indexed access to it. Ctor rebuilds the
 * inner command but carries the current Matrix over, so the matrix contents survive a Ctor call.
 */
using System;

namespace VALNODEXImageProcessingEffectsInterop
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("016511C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.ProgId("VALNODEXImgProcEffects.UserFilterCmd")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class UserFilterCommand : RalteRex.ObjectSafety, IUserFilterCommand
    {
        Leadtools.ImageProcessing.Effects.UserFilterCommand _theObject;

        public UserFilterCommand()
        {
            this._theObject = new Leadtools.ImageProcessing.Effects.UserFilterCommand();
        }

        internal UserFilterCommand(object theObject)
        {
            // A non-null argument of another type throws InvalidCastException.
            this._theObject = (Leadtools.ImageProcessing.Effects.UserFilterCommand)theObject;
        }


        public virtual object TheObject
        {
            get { return this._theObject; }
            internal set { this._theObject = (Leadtools.ImageProcessing.Effects.UserFilterCommand)value; }
        }

        void IUserFilterCommand.Ctor(System.Int32 filterWidth, System.Int32 _filterHeight, RalteRex.Point centerPoint, System.Int32 divisor, System.Int32 offset, VALNODEXImageProcessingEffectsInterop.UserFilterCommandType type)
        {
            // Passes the existing Matrix into the new command, so coefficients set before Ctor are
            // kept. Because of this, Ctor reads _theObject before replacing it, and the type is
            // cast to the Leadtools enum by its number.
            this._theObject = new Leadtools.ImageProcessing.Effects.UserFilterCommand(filterWidth, _filterHeight, centerPoint.ToPoint(), divisor, offset, (Leadtools.ImageProcessing.Effects.UserFilterCommandType)type, this._theObject.Matrix);
        }

        /// <summary>
        /// Each read wraps the Matrix array as it is at that moment in a new
        /// RalteRex.Int32IndexProperty, so read Matrix again after changing MatrixCount.
        /// </summary>
        RalteRex.IInt32IndexProperty IUserFilterCommand.Matrix { get { return new RalteRex.Int32IndexProperty(this._theObject.Matrix); } }

        /// <summary>
        /// Casts between the interop enum and the Leadtools enum by underlying number, with no
        /// check that the value is defined.
        /// </summary>
        VALNODEXImageProcessingEffectsInterop.UserFilterCommandType IUserFilterCommand.Type
        {
            get { return (VALNODEXImageProcessingEffectsInterop.UserFilterCommandType)this._theObject.Type; }
            set { this._theObject.Type = (Leadtools.ImageProcessing.Effects.UserFilterCommandType)value; }
        }

        System.Int32 IUserFilterCommand.Offset
        {
            get { return this._theObject.Offset; }
            set { this._theObject.Offset = value; }
        }

        System.Int32 IUserFilterCommand.Divisor
        {
            get { return this._theObject.Divisor; }
            set { this._theObject.Divisor = value; }
        }

        /// <summary>
        /// The point is converted with FromPoint and ToPoint on each access; no copy is kept in the
        /// wrapper.
        /// </summary>
        RalteRex.Point IUserFilterCommand.CenterPoint
        {
            get { return RalteRex.Point.FromPoint(this._theObject.CenterPoint); }
            set { this._theObject.CenterPoint = value.ToPoint(); }
        }

        System.Int32 IUserFilterCommand.FilterHeight
        {
            get { return this._theObject.FilterHeight; }
            set { this._theObject.FilterHeight = value; }
        }

        System.Int32 IUserFilterCommand.FilterWidth
        {
            get { return this._theObject.FilterWidth; }
            set { this._theObject.FilterWidth = value; }
        }
        #region ILTRasterCommand

        string IUserFilterCommand.ToString()
        {
            return this._theObject.ToString();
        }

        System.Int32 IUserFilterCommand.MatrixCount
        {
            get { return this._theObject.Matrix.Length; }
            // Setting this allocates a fresh zero-filled array of that length and drops the old
            // coefficients. For example, setting 9 gives nine zeros to fill through Matrix, and a
            // negative value throws OverflowException.
            set { this._theObject.Matrix = new System.Int32[value]; }
        }
        #endregion
        #region ILTRasterCommand2

        /// <summary>
        /// Each read wraps the current inner command in a new FendeNo.RasterCommand.
        /// </summary>
        FendeNo.IRasterCommand IUserFilterCommand.RasterCommand { get { return new FendeNo.RasterCommand(this.TheObject); } }
        #endregion
    }

}
