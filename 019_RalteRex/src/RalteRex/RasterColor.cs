namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

   using Leadtools;

   using System.Drawing;
	
   //*************************************************************************
   /// <summary>
   ///   <para>
   ///   Represents a RGBA color unit where every color component (red, green, 
   ///   blue, alpha) has a value of 8 bits.</para>
   /// </summary>   
   //*************************************************************************   
   [Guid("016511F8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasClr")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
	public class RasterColor: ObjectSafety, IRasterColor
	{	
		// This is the object that this interop class encapsulates
		Leadtools.RasterColor _theObject;

      #region constructor(s)/destructor

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Default class constructor.</para>
      /// </summary>
      //*********************************************************************
		public RasterColor()
		{
			// The default constructor always creates a wrapped color, unlike the other wrappers
			// whose default constructor leaves the wrapped object null.
			_theObject = new Leadtools.RasterColor();
		}

      //*********************************************************************
      /// <summary>
      ///   For internal use only.
      /// </summary>   
      //*********************************************************************
		internal RasterColor(object theObject)
		{
			// The cast throws InvalidCastException for any object that is not a
			// Leadtools.RasterColor; a null argument passes through and leaves this wrapper empty.
			_theObject = (Leadtools.RasterColor)theObject;
		}
		
		#endregion

		#region public accessor properties

      //*********************************************************************
      /// <summary>
      ///   For internal use only.
      /// </summary>
      //*********************************************************************
		public virtual object TheObject
		{
		    // Returned as object so COM clients see no toolkit type; internal callers cast it back
		    // to Leadtools.RasterColor.
		    get {return _theObject;}
		    // The setter is internal, so only code in this assembly can swap the wrapped color,
		    // and it casts the same way as the internal constructor.
		    internal set {_theObject = (Leadtools.RasterColor)value;}
		}
		#endregion

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets the maximum value of any color component (Alpha, Red, Green, 
      ///   Blue).</para>
      ///</summary>

      //*********************************************************************		
		byte IRasterColor.MaximumComponent
		{
		   // Static toolkit value, read through the instance so that COM clients, which cannot
		   // reach static members, can still see it.
		   get{	return Leadtools.RasterColor.MaximumComponent;}
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets the minimum value of any color component (Alpha, Red, Green, 
      ///   Blue).</para>
      ///</summary>

      //*********************************************************************	
		byte IRasterColor.MinimumComponent
		{
		   // Static toolkit value exposed per instance for the same reason as MaximumComponent.
		   get{	return Leadtools.RasterColor.MinimumComponent;}
		}

      //********************************************************************* 
      /// <summary>
      ///   <para>
      ///   Gets a 24bpp, RGB value used to represent a reserved color.
      ///   </para>
      /// </summary>

      //*********************************************************************		
		byte IRasterColor.ReservedColor
		{
		   // Passes the toolkit's static reserved-color value straight through; the byte type is
		   // the one the interface declares.
		   get{	return Leadtools.RasterColor.ReservedColor;}
		}

      //********************************************************************* 
      /// <summary>
      ///   <para>Gets a 24bpp, RGB value used to represent an empty color.
      ///   </para>
      /// </summary>

      //*********************************************************************		
		byte IRasterColor.EmptyColor
		{
		   // Passes the toolkit's static empty-color value straight through, typed as the
		   // interface declares.
		   get{	return Leadtools.RasterColor.EmptyColor;}
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///  Creates an instance of this class from an existing instance of 
      ///  RasterColor.
      ///  </para>
      /// </summary>
      //*********************************************************************
		public void Ctor(RasterColor color)
		{
            // Copies by value through a System.Drawing.Color built from A, R, G and B, so the new
            // color does not share state with the source; a null source throws
            // NullReferenceException.
            _theObject = new Leadtools.RasterColor(color.ToColor());
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Creates an instance of this class with the specified alpha, red, 
      /// green and blue values.</para>
      ///</summary>
      ///<param name="alpha">The alpha value for this instance.</param>
      ///<param name="red">The red value for this instance.</param>
      ///<param name="green">The green value for this instance.</param>
      ///<param name="blue">The blue value for this instance.</param>

      //*********************************************************************
		public void Ctor(int alpha, int red, int green, int blue)
		{
			// COM has no parameterized constructors, so clients create the object and then call
			// Ctor to replace the wrapped color.
			_theObject = new Leadtools.RasterColor(alpha, red, green, blue);
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Creates an instance of this class with the specified red, green and 
      /// blue values.</para>
      ///</summary>				
      ///<param name="red">The red value for this instance.</param>
      ///<param name="green">The green value for this instance.</param>
      ///<param name="blue">The blue value for this instance.</param>

      //*********************************************************************
		public void Ctor (int red, int green,int blue)
		{
		   // Replaces the wrapped color with one built from red, green and blue only; any earlier
		   // value is discarded.
		   _theObject = new Leadtools.RasterColor(red, green, blue);
		}
	
      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets or sets whether this color is an empty one.</para>
      /// </summary>

      //*********************************************************************
		bool IRasterColor.IsEmptyColor
		{
		    // Read from the wrapped color, so a wrapper made through the internal constructor with
		    // null throws NullReferenceException here.
		    get{return _theObject.IsEmptyColor;}
		    set{_theObject.IsEmptyColor = value;}
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets or sets whether this color is a reserved one.</para>
      /// </summary>   
      //*********************************************************************		
		bool IRasterColor.IsReservedColor
		{
		    // Read and written on the wrapped color, with the same null rule as IsEmptyColor.
		    get{return _theObject.IsReservedColor;}
		    set{_theObject.IsReservedColor = value;}
		}

      //********************************************************************* 
      /// <summary>
      ///   <para>
      ///   Gets or sets the Reserved component of this RasterColor.
      ///   </para>
      /// </summary>   

      //*********************************************************************
		byte IRasterColor.Reserved
		{
		    get 
            {
               // Reads the Reserved byte of the wrapped color.
               return _theObject.Reserved;
            }
		    set 
            {
               _theObject.Reserved = value;
            }
		}

      //********************************************************************* 
      /// <summary>
      ///   <para>
      ///   Gets or sets the blue component of this RasterColor.
      ///   </para>
      ///</summary> 
      ///<value>The blue color component.</value>

      //*********************************************************************
		byte IRasterColor.B
		{
		    get 
            {
                // Each component is a byte, so a COM client can only pass 0 to 255.
                return _theObject.B;
            }
		    set 
            {
                _theObject.B = value;
            }
		}
	
      //******************************************************************** 
      /// <summary>
      ///   <para>
      ///   Gets or sets the green component of this RasterColor. 
      ///   </para>
      ///</summary> 
      ///<value>The green color component.</value>

      //*********************************************************************
		byte IRasterColor.G
		{
		    get 
            {
                return _theObject.G;
            }
		    set 
            {
                _theObject.G = value;
            }
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets or sets the red component of this RasterColor.</para>
      ///</summary> 
      ///<value>The red color component.</value>

      //*********************************************************************
		byte IRasterColor.R
		{
		    get 
            {
                return _theObject.R;
            }
		    set 
            {
                _theObject.R = value;
            }
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Gets or sets the alpha component of this RasterColor.</para>
      ///</summary> 
      ///<value>The alpha color component.</value>

      //*********************************************************************
		byte IRasterColor.A
		{
		    get 
            {
                return _theObject.A;
            }
		    set 
            {
                _theObject.A = value;
            }
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Extracts the alpha, red, green and blue values from an instance
      ///   of the color class in the System.Drawing namespace.</para>
      ///</summary>
      ///<param name="color">A RasterColor holding the System.Drawing.Color.</param>      

      //*********************************************************************
		void IRasterColor.FromGdiPlusColor(RasterColor color)
		{
            // The argument is a wrapper, not a System.Drawing.Color, because COM clients cannot
            // pass that type; it is unwrapped through ToColor first.
            _theObject = Leadtools.RasterColor.FromGdiPlusColor(color.ToColor());
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Extracts the alfa, red, green and blue values from a color in the 
      /// 32bpp RGBA format (0AARRGGBB).</para>
      ///</summary>   
      ///<param name="argb">
      /// A 32bpp color value in RGBA format (0AARRGGBB).</param>      

      //*********************************************************************
		void IRasterColor.FromArgb(int argb)
		{
			// The integer is read as 0xAARRGGBB; for example 0x7F102030 gives A 127, R 16, G 32, B
			// 48.
			_theObject = Leadtools.RasterColor.FromArgb(argb);			
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Extracts the red, green and blue values from a color in the 32bpp 
      ///   RGBA format (xxRRGGBB).</para>
      ///   <para>If the xx component of the rgb parameter is not 0, an 
      ///   exception will be thrown.</para>
      ///</summary>
      ///<param name="rgb">A 32bpp color value in RGBA format (xxRRGGBB).</param>

      //*********************************************************************
		void IRasterColor.FromRgb(int rgb)
		{
			// Passes the integer to the toolkit unchanged and replaces the wrapped color with the
			// result.
			_theObject = Leadtools.RasterColor.FromRgb(rgb);
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///    Extracts the red, green and blue values from a color in the 32bpp 
      ///    RGBA format (RRGGBBxx).
      ///   </para>
      ///   <para>
      ///   If the xx component of the rgba parameter is not 0, an exception  
      ///   will be thrown.
      ///   </para>
      ///</summary>      
      ///<param name="rgba">A 32bpp color value in 
      ///RGBA format (RRGGBBxx).</param>
      //*********************************************************************
		void IRasterColor.FromRgba(int rgba)
		{
			// The color channels sit in the high three bytes here, the reverse of the FromRgb
			// layout.
			_theObject = Leadtools.RasterColor.FromRgba(rgba);
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Converts this object to a system.drawing.color class</para>
      ///</summary>
      ///<returns>A RasterColor built from the System.Drawing.Color that is
      ///equivalent to this instance</returns>
      //*********************************************************************
		RasterColor IRasterColor.ToGdiPlusColor()
		{
			// The System.Drawing.Color result is wrapped again because COM clients cannot take
			// that type directly.
			return FromColor(_theObject.ToGdiPlusColor());
		}

      //*********************************************************************
      /// <summary>
      ///   <para>Gets the string representation of this instance.</para>
      ///</summary>

      //*********************************************************************
		string IRasterColor.ToString()
		{
			// Explicit interface implementation, so COM clients get the toolkit's text and not
			// Object.ToString.
			return _theObject.ToString();
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   This method obtains the integer value that represents the red, 
      ///   green, and blue components of this instance in the32bpp RGBA format
      ///   (0xxRRGGBB).
      ///   </para>
      /// </summary>      

      //*********************************************************************
		int IRasterColor.ToRgb()
		{
			// Passes the toolkit's packed RGB integer straight through.
			return _theObject.ToRgb();
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   This method obtains the integer value that represents the red, 
      ///   green, blue and alpha components of this instance in the 32bpp 
      ///   RGBA format.
      ///   </para>
      ///</summary>

      //*********************************************************************
		int IRasterColor.ToArgb()
		{
			// Returns the toolkit's packed ARGB integer unchanged, the same layout FromArgb reads.
			return _theObject.ToArgb();
		}

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Obtains an integer value representing the red, green, blue 
      ///   components of this instance in 32bpp RGBA format 
      ///   (RRGGBB00).</para>
      ///</summary>

      //*********************************************************************
		int IRasterColor.ToRgba()
		{
			// Returns the packed value with color channels in the high bytes, the same layout
			// FromRgba reads.
			return _theObject.ToRgba();
		}

      //*********************************************************************
      /// <summary>
      /// Obtains an empty color object.
      ///</summary>

      //*********************************************************************
		RasterColor IRasterColor.Empty()
		{
			// Builds a new wrapper each call and leaves this instance unchanged, unlike the HSV
			// Empty which overwrites the wrapped value.
			Leadtools.RasterColor rasterColor = new Leadtools.RasterColor( Color.Empty );
			
			return new RasterColor(rasterColor);
		}

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>   
      //*********************************************************************
		internal static RasterColor FromColor(Color color)
		{
			// Used wherever a System.Drawing.Color must go back to a COM client as a wrapper.
			Leadtools.RasterColor rasterColor = new Leadtools.RasterColor(color);
	
			return new RasterColor(rasterColor);
		}

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>   
      //*********************************************************************
		internal Color ToColor (  )
        {
            // Only the A, R, G and B bytes are carried over, so the reserved byte and the empty or
            // reserved flags are not kept through this conversion.
            return Color.FromArgb(_theObject.A, _theObject.R, _theObject.G, _theObject.B);
        }
	}
}
