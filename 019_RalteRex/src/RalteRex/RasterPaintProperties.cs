namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	using Leadtools;

   //*************************************************************************
   /// <summary>
   /// Defines rendering properties used when drawing RasterImage instances.
   /// </summary>
   //*************************************************************************
   [Guid("01651257-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasPaintProperties")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterPaintProperties: ObjectSafety, IRasterPaintProperties
   {
      #region member variable(s)
      /// <summary>
      /// Null after the default constructor, so the instance properties below throw until it is
      /// set; the raster operation constants do not read it.
      /// </summary>
      Leadtools.RasterPaintProperties _theObject;
      #endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      /// Default class constructor.
      /// </summary>
      //*********************************************************************
      public RasterPaintProperties()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterPaintProperties(object theObject)
      {
         // Any other type throws InvalidCastException; null leaves the wrapper empty.
         _theObject = (Leadtools.RasterPaintProperties)theObject;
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
         internal set {_theObject = (Leadtools.RasterPaintProperties)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt SRCCOPY raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.SourceCopy
      {
         get                                     
         {
            // The raster operation constants are toolkit statics read through the instance for COM
            // access, and they do not touch the wrapped object.
            return Leadtools.RasterPaintProperties.SourceCopy;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt SRCPAINT raster operation.
      /// </summary>   
      //*********************************************************************
      int IRasterPaintProperties.SourcePaint
      {
         get
         {
            return Leadtools.RasterPaintProperties.SourcePaint;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt SRCAND raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.SourceAnd
      {
         get
         {
            return Leadtools.RasterPaintProperties.SourceAnd;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt SRCINVERT raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.SourceInvert
      {
         get
         {
            return Leadtools.RasterPaintProperties.SourceInvert;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt SRCERASE raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.SourceErase
      {
         get
         {
            return Leadtools.RasterPaintProperties.SourceErase;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt NOTSRCCOPY raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.NotSourceCopy
      {
         get
         {
            return Leadtools.RasterPaintProperties.NotSourceCopy;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt NOTSRCERASE raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.NotSourceErase
      {
         get
         {
            return Leadtools.RasterPaintProperties.NotSourceErase;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt MERGECOPY raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.MergeCopy
      {
         get
         {
            return Leadtools.RasterPaintProperties.MergeCopy;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt MERGEPAINT raster operation.
      /// </summary>	
      //*********************************************************************
      int IRasterPaintProperties.MergePaint
      {
         get
         {
            return Leadtools.RasterPaintProperties.MergePaint;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt PATCOPY raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.PatternCopy
      {
         get
         {
            return Leadtools.RasterPaintProperties.PatternCopy;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt PATPAINT raster operation.
      /// </summary>	
      //*********************************************************************
      int IRasterPaintProperties.PatternPaint
      {
         get
         {
            return Leadtools.RasterPaintProperties.PatternPaint;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt PATINVERT raster operation.
      /// </summary>		
      //*********************************************************************
      int IRasterPaintProperties.PatternInvert
      {
         get
         {
            return Leadtools.RasterPaintProperties.PatternInvert;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt DSTINVERT raster operation.
      /// </summary>			
      //*********************************************************************
      int IRasterPaintProperties.DestinationInvert
      {
         get
         {
            return Leadtools.RasterPaintProperties.DestinationInvert;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt BLACKNESS raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.Blackness
      {
         get
         {
            return Leadtools.RasterPaintProperties.Blackness;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Windows GDI BitBlt or StretchBlt WHITENESS raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.Whiteness
      {
         get
         {
            return Leadtools.RasterPaintProperties.Whiteness;
         }
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the paint display mode.
      /// </summary>
      //*********************************************************************
      RasterPaintDisplayModeFlags IRasterPaintProperties.PaintDisplayMode
      {
         // PaintDisplayMode, PaintEngine, UsePaintPalette and RasterOperation all pass through to
         // the wrapped object.
         get {return (RalteRex.RasterPaintDisplayModeFlags)_theObject.PaintDisplayMode;}
         set {_theObject.PaintDisplayMode = (Leadtools.RasterPaintDisplayModeFlags)value;}
      }		
		
      //*********************************************************************
      /// <summary>
      /// Gets or sets the painting type.
      /// </summary>
      //*********************************************************************
      RasterPaintEngine IRasterPaintProperties.PaintEngine
      {
         get {return (RalteRex.RasterPaintEngine)_theObject.PaintEngine;}
         set {_theObject.PaintEngine = (Leadtools.RasterPaintEngine)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets a value that determines whether the destination palette 
      /// is used when drawing an image
      /// </summary>		
      //*********************************************************************
      bool IRasterPaintProperties.UsePaintPalette
      {
         get {return _theObject.UsePaintPalette;}
         set {_theObject.UsePaintPalette = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the raster operation.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.RasterOperation
      {
         get {return _theObject.RasterOperation;}
         // Any int is passed through; the constants above and MakeRasterOperation give the values
         // meant for this property.
         set {_theObject.RasterOperation = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets a static, default paint property object.
      /// </summary>
      //*********************************************************************
      RasterPaintProperties IRasterPaintProperties.Default
      {
         // A new wrapper around the toolkit's Default value on every read, so the caller gets its
         // own handle.
         get {return new RasterPaintProperties(Leadtools.RasterPaintProperties.Default);}
      }

      //*********************************************************************
      /// <summary>
      /// Creates a raster operator value from the specified foreground and 
      /// background raster operator values.
      /// </summary>
      //*********************************************************************
      int IRasterPaintProperties.MakeRasterOperation(int fore, int back)
      {
         // Combines the two codes through the toolkit; the result is meant for the RasterOperation
         // property.
         return Leadtools.RasterPaintProperties.MakeRasterOperation(fore, back);
      }
   }
}
