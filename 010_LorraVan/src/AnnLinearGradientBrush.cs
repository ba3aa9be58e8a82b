using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{
    ///<summary> Specifies a brush with a linear gradient.</summary> 
    /// <remarks><para>A linear gradient consists of pair of colors that follow a straight alignment, and the colors are interpolated onto a given space.</para>
    ///<para>Smooth mode or Flat sizing mode are not supported for this brush. If this brush is used as a drawing brush, then the alignment pattern is based on the mapping mode of the device context, regardless of the value passed to Create method of this class. Also, if this brush is used as a drawing brush, you should consider the origin of the window, otherwise the alignment of drawn annotation will not start at the origin being used.</para></remarks>
    [Guid("0165102E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnLinearGradBrsh")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnLinearGradientBrush : RalteRex.ObjectSafety, IAnnLinearGradientBrush
    {
        /// <summary>
        /// Stays null until Ctor or the internal constructor sets it, and the members dereference
        /// it without a check.
        /// </summary>
        private Leadtools.Annotations.AnnLinearGradientBrush _theObject;

        /// <summary>
        /// Needed for COM creation; the brush is only usable after Ctor.
        /// </summary>
        public AnnLinearGradientBrush()
        {
        }

        internal AnnLinearGradientBrush(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnLinearGradientBrush)theObject;
        }

        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnLinearGradientBrush)value; }
        }

        ///<summary> Creates a new linear gradient brush object.</summary>
        ///<param name="color1">The <see cref="RalteRex.RasterColor">RasterColor</see> object that represents the color to use for the starting gradient color.</param>
        ///<param name="color2"> The <see cref="RalteRex.RasterColor">RasterColor</see> object that represents the color to use for the ending gradient color.</param>
        ///<param name="mode">One of the <see cref="RalteRex.LinearGradientMode">LinearGradientModes</see> enumeration values.</param>
        void IAnnLinearGradientBrush.Ctor(RalteRex.RasterColor color1, RalteRex.RasterColor color2, RalteRex.LinearGradientMode mode)
        {
            Color tmpColor1;
            Color tmpColor2;

            // Both colors are converted before the library brush is built, so a null color throws
            // before anything is assigned.
            tmpColor1= color1.ToColor();
            tmpColor2=color2.ToColor();

            _theObject = new Leadtools.Annotations.AnnLinearGradientBrush(tmpColor1, tmpColor2, (System.Drawing.Drawing2D.LinearGradientMode)mode);
        }

        ///<summary>The <see cref="RalteRex.RasterColor">RasterColor</see> object that represents the color to use for the starting gradient color.</summary>
        ///<remarks>You must specify the starting color and the ending color.</remarks>
       RalteRex.RasterColor  IAnnLinearGradientBrush.Color1
        {
            get 
            { 
                // RasterColor wrapping turns the library Color into the interop type returned to
                // COM.
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.Color1));
            }
            set { _theObject.Color1 = value.ToColor(); }
        }

        ///<summary>The <see cref="RalteRex.RasterColor">RasterColor</see> object that represents the color to use for the ending gradient color.</summary>
        ///<remarks>You must specify the starting color and the ending color.</remarks>
        RalteRex.RasterColor IAnnLinearGradientBrush.Color2
        {
            get 
            { 
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.Color2));
            }
            set { _theObject.Color2 = value.ToColor(); }
        }

      ///<summary>One of the <see cref="LinearGradientMode">LinearGradientModes</see> enumeration values.</summary>
        RalteRex.LinearGradientMode IAnnLinearGradientBrush.LinearGradientMode
        {
            get { return (RalteRex.LinearGradientMode)_theObject.LinearGradientMode; }
            set { _theObject.LinearGradientMode = (System.Drawing.Drawing2D.LinearGradientMode)value; }
        }

        ///<summary> Copy contructor, returns a deep copy of this object.</summary>
        AnnLinearGradientBrush IAnnLinearGradientBrush.Clone()
        {
            // The clone is called through the base brush type and the result is cast back by the
            // internal constructor.
            return new AnnLinearGradientBrush(((Leadtools.Annotations.AnnBrush)_theObject).Clone());
        }

        ///<summary> Returns a .NET LinearGradientBrush object with the attributes of this AnnLinearGradientBrush.</summary>
        ///<param name="converter">The <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used.</param>
        ///<param name="rect">The <see cref="AnnRectangle">AnnRectangle</see> object being used.</param>
        ///<return>A Microsoft .NET <see cref="LinearGradientBrush">LinearGradientBrush</see> object with the attributes specified by this object.</return>
        Brush IAnnLinearGradientBrush.Create(AnnUnitConverter converter,AnnRectangle rect)
        {
            // Only converter may be null; a null rect throws when TheObject is read.
            return ((Leadtools.Annotations.AnnBrush)_theObject).Create((converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject, (Leadtools.Annotations.AnnRectangle)rect.TheObject);
        }

        ///<summary>Compares an AnnLinearGradientBrush object with the current instance.</summary> 
        ///<remarks>Is overloaded to accept an object as a parameter or an AnnLinearGradientBrush object.</remarks>
        ///<param name="obj">This parameter can be an object or an AnnLinearGradientBrush.</param>
        ///<returns>Returns a value indicating whether the current instance is equal to the specified object.</returns>
        bool IAnnLinearGradientBrush.Equals(AnnLinearGradientBrush obj)
        {
            if (obj == null)
                return false;
            // A null argument gives false; otherwise the wrapped brushes decide equality.
            return (_theObject.Equals(obj.TheObject));
        }

        ///<summary>Generates a hash code for the current instance.</summary> 
        ///<returns>An Int32 hash code for the current instance.</returns>
        Int32 IAnnLinearGradientBrush.GetHashCode()
        {
            return _theObject.GetHashCode();
        }

        /// <summary>
        /// Gives the brush as a general AnnBrush, or null while nothing is wrapped.
        /// </summary>
        IAnnBrush IAnnLinearGradientBrush.AnnBrush           
        { get { return (TheObject == null) ? null : new AnnBrush(TheObject); } }

    }
}
