namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;
	
	using Leadtools;    
	
	//*************************************************************************
	/// <summary>
	///   <para>
	///   Contains standard enhanced comment values stored as ASCII, Unsigned 
	///   Int16, 32bpp Rational, Signed Int16, Signed 32bpp Rational, GeoTiff, 
	///   TiffIptc  Adobe binary resource blocks directory information, or raw 
	///   buffered data.</para>
	///</summary>
	//*************************************************************************
	[Guid("01651272-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasCommentMetadata")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class RasterCommentMetadata: ObjectSafety, IRasterCommentMetadata
	{
		#region member variable(s)
		// This is the object that this interop class encapsulates
		Leadtools.RasterCommentMetadata _theObject;

      //******************************************************************	  
	  byte[] _data;
      //******************************************************************	  
      int _dataCount;
      //******************************************************************	  
      byte[] _ByteData;
      //******************************************************************	  
      int _ByteDataCount;
      //******************************************************************	  
      short[] _Int16Data;
      //******************************************************************	  
      int _Int16DataCount;
      //******************************************************************	  
      RasterMetadataURational[] _URationalData;
      //******************************************************************	  
      int _URationalDataCount;
      //******************************************************************	  
      RasterMetadataRational[] _RationalData;
      //******************************************************************	  
      int _RationalDataCount;
      //******************************************************************
      #endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      /// Creates an instance of the class.
      /// </summary>
      ///<value><i>No parameters are used.</i></value>
      ///<remarks> No properties require parent member initialization to 
      /// execute.</remarks>
      //*********************************************************************
      public RasterCommentMetadata()
      {
         // The default constructor creates the wrapped object, so the properties work without
         // calling Ctor first.
         _theObject = new Leadtools.RasterCommentMetadata();
      }
      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterCommentMetadata(object theObject)
      {
         // Any other type throws InvalidCastException; null leaves the wrapper empty.
         _theObject = (Leadtools.RasterCommentMetadata)theObject;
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
         internal set {_theObject = (Leadtools.RasterCommentMetadata)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Defines an escape value for Ascii separation.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************
      int IRasterCommentMetadata.IptcSeparator
      {
         get{return Leadtools.RasterCommentMetadata.IptcSeparator;}
      }

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Creates an instance of the class with a specific RasterMetadataType.
      ///   </para>
      ///</summary>
      //*********************************************************************
      void IRasterCommentMetadata.Ctor( RasterCommentMetadataType type )
      {
          // The payload comes from _data, so set DataCount and fill Data before calling Ctor; if
          // that was never done, null is passed.
          _theObject = new Leadtools.RasterCommentMetadata((Leadtools.RasterCommentMetadataType)type, _data);
      }

      //*********************************************************************
      /// <summary>
      /// Gets the data type of the enhanced metadata value.
      /// </summary>
      ///<value><i>The input value is not used.</i></value>
      //*********************************************************************
      RasterCommentMetadataDataType IRasterCommentMetadata.DataType
      {
         // Read only, and taken from the wrapped object.
         get{return (RalteRex.RasterCommentMetadataDataType)_theObject.DataType;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the type of enhanced comment metadata stored.
      /// </summary>
      //*********************************************************************
      RasterCommentMetadataType IRasterCommentMetadata.Type
      {
         get{return (RalteRex.RasterCommentMetadataType)_theObject.Type;}
         set{_theObject.Type = (Leadtools.RasterCommentMetadataType)value;}
      }
      //*********************************************************************
      /// <summary>
      /// Gets the element width (size in bytes) of a building block of a 
      /// RasterCommentMetadata within a comment.
      /// </summary>
      //*********************************************************************
      int IRasterCommentMetadata.GetDataTypeSize(RasterCommentMetadataDataType dataType)
      {
		  return Leadtools.RasterCommentMetadata.GetDataTypeSize((Leadtools.RasterCommentMetadataDataType)dataType);
      }

      //*********************************************************************
      /// <summary>
      /// Gets the RasterCommentMetadataDataType for a 
      /// RasterCommentMetadataType.
      /// </summary>
      //*********************************************************************
      RasterCommentMetadataDataType IRasterCommentMetadata.GetDataType(RasterCommentMetadataType type)
      {
         return (RasterCommentMetadataDataType)Leadtools.RasterCommentMetadata.GetDataType((Leadtools.RasterCommentMetadataType)type);
      }
      
      //*********************************************************************
      /// <summary>
      /// Creates a new RasterCommentMetadata from the values of this instance.
      /// </summary>
      //*********************************************************************
      RasterCommentMetadata IRasterCommentMetadata.Clone()
      {
         // The toolkit Clone copies the metadata, but the staged arrays and counts in this wrapper
         // are not carried over.
         return new RasterCommentMetadata(_theObject.Clone());
      }
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values in a byte array.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.GetData()
      {
          try
          {
              // COM cannot return a byte array here, so the result is staged in _data for the
              // client to read through Data; DataCount reports its length.
              _data = _theObject.GetData();
              _dataCount = (_data == null) ? 0 : _data.Length;
          }
          catch (Exception ee)
          {
              // Every failure is rethrown as ArgumentException with only the message, so the
              // original exception type and stack are lost.
              throw new ArgumentException(ee.Message);
          }
      }
      //*********************************************************************
      /// <summary>
      /// Sets the enhanced metadata tag values using unit data stored in a 
      /// byte array.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.SetData()
      {
          try
          {
              // Sends whatever is staged in _data, typically filled through DataCount and Data,
              // and maps failures to ArgumentException.
              _theObject.SetData(_data);
          }
          catch (Exception ee)
          {
              throw new ArgumentException(ee.Message);
          }
      }
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values converted into bytes.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.ToByte()
      {
		   // Staged in _ByteData for the client to read through ByteData; ByteDataCount is not
		   // updated.
		   _ByteData = _theObject.ToByte(); 
      }
      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Sets the enhanced metadata tag values from data encoded as the 
      ///   unsigned byte type.
      ///   </para>
      ///</summary>
      //*********************************************************************
      void IRasterCommentMetadata.FromByte()
      {
		  // Reads the array staged through ByteDataCount and ByteData; a null array passes through
		  // unchanged.
		  _theObject.FromByte(_ByteData);
      }
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values as bytes that encode ASCII
      /// string data.
      /// </summary>
      //*********************************************************************
      string IRasterCommentMetadata.ToAscii()
      {
          return _theObject.ToAscii();
      }
      //*********************************************************************
      /// <summary>
      /// Sets the enhanced metadata tag values from an ASCII string.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.FromAscii(string value)
      {
          _theObject.FromAscii(value);
      }
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values as unsigned 32-bit rational
      /// numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.ToURational()
      {
          // Each toolkit rational is wrapped so the client can read it through URationalData.
          Leadtools.RasterMetadataURational[] manage_URationalData = _theObject.ToURational();
          // On a null result the earlier staged array is left as it was.
          if (manage_URationalData != null)
          {
              _URationalData = new RasterMetadataURational[(manage_URationalData == null)? 0 : manage_URationalData.Length];
              for (int i = 0; i < manage_URationalData.Length; ++i)
                  _URationalData[i] = new RasterMetadataURational(manage_URationalData[i]);
          }
      }
      //*********************************************************************
      /// <summary>
      /// Sets the enhanced metadata tag values from unsigned 32-bit rational
      /// numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.FromURational()
      {
          // Throws NullReferenceException if URationalDataCount was never set, and an element left
          // unset by the client also throws on .TheObject.
          Leadtools.RasterMetadataURational[] manage_URationalData = new Leadtools.RasterMetadataURational [_URationalData.Length];
          for (int i = 0; i < _URationalData.Length; ++i)
              manage_URationalData[i] = (Leadtools.RasterMetadataURational)_URationalData[i].TheObject;
          _theObject.FromURational(manage_URationalData);
      }
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values as 32-bit rational numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.ToRational()
      {
          // Each element is wrapped for reading through RationalData; on null the earlier staged
          // array is kept.
          Leadtools.RasterMetadataRational[] manage_RationalData = _theObject.ToRational();
          if (manage_RationalData != null)
          {
              _RationalData = new RasterMetadataRational[manage_RationalData.Length];
              for (int i = 0; i < manage_RationalData.Length; ++i)
                  _RationalData[i] = new RasterMetadataRational(manage_RationalData[i]);
          }
      }
      //*********************************************************************
      /// <summary>
      /// Sets the enhanced metadata tag values from 32-bit rational numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.FromRational()
      {
          // Unlike FromURational, a null staged array is passed on to the toolkit as null.
          Leadtools.RasterMetadataRational[] manage_RationalData = null;
          if (_RationalData != null)
          {
              manage_RationalData = new Leadtools.RasterMetadataRational[_RationalData.Length];
              for (int i = 0; i < _RationalData.Length; ++i)
                  manage_RationalData[i] = (Leadtools.RasterMetadataRational)_RationalData[i].TheObject;
          }
		  _theObject.FromRational(manage_RationalData);
      }
      //*********************************************************************
      /// <summary>
      /// Returns enhanced metadata tag values as signed 16-bit integer 
      /// numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.ToInt16()
      {
          // Staged in _Int16Data for reading through Int16Data; Int16DataCount is not updated.
          _Int16Data = _theObject.ToInt16(); 
      }
      //*********************************************************************
      /// <summary>
      /// Sets enhanced metadata tag values from signed 16-bit integer numbers.
      /// </summary>
      //*********************************************************************
      void IRasterCommentMetadata.FromInt16()
      {
          // Reads the array staged through Int16DataCount and Int16Data; null passes through
          // unchanged.
          _theObject.FromInt16(_Int16Data);
      }
      //*********************************************************************
      /// <summary>
      /// Gets the data for this metadata tag.
      /// </summary>

      //*********************************************************************
      IByteIndexProperty IRasterCommentMetadata.Data
      {
         // Wraps the staged array each call; writes through the indexer land in _data and are sent
         // on the next SetData or Ctor.
         get{return new ByteIndexProperty(_data);}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the Data element count.
      /// </summary>
      //*********************************************************************
      int IRasterCommentMetadata.DataCount
      {
         get{return _dataCount;}
         set
         {
            // Setting the count discards any staged data and allocates a zeroed array of that
            // size; a negative count throws OverflowException.
            _dataCount = value;
            _data = new byte[_dataCount];
         }
      }

      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values converted into bytes.
      /// </summary>

      //*********************************************************************	
      IByteIndexProperty IRasterCommentMetadata.ByteData
      {
         get{return new ByteIndexProperty(_ByteData);}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the ByteData element count.
      /// </summary>

      //*********************************************************************
      int IRasterCommentMetadata.ByteDataCount
      {
         get{return _ByteDataCount;}
         set
         {
            // Same rule as DataCount: this reallocates and clears ByteData.
            _ByteDataCount = value;
            _ByteData = new byte[_ByteDataCount];
         }
      }
	  
      //*********************************************************************
      /// <summary>
      /// Gets the 16bpp Int16 data.
      /// </summary>
      /// <value><i>The input value is not used.</i></value>
      //*********************************************************************
      IInt16IndexProperty IRasterCommentMetadata.Int16Data
      {
         get{return new Int16IndexProperty(_Int16Data);}
      }
      
      //*********************************************************************
	  /// <summary>
      /// Gets or sets the number of elements in the Int16Data property. 
      /// </summary>
      //*********************************************************************
      int IRasterCommentMetadata.Int16DataCount
      {
         get{return _Int16DataCount;}
         set
         {
            // Reallocates Int16Data with that many zeroed elements, dropping earlier values.
            _Int16DataCount = value;
            _Int16Data = new short[_Int16DataCount];
         }
      }
      
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values as unsigned 32-bit rational 
      /// numbers. 
      /// </summary>
      /// <value><i>The input value is not used.</i></value>
      //*********************************************************************
      IURationalIndexProperty IRasterCommentMetadata.URationalData
      {
         get{return new URationalIndexProperty(_URationalData);}
      }
      //*********************************************************************
	  /// <summary>
      /// Gets or sets the number of elements in the URational property. 
      /// </summary>
      //*********************************************************************
      int IRasterCommentMetadata.URationalDataCount
      {
         get{return _URationalDataCount;}
         set
         {
            // Allocates an array of null slots, which the client must fill before FromURational.
            _URationalDataCount = value;
            _URationalData = new RasterMetadataURational[_URationalDataCount];
         }
      }
      
      //*********************************************************************
      /// <summary>
      /// Returns the enhanced metadata tag values as 32-bit rational numbers.
      /// </summary>
      /// <value><i>The input value is not used.</i></value>
      //*********************************************************************
      IRationalIndexProperty IRasterCommentMetadata.RationalData
      {
         get{return new RationalIndexProperty(_RationalData);}
      }
      //*********************************************************************
	  /// <summary>
      /// Gets or sets the number of elements in the Rational property. 
      /// </summary>
      //*********************************************************************
      int IRasterCommentMetadata.RationalDataCount
      {
         get{return _RationalDataCount;}
         set
         {
            // Allocates null slots the client must fill before FromRational.
            _RationalDataCount = value;
            _RationalData = new RasterMetadataRational[_RationalDataCount];
         }
      }
	  //*********************************************************************
      /// <summary>
      /// Gets the base class for storing the image metadata stored in the 
      /// image file.
      /// </summary>
      //*********************************************************************
      IRasterMetadata IRasterCommentMetadata.RasterMetadata
      {
        get
		{
			// Null only when the wrapper was built internally from null; otherwise the comment is
			// exposed through the base metadata wrapper.
			if (TheObject == null)
               return null;
            else
	              return new RasterMetadata (TheObject);
        }
      }
   }
}
