using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using RalteRex;

namespace LorraVan
{
    ///<summary> Specifies a drawing object used to draw annotation outlines.</summary> 
    ///<remarks>You use an <b>AnnPen </b>to draw annotation outlines.</remarks>
    ///
    [Guid("0165102F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnPen")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnPen : RalteRex.ObjectSafety, IAnnPen
    {
        /// <summary>
        /// Stays null until Ctor or the internal constructor sets it; every member dereferences it.
        /// </summary>
        private Leadtools.Annotations.AnnPen _theObject;

        /// <summary>
        /// Parameterless for COM activation; call Ctor before using any other member.
        /// </summary>
        public AnnPen()
        {
        }

        internal AnnPen(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnPen)theObject;
        }


        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnPen)value; }
        }


        ///<summary> Creates a new pen object.</summary>
        ///<param name="color">The <see cref="RasterColor">RasterColor</see> structure of the pen.</param>
        ///<param name="width">The <see cref="AnnLength">AnnLength</see> width in pixels of the pen.</param>
          void IAnnPen.Ctor(RalteRex.RasterColor color, AnnLength width)
        {
            Color c;
            c = color.ToColor();
            // The width wrapper is unwrapped without a check, so a null width throws here.
            _theObject = new Leadtools.Annotations.AnnPen(c, (Leadtools.Annotations.AnnLength)width.TheObject);
        }


        ///<summary> Gets or sets the width in pixels of this AnnPen. </summary>
        ///<remarks>The width is affected by the transformations.</remarks>
        ///<return>The <see cref="AnnLength">AnnLength</see> width of this AnnPen.</return>
        AnnLength IAnnPen.Width
        {
            get 
            { 
                // Each read gives a new AnnLength wrapper around the library's width value.
                return new AnnLength(_theObject.Width);
            }
            // A null value throws when TheObject is read.
            set { _theObject.Width = (Leadtools.Annotations.AnnLength)value.TheObject; }
        }

        ///<summary> Gets or sets a <see cref="RalteRex.PenAlignment">PenAlignment</see> enumeration that specifies the relationship between the coordinates specified for the graphic outline and the outline drawn by the pen.</summary>
        ///<remarks><note type="note">For more information about the <b>PenAlignment</b> Enumeration, see the Microsoft .NET Framework Developerã€‹s Guide.</note></remarks>
        RalteRex.PenAlignment IAnnPen.Alignment
        {
            get 
            { 
                return (RalteRex.PenAlignment)_theObject.Alignment; 
            }
            set { _theObject.Alignment = (System.Drawing.Drawing2D.PenAlignment)value; }
        }


        ///<summary> Gets or sets the <see cref="RalteRex.RasterColor">RasterColor</see> of this Pen.</summary>
        ///<remarks>The default color is <see cref="RasterColor">RasterColor.FrmArgb(255,0,0,0)</see>.</remarks>
        RalteRex.RasterColor IAnnPen.Color
        {
            get 
            { 
                // The color read goes through a library RasterColor before it is wrapped for COM.
                return new RalteRex.RasterColor(new Leadtools.RasterColor(_theObject.Color));
            }
            set { _theObject.Color = value.ToColor(); }
        }

        ///<summary> Gets or sets a value specifying the <see cref="RalteRex.DashCap">DashCap</see> style used at the beginning and end of dashes in a dashed line created using this AnnPen.</summary>
        RalteRex.DashCap IAnnPen.DashCap
        {
            get { return (RalteRex.DashCap)_theObject.DashCap; }
            set { _theObject.DashCap = (System.Drawing.Drawing2D.DashCap)value; }
        }

        ///<summary> Gets or sets the distance from the start of the line to the start of the dash pattern.</summary>
        Single IAnnPen.DashOffset
        {
            get { return _theObject.DashOffset; }
            set { _theObject.DashOffset = value; }
        }

        ///<summary> Gets or sets a value specifying the <see cref="RalteRex.DashStyle">DashStyle</see> of this pen.</summary>
        RalteRex.DashStyle IAnnPen.DashStyle
        {
            get { return (RalteRex.DashStyle)_theObject.DashStyle; }
            set { _theObject.DashStyle = (System.Drawing.Drawing2D.DashStyle)value; }
        }

        ///<summary> Gets or sets the cap style used at the end of the line drawn with this AnnPen .</summary>
        RalteRex.LineCap IAnnPen.EndCap
        {
            get { return (RalteRex.LineCap)_theObject.EndCap; }
            set { _theObject.EndCap = (System.Drawing.Drawing2D.LineCap)value; }
        }

        ///<summary> Gets or sets the <see cref="RalteRex.LineJoin">LineJoin</see> style used at the intersection points of this pen.</summary>
        RalteRex.LineJoin IAnnPen.LineJoin
        {
            get { return (RalteRex.LineJoin)_theObject.LineJoin; }
            set { _theObject.LineJoin = (System.Drawing.Drawing2D.LineJoin)value; }
        }

        ///<summary>Gets or sets the miter limit of this AnnPen.</summary>
        Single IAnnPen.MiterLimit
        {
            get { return _theObject.MiterLimit; }
            set { _theObject.MiterLimit = value; }
        }

        ///<summary>Gets or sets a value indicating the cap style used at the beginning of a line drawn by this AnnPen.</summary>
        RalteRex.LineCap IAnnPen.StartCap
        {
            get { return (RalteRex.LineCap)_theObject.StartCap; }
            set { _theObject.StartCap = (System.Drawing.Drawing2D.LineCap)value; }
        }

        ///<summary> Copy contructor, returns a deep copy of this object.</summary>
        AnnPen IAnnPen.Clone()
        {
            // The clone gets its own wrapper, so changes to it do not touch this pen.
            return new AnnPen(_theObject.Clone());
        }

        ///<summary> Returns a .NET Pen object with the attributes of this AnnPen.</summary>
        ///<remarks>When using pen to draw on a context, the width only is affected by transform returned by create method. The width of this pen is used only for hit tests.</remarks>
        ///<param name="converter">The <see cref="AnnUnitConverter">AnnUnitConverter</see> object being used.</param>
        ///<return>A Microsoft .NET <see cref="Pen">Pen</see> object with the attributes specified by this object.</return>
        System.Drawing.Pen IAnnPen.Create(AnnUnitConverter converter)
        {
            // A null converter is passed to the library unchanged.
            return _theObject.Create((converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject);
        }

        ///<summary>Compares an AnnPen object with the current instance.</summary> 
        ///<remarks>Is overloaded to accept an object as a parameter or an AnnPen object.</remarks>
        ///<param name="obj">This parameter can be an object or an AnnPen.</param>
        ///<returns>Returns a value indicating whether the current instance is equal to the specified object.</returns>
        bool IAnnPen.Equals(AnnPen obj)
        {
            if (obj == null)
                return false;
            // Compares the wrapped library pens, not the wrapper references.
            return (_theObject.Equals(obj.TheObject));
        }

        ///<summary>Generates a hash code for the current instance.</summary> 
        ///<returns>An Int32 hash code for the current instance.</returns>
        Int32 IAnnPen.GetHashCode()
        {
            return _theObject.GetHashCode();
        }
    }
}
