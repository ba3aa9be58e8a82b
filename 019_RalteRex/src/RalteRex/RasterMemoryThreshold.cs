namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	using Leadtools;

   //*************************************************************************
   /// <summary>
   /// Contains image cache information used to control automatic memory
   /// allocation by RasterImage instances.
   /// </summary>
   //*************************************************************************
   [Guid("01651256-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasMemoryThreshold")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterMemoryThreshold: ObjectSafety, IRasterMemoryThreshold
   {
      #region member variable(s)
      /// <summary>
      /// Null after the default constructor; only the internal constructor or TheObject gives it a
      /// value.
      /// </summary>
      Leadtools.RasterMemoryThreshold _theObject;
      #endregion

      #region constructor(s)
      //*********************************************************************
      /// <summary>
      /// Default class constructor.
      /// </summary>
      //*********************************************************************
      public RasterMemoryThreshold()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterMemoryThreshold(object theObject)
      {
         // Any other type throws InvalidCastException; null leaves the wrapper empty.
         _theObject = (Leadtools.RasterMemoryThreshold)theObject;
      }
      #endregion

      //*********************************************************************
      /// <summary> 
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      public virtual object TheObject
      {
         // Exposed as object so COM clients see no toolkit type.
         get {return _theObject;}
         // Internal setter with the same cast as the internal constructor.
         internal set {_theObject = (Leadtools.RasterMemoryThreshold)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the total number of allowed conventional (non-tiled) 
      /// buffers that a RasterImage object can use.  The total amount of 
      /// memory occupied by the buffers is calculated using the TileSize 
      /// property.
      /// </summary>
      //*********************************************************************		
      int IRasterMemoryThreshold.ConventionalBuffers
      {
         get {return _theObject.ConventionalBuffers;}
         set {_theObject.ConventionalBuffers = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the total number of allowed conventional (non-tiled) 
      /// objects for a RasterImage object.  The total amount of memory 
      /// occupied by the tiles is calculated using the TileSize property.
      /// </summary>
      //*********************************************************************			
      int IRasterMemoryThreshold.ConventionalTiles
      {
         get {return _theObject.ConventionalTiles;}
         set {_theObject.ConventionalTiles = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the pixel dimensions of the width and height of a 
      /// tile memory object.
      /// </summary>
      //*********************************************************************
      int IRasterMemoryThreshold.TileSize
      {
         get {return _theObject.TileSize;}
         set {_theObject.TileSize = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the maximum number of bytes allowed to use for 
      /// conventional memory objects.
      /// </summary>
      //*********************************************************************
      int IRasterMemoryThreshold.MaximumConventionalSize
      {
         // Narrowed to int for the COM interface, so a toolkit size above Int32.MaxValue wraps on
         // read.
         get {return (int)_theObject.MaximumConventionalSize;}
         // The int is widened implicitly on write, so negative client values pass straight to the
         // toolkit.
         set {_theObject.MaximumConventionalSize = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the number of bytes below which conventional memory is
      /// always used.
      /// </summary>	
      //*********************************************************************
      int IRasterMemoryThreshold.TiledThreshold
      {
         get {return _theObject.TiledThreshold;}
         set {_theObject.TiledThreshold = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets an empty memory threshold object.
      /// </summary>
      //*********************************************************************
      RasterMemoryThreshold IRasterMemoryThreshold.Empty        
      {
         // Returns a new wrapper around the toolkit's Empty value; this instance is not changed.
         get {return new RasterMemoryThreshold(Leadtools.RasterMemoryThreshold.Empty);}
      }
   }
}
