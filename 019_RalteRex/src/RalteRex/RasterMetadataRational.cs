namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;
	
	using Leadtools;
	
	//*************************************************************************
	/// <summary>
	///   <para>
	///   Provides 32-bit signed rational class used by stdmetadata.</para>
	///</summary>
	//*************************************************************************
	[Guid("01651275-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasMetadataRational")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class RasterMetadataRational: ObjectSafety, IRasterMetadataRational
	{
		#region member variable(s)
		// This is the object that this interop class encapsulates
		Leadtools.RasterMetadataRational _theObject;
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
      public RasterMetadataRational()
      {
      }

      //*********************************************************************
      /// <summary>
      /// For internal use only.
      /// </summary>
      //*********************************************************************
      internal RasterMetadataRational(object theObject)
      {
         // Any other type throws InvalidCastException; the default constructor leaves this null
         // until Ctor is called.
         _theObject = (Leadtools.RasterMetadataRational)theObject;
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
         internal set {_theObject = (Leadtools.RasterMetadataRational)value;}
      }

      //*********************************************************************
      /// <summary>
      ///   <para>Creates an instance of the class.</para>
      ///</summary>
      //*********************************************************************
      void IRasterMetadataRational.Ctor(int numerator, int denominator)
      {
          // COM has no parameterized constructors, so this replaces the wrapped value; for example
          // (1, 3) stores one third as a fraction.
          _theObject = new Leadtools.RasterMetadataRational(numerator, denominator);
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the denominator value.
      /// </summary>
      //*********************************************************************
      int IRasterMetadataRational.Denominator
      {
         // Reads and writes the wrapped rational, so it throws until Ctor has been called.
         get {return _theObject.Denominator;}
         set {_theObject.Denominator = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets or sets the numerator value.
      /// </summary>
      //*********************************************************************
      int IRasterMetadataRational.Numerator
      {
         get {return _theObject.Numerator;}
         set {_theObject.Numerator = value;}
      }

      //*********************************************************************
      /// <summary>
      /// Gets an empty instance of the class.
      ///</summary>
      //*********************************************************************
      RasterMetadataRational IRasterMetadataRational.Empty
      {
         // A new wrapper around the toolkit's Empty value on each read.
         get {return new RasterMetadataRational(Leadtools.RasterMetadataRational.Empty);}
      }
   }
}
