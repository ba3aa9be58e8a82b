namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	using Leadtools;

   //*************************************************************************
   /// <summary>
   ///   <para>
   ///   Represents the memory used by the RasterImage instance.
   ///   </para>
   ///</summary>
   //*************************************************************************
   [Guid("01651255-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasImgMemoryInfo")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterImageMemoryInformation: ObjectSafety, IRasterImageMemoryInformation
   {
      #region member variable(s)
      /// <summary>
      /// Null until set through the internal constructor or TheObject; the default constructor
      /// leaves every property throwing.
      /// </summary>
      Leadtools.RasterImageMemoryInformation _theObject;
      #endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      /// Default class constructor.
      /// </summary>
      //*********************************************************************
      public RasterImageMemoryInformation()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterImageMemoryInformation(object theObject)
      {
         // Any other type throws InvalidCastException; null is accepted and leaves the wrapper
         // empty.
         _theObject = (Leadtools.RasterImageMemoryInformation)theObject;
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
         internal set {_theObject = (Leadtools.RasterImageMemoryInformation)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Indicates whether the image is using memory tiles.
      /// </summary>
      //*********************************************************************
      RasterImageInformationFlags IRasterImageMemoryInformation.Flags
      {
         // All members below read and write the wrapped toolkit object and hold no copy of their
         // own.
         get {return (RalteRex.RasterImageInformationFlags)_theObject.Flags;}
         set {_theObject.Flags = (Leadtools.RasterImageInformationFlags)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the total number of used tiles.
      /// </summary>
      //*********************************************************************
      int IRasterImageMemoryInformation.TileViews
      {
         get {return _theObject.TileViews;}
         set {_theObject.TileViews = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the maximum number of tiles allocated at any point during 
      /// image caching.
      /// </summary>
      //*********************************************************************
      int IRasterImageMemoryInformation.MaximumTileViews
      {
         get {return _theObject.MaximumTileViews;}
         set {_theObject.MaximumTileViews = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the number of conventional (non-tiled) memory buffers 
      /// currently used to hold parts of an image.
      /// </summary>
      //*********************************************************************
      int IRasterImageMemoryInformation.ConventionalTiles
      {
         get {return _theObject.ConventionalTiles;}
         set {_theObject.ConventionalTiles = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the total number of tiles used to cache an image that is 
      /// allocated through conventional memory the cache pool.
      /// </summary>
      //*********************************************************************
      int IRasterImageMemoryInformation.TotalTiles
      {
         get {return _theObject.TotalTiles;}
         set {_theObject.TotalTiles = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the size of a single tile in pixels.
      /// </summary>
      //*********************************************************************
      int IRasterImageMemoryInformation.TileSize
      {
         get {return _theObject.TileSize;}
         set {_theObject.TileSize = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the type of memory used to store the image.
      /// </summary>
      //*********************************************************************
      RasterMemoryFlags IRasterImageMemoryInformation.MemoryFlags
      {
         get {return (RalteRex.RasterMemoryFlags)_theObject.MemoryFlags;}
         set {_theObject.MemoryFlags = (Leadtools.RasterMemoryFlags)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets a static empty memory info object.
      /// </summary>
      //*********************************************************************
      RasterImageMemoryInformation IRasterImageMemoryInformation.Empty
      {
         // A new wrapper around the toolkit's Empty value on every read; it does not reuse this
         // instance.
         get {return new RasterImageMemoryInformation(Leadtools.RasterImageMemoryInformation.Empty);}
      }
   }
}
