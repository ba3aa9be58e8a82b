using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{
    ///<summary> Specifies a solid brush.</summary> 
    /// <remarks>Solid brushes are used to fill annotation outlines with solid color. Smooth mode or Flat sizing mode are not supported for this brush, so whatever value passed to Create method of this class will be ignored. Also, if this brush is used as a drawing brush, you should consider the origin of the window, otherwise the alignment of drawn annotation will not start at the origin being used.</remarks>
    [Guid("01651031-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnSolidBrsh")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnSolidBrush : RalteRex.ObjectSafety, IAnnSolidBrush
    {
        /// <summary>
        /// Stays null until Ctor or the internal constructor sets it; AnnBrush is the only member
        /// that checks for this.
        /// </summary>
        private Leadtools.Annotations.AnnSolidBrush _theObject;

        /// <summary>
        /// Parameterless for COM creation; Ctor sets the color.
        /// </summary>
        public AnnSolidBrush()
        {
        }

        internal AnnSolidBrush(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnSolidBrush)theObject;
        }


        public virtual Object TheObject
        {
            get { return _theObject; }
             internal set { _theObject = (Leadtools.Annotations.AnnSolidBrush)value; }
        }


        ///<summary> Creates a Solid Brush based on color.</summary>
        ///<param name="color">The <see cref="RalteRex.RasterColor">RasterColor</see> structure to set as the color for this brush.</param>
        void IAnnSolidBrush.Ctor(RalteRex.RasterColor color)
        {
            // A null color throws when ToColor is called on it.
            _theObject = new Leadtools.Annotations.AnnSolidBrush(color.ToColor());
        }

        ///<summary> Gets or sets the brush color.</summary>
        RalteRex.RasterColor IAnnSolidBrush.Color
        {
            get 
            { 
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.Color));
            }
            set { _theObject.Color = value.ToColor(); }
        }

        ///<summary> Copy contructor for AnnSolidBrush.</summary>
        ///<remarks>The copy contructor returns a deep copy of this object.</remarks>
        AnnSolidBrush IAnnSolidBrush.Clone()
        {
            // The clone is called through the AnnBrush base and cast back by the internal
            // constructor.
            return new AnnSolidBrush(((Leadtools.Annotations.AnnBrush)_theObject).Clone());
        }

        ///<summary> Returns a .NET SolidBrush object with the attributes of this AnnSolidBrush.</summary>
        ///<param name="converter">(Optional)The <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used.</param>
        ///<param name="rect">(Optional)The <see cref="AnnRectangle">AnnRectangle</see> object being used.</param>
        ///<return>A Microsoft .NET <see cref="SolidBrush">SolidBrush</see> object with the attributes specified by this object.</return>
        Brush IAnnSolidBrush.Create(AnnUnitConverter converter,AnnRectangle rect)
        {
            // Both the converter and rect may be null, as the doc calls them optional.
            return ((Leadtools.Annotations.AnnBrush)_theObject).Create((converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject, (rect == null) ? default(Leadtools.Annotations.AnnRectangle) : (Leadtools.Annotations.AnnRectangle)rect.TheObject);
        }

        ///<summary>Compares an AnnSolidBrush object with the current instance.</summary> 
        ///<remarks>Is overloaded to accept an object as a parameter or an AnnSolidhBrush object.</remarks>
        ///<param name="obj">This parameter can be an object or an AnnSolidBrush.</param>
        ///<returns>Returns a value indicating whether the current instance is equal to the specified object.</returns>
       bool IAnnSolidBrush.Equals(AnnSolidBrush obj)
        {
            if (obj == null)
                return false;
            return (_theObject.Equals(obj.TheObject));
        }

        ///<summary>Generates a hash code for the current instance.</summary> 
        ///<returns>An Int32 hash code for the current instance.</returns>
        Int32 IAnnSolidBrush.GetHashCode()
        {
            return _theObject.GetHashCode();
        }

        /// <summary>
        /// This property is public, so it is also on the class surface, not only on the interface.
        /// </summary>
        public IAnnBrush AnnBrush
        {
            get { return  (TheObject == null )? null :new AnnBrush(TheObject); }
        }
    }
}
