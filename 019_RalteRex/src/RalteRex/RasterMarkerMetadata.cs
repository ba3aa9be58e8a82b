namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	using Leadtools;

   //*************************************************************************
   /// <summary>
   /// Contains standard enhanced comment values stored as ASCII, Unsigned 
   /// Int16, 32bpp Rational, Signed Int16, Signed 32bpp Rational, GeoTiff, 
   /// TiffIptc, or Adobe binary resource blocks directory information.
   /// </summary>
   //*************************************************************************
   [Guid("01651273-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasMarkerMetadata")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterMarkerMetadata: ObjectSafety, IRasterMarkerMetadata
   {
      #region member variable(s)
      // This is the object that this interop class encapsulates
      Leadtools.RasterMarkerMetadata _theObject;

      //******************************************************************	 
      byte[] _data;
      //******************************************************************
      int _dataCount;
      //******************************************************************
      #endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      /// Creates an instance of the class. 
      /// </summary>
      /// <value><i>No parameters are used.</i></value>
      /// <remarks> No properties require parent member initialization to 
      /// execute.</remarks>
      //*********************************************************************
      public RasterMarkerMetadata()
      {
         // The default constructor creates the wrapped marker, so Id and GetData work without
         // calling Ctor.
         _theObject = new Leadtools.RasterMarkerMetadata();
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterMarkerMetadata(object theObject)
      {
         // Any other type throws InvalidCastException; null leaves the wrapper empty.
         _theObject = (Leadtools.RasterMarkerMetadata)theObject;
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
         internal set {_theObject = (Leadtools.RasterMarkerMetadata)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Sos.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************
      int IRasterMarkerMetadata.Sos
      {
         // The marker codes are toolkit statics read through the instance because COM clients
         // cannot reach static members.
         get {return Leadtools.RasterMarkerMetadata.Sos;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for App0.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.App0
      {
         get {return Leadtools.RasterMarkerMetadata.App0;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for App1.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.App1
      {
         get {return Leadtools.RasterMarkerMetadata.App1;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for App2.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.App2
      {
         get {return Leadtools.RasterMarkerMetadata.App2;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Com.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.Com
      {
         get {return Leadtools.RasterMarkerMetadata.Com;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Rst0.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.Rst0
      {
         get {return Leadtools.RasterMarkerMetadata.Rst0;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Rst7.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.Rst7
      {
         get {return Leadtools.RasterMarkerMetadata.Rst7;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Soi.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.Soi
      {
         get {return Leadtools.RasterMarkerMetadata.Soi;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets the marker code enumeration value for Eoi.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************		
      int IRasterMarkerMetadata.Eoi
      {
         get {return Leadtools.RasterMarkerMetadata.Eoi;}
      }

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Creates an instance of the class with a specific RasterMarkerCode.
      /// </para>
      ///</summary>
      //*********************************************************************
      void IRasterMarkerMetadata.Ctor(int id)
      {
          try
          {
              // The payload comes from _data, so stage it through DataCount and Data first.
              _theObject = new Leadtools.RasterMarkerMetadata(id, _data);
          }
          catch(Exception ee)
          {
              // Failures are rethrown as ArgumentException with only the message.
              throw new ArgumentException(ee.Message);
          }
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the marker enumeration id.
      /// </summary>
      //*********************************************************************		
      int IRasterMarkerMetadata.Id
      {
         get {return _theObject.Id;}
         set {_theObject.Id = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Creates a new RasterMarkerMetadata wrapping this instance's marker.
      /// </summary>
      //*********************************************************************
      RasterMarkerMetadata IRasterMarkerMetadata.Clone()
      {
         if(_theObject == null)
            return null;
         // Wraps a copy of the toolkit object, so changes through either wrapper do not show in
         // the other, and the staged data is not shared.
         return new RasterMarkerMetadata(_theObject.Clone());
      }

      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values in a byte array.
      /// </summary>
      //*********************************************************************	
      void IRasterMarkerMetadata.GetData()
      {  
		  try
          {
              // Staged in _data for reading through Data; DataCount reports its length.
              _data = _theObject.GetData();
              _dataCount = (_data == null) ? 0 : _data.Length;
          }
          catch (Exception ee)
          {
              throw new ArgumentException(ee.Message);
          }
      }

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Sets the enhanced metadata tag values using unit data stored in a 
      /// byte array.
      /// </para>
      ///</summary>
      //*********************************************************************
      void IRasterMarkerMetadata.SetData()
      {
		  try
          {
              // Sends the staged _data and maps failures to ArgumentException.
              _theObject.SetData(_data);
          }
          catch (Exception ee)
          {
              throw new ArgumentException(ee.Message);
          }
      }

      //*********************************************************************
      /// <summary>
      /// Gets the data values of this marker unit.
      /// </summary>

      //*********************************************************************	
      IByteIndexProperty IRasterMarkerMetadata.Data
      {
         get
         {
            // Returns null before any data is staged, unlike the comment wrapper, which wraps a
            // null array.
            if(_data == null)
               return null;
            return new ByteIndexProperty(_data);
         }
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the Data element count.
      /// </summary>

      //*********************************************************************		
      int IRasterMarkerMetadata.DataCount
      {
         get{return _dataCount;}
         set
         {
            // Reallocates a zeroed array of that size, dropping any data read by GetData.
            _dataCount = value;
            _data = new byte[_dataCount];
         }
      }

      //*********************************************************************
      /// <summary>
      /// Gets the base class for storing the image metadata stored in the 
      /// image file.
      /// </summary>

      //*********************************************************************
      IRasterMetadata IRasterMarkerMetadata.RasterMetadata
      {
         get
         {
            // TheObject is null only if built internally from null; the marker is passed to the
            // base metadata wrapper, which casts it.
            if (TheObject == null)
               return null;
            else
               return new RasterMetadata(TheObject);
         }
      }
   }
}
