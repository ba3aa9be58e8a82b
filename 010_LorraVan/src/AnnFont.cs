using System.Drawing.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;
using RalteRex;

namespace LorraVan
{
    /// <summary>Specifies the graphics.</summary>
    /// <remarks>The <b>AnnFont</b> object specifies the graphics font when drawing text.</remarks>
    [Guid("0165102C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("JalraVia.AnnFont")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AnnFont : RalteRex.ObjectSafety, IAnnFont
    {
        /// <summary>
        /// Every member forwards to this wrapped library font, so it stays null until Ctor runs or
        /// the internal constructor or setter assigns it; members called before that throw
        /// NullReferenceException.
        /// </summary>
        private Leadtools.Annotations.AnnFont _theObject;


        /// <summary>
        /// A public parameterless constructor lets COM create the object; COM clients then call
        /// Ctor to build the wrapped font.
        /// </summary>
        public AnnFont()
        {
        }

        /// <summary>
        /// Wraps an existing library font. The cast throws InvalidCastException if the object is of
        /// any other type.
        /// </summary>
        internal AnnFont(Object theObject)
        {
            _theObject = (Leadtools.Annotations.AnnFont)theObject;
        }


        /// <summary>
        /// Unwrapping for the other wrappers goes through this property, which passes the library
        /// object across as Object.
        /// </summary>
        public virtual Object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Annotations.AnnFont)value; }
        }

        ///<summary> Creates a new annotation font object.</summary> 
        ///<remarks>The <b>AnnFont</b> object is used when drawing text on the annotation associated device context.</remarks>
        ///<param name="familyName">String containing a valid font family name (for example : Arial, Ansi, etc..)</param>
        ///<param name="size">The <see cref="AnnLength">AnnLength</see> value in Pixels that specifies the size of the font.</param>
        ///<param name="style">Iconstant value containing combination of one or more font styles.</param>
        /// 
        void IAnnFont.Ctor(string familyName, AnnLength size, RalteRex.FontStyle style)
        {
            // The size wrapper is unwrapped through TheObject, so a null size throws before the
            // library is called.
            _theObject = new Leadtools.Annotations.AnnFont(familyName, (Leadtools.Annotations.AnnLength)size.TheObject, (System.Drawing.FontStyle)style);
        }

      ///<summary> Gets or sets the style of the font.</summary> 
        ///<remarks>A value in the <see cref="RalteRex.FontStyle">FontStyle</see> enumeration. You can combine one or more values into a single constant if you used the bitwise OR operation.</remarks>
        RalteRex.FontStyle IAnnFont.Style
        {
            get { return (RalteRex.FontStyle)_theObject.Style; }
            set { _theObject.Style = (System.Drawing.FontStyle)value; }
        }

        ///<summary> Gets or sets the font name.</summary> 
        ///<remarks>A String that specifies the font name.</remarks>
        string  IAnnFont.FamilyName
        {
            get { return _theObject.FamilyName; }
            set { _theObject.FamilyName = value; }
        }

        ///<summary> Gets or sets the font size in pixels.</summary> 
        ///<remarks>An <see cref="AnnLength">AnnLength</see> object containing the size of the font in pixels.</remarks>

        AnnLength IAnnFont.Size 
        {
            get 
            { 
                // A new wrapper is built on every read, so two reads give different COM objects
                // that wrap the same library length.
                return new AnnLength(_theObject.Size);
          } 
            set
            {
                _theObject.Size = (Leadtools.Annotations.AnnLength)value.TheObject;
            }
        }

        ///<summary> Returns a deep copy of this object.</summary> 
        AnnFont IAnnFont.Clone()        
        {
            // The clone gets a new wrapper around the library's own copy, so changes to it do not
            // reach this font.
            return new AnnFont(_theObject.Clone());
        }

      ///<summary> Creates a Microsoft .NET Graphics Object Font.</summary> 
        ///<returns>Returns a reference to a .NET Font.</returns>
        System.Drawing.Font IAnnFont.Create(Int32 hdc,AnnUnitConverter converter)
        {
            // The handle arrives as a 32-bit integer because that is how the COM interface
            // declares it.
            IntPtr GdiHdc = new System.IntPtr(hdc);
            // This Graphics is neither disposed nor returned, so only the Font leaves the method.
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHdc(GdiHdc);

            // A null converter is passed on to the library as null and is not replaced here.
            return _theObject.Create(graphics,(converter == null) ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject);
        }


      ///<summary>Compares an AnnFont object with the current instance.</summary> 
      ///<remarks>Is overloaded to accept an object as a parameter or an AnnFont object.</remarks>
        ///<param name="obj">This parameter can be an object or an AnnFont.</param>
        ///<returns>Returns a value indicating whether the current instance is equal to the specified object.</returns>
        bool IAnnFont.Equals(AnnFont obj)
        {
            // A null argument gives false without touching the wrapped object.
            if (obj == null)
                return false;
            // Equality is decided by the wrapped library objects, not by the wrapper references.
            return (_theObject.Equals(obj.TheObject));
        }


      ///<summary>Generates a hash code for the current instance.</summary> 
        ///<returns>An Int32 hash code for the current instance.</returns>
        Int32 IAnnFont.GetHashCode()
        {
            return _theObject.GetHashCode();
        }

    }
}
