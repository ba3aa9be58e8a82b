using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{
    /// <summary>Specifies a brush with a hatch style, a foreground color, and a background color.</summary> 
    /// <remarks>
    /// <para>A hatch style defines a pattern of lines, dots, and dashes.The attributes of this brush include the hatch style, the foreground color, the background color, and the origin of hatched pattern.</para>
    /// <para>Smooth mode or Flat sizing mode are not supported for this brush. If this brush is used as a drawing brush, then the alignment pattern is based on the mapping mode of the device context, regardless of the value passed to Create method of this class. Also, if this brush is used as a drawing brush, you should consider the origin of the window, otherwise the alignment of drawn annotation will not start at the origin being used.</para>
    /// </remarks>
    [Guid("0165102D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnHatchBrsh")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnHatchBrush : RalteRex.ObjectSafety, IAnnHatchBrush
    {
        /// <summary>
        /// Stays null until Ctor runs or a wrapped brush is assigned, and every member except
        /// AnnBrush dereferences it.
        /// </summary>
        private Leadtools.Annotations.AnnHatchBrush _theObject;

        /// <summary>
        /// Parameterless so COM can create the object; Ctor must be called before the other members
        /// are used.
        /// </summary>
        public AnnHatchBrush()
        {
        }

        internal AnnHatchBrush(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnHatchBrush)theObject;
        }

        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnHatchBrush)value; }
        }


        ///<summary> Creates a new hatch brush object.</summary> 
        ///<param name="style">The hatch <see cref="RalteRex.HatchStyle">HatchStyle</see> enumeration member that represents the pattern drawn by this brush.</param>
          ///<param name="foreColor">A <see cref="RalteRex.RasterColor">RasterColor</see> that represents the color of lines drawn by this brush.</param>
          ///<param name="backColor">A <see cref="RalteRex.RasterColor">RasterColor</see> that represents the color of spaces between the lines drawn by this brush.</param>
        void IAnnHatchBrush.Ctor(RalteRex.HatchStyle style, RalteRex.RasterColor foreColor, RalteRex.RasterColor backColor)
        {
            Color foreColorTemp;  
            Color backColorTemp; 

            // COM colors come in as RasterColor and are converted to System.Drawing colors, which
            // the library brush expects.
            foreColorTemp = foreColor.ToColor();
            backColorTemp = backColor.ToColor();
            _theObject = new Leadtools.Annotations.AnnHatchBrush((System.Drawing.Drawing2D.HatchStyle)style, foreColorTemp, backColorTemp);
          }


        ///<summary> Gets or sets the Foreground color of this object.</summary>
        ///<remarks>The <see cref="RalteRex.RasterColor">RasterColor T</see> that represents the color of lines drawn by this brush.</remarks>
        RalteRex.RasterColor IAnnHatchBrush.ForeColor
        {
            get 
            { 
                // The getter converts in two steps: Color to a library RasterColor, then to the
                // interop RasterColor that COM sees.
                return new RalteRex.RasterColor(new Leadtools.RasterColor( _theObject.ForeColor)); 
            }
            // A null value throws here because ToColor is called on it.
            set { _theObject.ForeColor = value.ToColor(); }
        }

        ///<summary> Gets or sets the Background color of this object.</summary>
        ///<remarks>The <see cref="RalteRex.RasterColor">RasterColor</see> that represents the color of spaces between the lines drawn by this brush.</remarks>
        RalteRex.RasterColor IAnnHatchBrush.BackColor
        {
            get 
            { 
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.BackColor));
            }
            set { _theObject.BackColor = value.ToColor(); }
        }

        ///<summary> Gets or sets the Hatch Style of this object.</summary>
        ///<remarks>The hatch <see cref="RalteRex.HatchStyle">HatchStyle</see> enumeration member that represents the pattern drawn by this brush.</remarks>
        RalteRex.HatchStyle IAnnHatchBrush.HatchStyle
        {
            get { return (RalteRex.HatchStyle)_theObject.HatchStyle; }
            set { _theObject.HatchStyle = (System.Drawing.Drawing2D.HatchStyle)value; }
        }

        ///<summary> Copy contructor, returns a deep copy of this object.</summary>
        AnnHatchBrush IAnnHatchBrush.Clone()
        {
            // Clone is reached through the AnnBrush base type, then the result is cast back to a
            // hatch brush by the internal constructor.
            return new AnnHatchBrush(((Leadtools.Annotations.AnnBrush)_theObject).Clone());
        }

        ///<summary> Returns a .NET HatchBrush object with the attributes of this AnnHatchBrush.</summary>
        ///<param name="converter">The <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used.</param>
        ///<param name="rect">The <see cref="AnnRectangle">AnnRectangle</see> object being used.</param>
        ///<return>A Microsoft .NET <see cref="HatchBrush">HatchBrush</see> object with the attributes specified by this object.</return>
        Brush IAnnHatchBrush.Create(AnnUnitConverter converter,AnnRectangle rect)
        {
            // A null converter passes through as null, but rect is unwrapped without a check, so a
            // null rect throws.
            return ((Leadtools.Annotations.AnnBrush)_theObject).Create((converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject, (Leadtools.Annotations.AnnRectangle)rect.TheObject);
        }

        ///<summary>Compares an AnnHatchBrush object with the current instance.</summary> 
        ///<remarks>Is overloaded to accept an object as a parameter or an AnnHatchBrush object.</remarks>
        ///<param name="obj">This parameter can be an object or an AnnHatchBrush.</param>
        ///<returns>Returns a value indicating whether the current instance is equal to the specified object.</returns>
        bool IAnnHatchBrush.Equals(AnnHatchBrush obj)
        {
            if (obj == null)
                return false;
            // Compares the wrapped library brushes, not the COM wrappers.
            return (_theObject.Equals(obj.TheObject));
        }

        ///<summary>Generates a hash code for the current instance.</summary> 
        ///<returns>An Int32 hash code for the current instance.</returns>
        Int32 IAnnHatchBrush.GetHashCode()
        {
            return _theObject.GetHashCode();
        }
        IAnnBrush IAnnHatchBrush.AnnBrush           
        {
            // Exposes this brush through the general brush interface, giving null when nothing is
            // wrapped yet.
            get { return (TheObject == null) ? null : new AnnBrush(TheObject); }
        }
    }
}
