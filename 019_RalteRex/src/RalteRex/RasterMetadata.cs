namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	using Leadtools;

   //*************************************************************************
   /// <summary>
   /// Base class for storing the image metadata stored in an image file. </summary>
   //*************************************************************************
   [Guid("01651274-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasMetadata")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterMetadata: ObjectSafety, IRasterMetadata
   {
      #region member variable(s)
      // This is the object that this interop class encapsulates
      Leadtools.RasterMetadata _theObject;
      #endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      /// Default class constructor.
      /// </summary>
      //*********************************************************************
      public RasterMetadata()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterMetadata(object theObject)
      {
         // Derived toolkit metadata objects such as comments and markers pass this cast; any other
         // type throws InvalidCastException.
         _theObject = (Leadtools.RasterMetadata)theObject;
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
         internal set {_theObject = (Leadtools.RasterMetadata)value;}
      }
   }
}
