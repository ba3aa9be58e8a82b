namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;
	
	using Leadtools;
	
	//*************************************************************************
	/// <summary>
	///   <para>Provides 32-bit unsigned rational class used by 
	///   RasterMetadata.</para>
	///</summary>
	//*************************************************************************
	[Guid("01651276-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasMetadataURational")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class RasterMetadataURational: ObjectSafety, IRasterMetadataURational
	{
		#region member variable(s)
		// This is the object that this interop class encapsulates
		Leadtools.RasterMetadataURational _theObject;
		#endregion

      #region constructor(s) / destructor

      //*********************************************************************
      /// <summary>
      ///   <para>
      ///   Creates an instance of the class.
      ///  </para>
      /// </summary>
      ///<value><i>No parameters are used.</i></value>
      ///<remarks> No properties require parent member initialization to 
      ///          execute.</remarks>
      //*********************************************************************
      public RasterMetadataURational()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.</summary>
      //*********************************************************************
      internal RasterMetadataURational(object theObject)
      {
         // Any other type throws InvalidCastException; the default constructor leaves this null
         // until Ctor is called.
         _theObject = (Leadtools.RasterMetadataURational)theObject;
      }
      #endregion

      //*********************************************************************
      /// <summary>
      /// For internal use only.</summary>
      //*********************************************************************
      public virtual object TheObject
      {
         // Exposed as object so COM clients see no toolkit type.
         get {return _theObject;}
         // Internal setter with the same cast as the internal constructor.
         internal set {_theObject = (Leadtools.RasterMetadataURational)value;}
      }

      //*********************************************************************
      /// <summary>
      ///   <para>
      /// Creates an instance of the class with the passed values.
      ///</para>
      ///</summary>      
      ///<param name="numerator">Numerator value.</param>
      ///<param name="denominator">Denominator value.</param>
      //*********************************************************************
      void IRasterMetadataURational.Ctor(int numerator, int denominator)
      {
          // COM offers only signed ints, so the bits are reinterpreted, unchecked by default: -1
          // becomes 4294967295.
          _theObject = new Leadtools.RasterMetadataURational((uint)numerator, (uint)denominator);
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the denominator value.</summary>
      //*********************************************************************
      int IRasterMetadataURational.Denominator
      {
         // Values above Int32.MaxValue come back negative, for example 3000000000 reads as
         // -1294967296.
         get {return (int)_theObject.Denominator;}
         set {_theObject.Denominator = (uint)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the numerator value.</summary>
      //*********************************************************************
      int IRasterMetadataURational.Numerator
      {
         get {return (int)_theObject.Numerator;}
         // The same unchecked reinterpretation as the setter of Denominator.
         set {_theObject.Numerator = (uint)value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets an empty instance of the class.
      ///</summary>
      //*********************************************************************
      RasterMetadataURational IRasterMetadataURational.Empty
      {
         // A new wrapper around the toolkit's Empty value on each read.
         get {return new RasterMetadataURational(Leadtools.RasterMetadataURational.Empty);}
      }
	}
}
