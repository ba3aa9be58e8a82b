namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

   using Leadtools;

   //*************************************************************************
   /// <summary>
   /// Represents an HSV color unit where every color component (hue, 
   /// saturation, value) has a value between 8 bits (0-159 or 0-255 
   /// depending on Hue). </summary>
   //*************************************************************************
   [Guid("016511F9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasHsvClr")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterHsvColor: ObjectSafety, IRasterHsvColor
   {
      #region member variable(s)
      // This is the object that this interop class encapsulates
      Leadtools.RasterHsvColor _theObject;
      #endregion

      #region constructor(s)/destructor

      //*********************************************************************
      /// <summary>
      /// Default class constructor.
      /// </summary>
      //*********************************************************************
      public RasterHsvColor()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterHsvColor(object theObject)
      {
         // Same cast rule as the color wrapper: any other type throws, and null leaves the wrapper
         // empty.
         _theObject = (Leadtools.RasterHsvColor)theObject;
      }
      #endregion

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      public virtual object TheObject
      {
         // The default constructor leaves this null, so the component properties throw until Ctor,
         // Empty or FromRasterColor is called.
         get {return _theObject;}
         // Internal setter with the same cast as the internal constructor.
         internal set {_theObject = (Leadtools.RasterHsvColor)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Creates an instance of this class with the specified hue, 
      /// saturation and value components.
      /// </summary>
      /// <param name="h">The hue component.</param>
      /// <param name="s">The saturation component.</param>
      /// <param name="v">The value component.</param>
      //*********************************************************************
      void IRasterHsvColor.Ctor(int h, int s, int v)
      {
         // COM has no parameterized constructors, so this replaces the wrapped value after
         // creation.
         _theObject = new Leadtools.RasterHsvColor(h, s, v);
      }
		
      //*********************************************************************
      /// <summary>
      /// Creates an instance of this class from an existing instance of 
      /// RasterColor.
      /// </summary>
      /// <param name="color">An instance of the 
      /// RasterColor object.</param>      
      //*********************************************************************
      void IRasterHsvColor.Ctor(RasterColor color)
      {
         // The color's wrapped object must be a Leadtools.RasterColor; a null color throws
         // NullReferenceException.
         _theObject = new Leadtools.RasterHsvColor((Leadtools.RasterColor)color.TheObject);         
      }
		
      //*********************************************************************
      /// <summary>
      /// Gets or sets the Reserved component of this RasterColor.
      /// </summary>
      //*********************************************************************
      byte IRasterHsvColor.Reserved
      {
         get {return _theObject.Reserved;}
         set {_theObject.Reserved = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the Value component of this RasterColor.
      /// </summary>
      /// <value>The value color component.</value>
      //*********************************************************************
      byte IRasterHsvColor.V
      {
         // Components are bytes, so COM clients can only pass 0 to 255; the hue range the toolkit
         // expects is the toolkit's own rule.
         get {return _theObject.V;}
         set {_theObject.V = value;}
      }
		
      //*********************************************************************
      /// <summary>
      /// Gets or sets the Saturation component of this RasterColor.
      /// </summary>
      /// <value>The saturation color component.</value>
      //*********************************************************************
      byte IRasterHsvColor.S
      {
         get {return _theObject.S;}
         set {_theObject.S = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the Hue component of this RasterColor.
      /// </summary>
      /// <value>The hue color component.</value>
      //*********************************************************************
      byte IRasterHsvColor.H
      {
         get {return _theObject.H;}
         set {_theObject.H = value;}
      }
		
      //*********************************************************************
      /// <summary>
      /// Obtains an empty color object where all componenets are zero. 
      /// </summary>

      //*********************************************************************
      void IRasterHsvColor.Empty()
      {
         // Overwrites this instance rather than returning a new one, unlike the color wrapper's
         // Empty.
         _theObject = Leadtools.RasterHsvColor.Empty;
      }

      //*********************************************************************
      /// <summary>
      /// Extracts the Hue, Saturation and Value values based on the RGB 
      /// color values of the RasterColor instance (assumes that the H 
      /// component may have a value of 0-159 or 0-255).
      /// </summary>
      /// <param name="color">An RGB Color.</param>      
      //*********************************************************************
      void IRasterHsvColor.FromRasterColor(RasterColor color)
      {
         // Replaces the wrapped value with the conversion result; the source color is not changed.
         _theObject = Leadtools.RasterHsvColor.FromRasterColor((Leadtools.RasterColor)color.TheObject);	
      }

      //*********************************************************************
      /// <summary>
      /// Converts this object into an RGB color.
      /// </summary>
      /// <returns>An RGB color equal to this instance</returns>
      //*********************************************************************
      RasterColor IRasterHsvColor.ToRasterColor()
      {
         // Wraps the converted color in a new wrapper, so changes to the result do not touch this
         // HSV value.
         return new RasterColor(_theObject.ToRasterColor());
      }
   }
}
