/*
 * Adapts Leadtools color-conversion arrays and parameter objects to interfaces declared in
 * RalteRex, each adapter holding one library value and forwarding calls to it. The three
 * index-property classes keep the library array passed to their constructor. They move elements
 * into it by unwrapping a wrapper's TheObject, and out of it by building a new wrapper. Any
 * failure inside them comes back as an ArgumentException carrying only the original message. The
 * parameter classes forward each interface property to their _theObject field, converting enums by
 * numeric cast and nested parameter objects by wrapping or unwrapping TheObject.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ColorConversion;
using RalteRex;

/************** ICC Profile Tags ***********/

namespace FendeVio
{
   /// <summary>
   /// ClassInterfaceType.None gives COM clients no generated class interface, so members are
   /// reached through IIccTagTypeBaseIndexProperty. The constructor stores the array reference
   /// without copying it, so writes through this object show up in the caller's array.
   /// </summary>
   [ComVisible(false), ProgId("RalteRex.LkupTblAToBTagBaseInterface"), Guid("0165122E-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
   public class IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty : IIccTagTypeBaseIndexProperty
   {
      #region Constructor
      /// <summary>
      /// A null array is accepted here; the first indexer or copy call then fails and surfaces as
      /// ArgumentException.
      /// </summary>
      public IccLookupTableAToBTagTypeIccTagTypeBaseIndexProperty(Leadtools.ColorConversion.IccTagTypeBase[] curveType)
      {
         _curveType = curveType;
      }
      #endregion
      
      #region IIccTagTypeBaseIndexProperty Members
      public IccTagTypeBase this[int Index]
      {
         get
         {
            try
            {
               // Each read builds a fresh wrapper; a null slot is passed to the wrapper
               // constructor as is.
               return new IccTagTypeBase(_curveType[Index]);
            }
            catch (Exception Ex)
            {
               // Catching Exception turns an out-of-range index or a null array into
               // ArgumentException; only Message is kept, so the original exception type and stack
               // trace are lost.
               throw new ArgumentException(Ex.Message);
            }
         }
         set
         {
            try
            {
               // Only this setter, of the three adapters, maps a null wrapper to a null slot.
               // Otherwise the wrapper's TheObject must be a Leadtools IccTagTypeBase, or the cast
               // fails and surfaces as ArgumentException.
               _curveType[Index] = ((object)value == null) ? null : (Leadtools.ColorConversion.IccTagTypeBase)value.TheObject;
            }
            catch (Exception Ex)
            {
               throw new ArgumentException(Ex.Message);
            }
         }
      }

      /// <summary>
      /// This is an explicit interface member, callable only through IIccTagTypeBaseIndexProperty.
      /// Example: source [A, null, B], sourceIndex 0, destinationIndex 5, length 3 writes A to slot
      /// 5 and B to slot 6, and leaves slot 7 as it was.
      /// </summary>
      void IIccTagTypeBaseIndexProperty.CopyFrom(ref IccTagTypeBase[] source , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // length is a count of source entries: sourceIndex 2 with length 3 reads source[2] to
            // source[4]. Null entries in source are skipped and do not advance k, so later entries
            // close up in the wrapped array.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               // The (object) cast makes this a reference check even if the wrapper type overloads
               // ==.
               if((object)source[i] != null)
               {
                  _curveType[k] = (Leadtools.ColorConversion.IccTagTypeBase)source[i].TheObject;
                  k++;
               }
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }

      /// <summary>
      /// Example: wrapped array [X, null, Y], sourceIndex 0, destinationIndex 2, length 3 fills
      /// destination[2] to destination[4] with three new wrappers, the middle one built from null.
      /// Destination must already be long enough; it is never reassigned, despite being passed by
      /// ref.
      /// </summary>
      void IIccTagTypeBaseIndexProperty.CopyTo(ref IIccTagTypeBase[] destination , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // Length is a count in the wrapped array: sourceIndex 1 with length
            // 3 writes three wrappers into destination starting at destinationIndex. Every slot is
            // wrapped, nulls included, and destination keeps its own index k.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               // If an index runs past either array partway through, the slots already written
               // stay written before the ArgumentException is thrown.
               destination[k] = new IccTagTypeBase(_curveType[i]);
               k++;
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }
      #endregion

      #region Variables
      /// <summary>
      /// Assigned only by the constructor and shared with whoever supplied the array.
      /// </summary>
      private Leadtools.ColorConversion.IccTagTypeBase[] _curveType;
      #endregion
   }

   /// <summary>
   /// Same pattern as the tag-type adapter, over IccProfileDescription elements, but its indexer
   /// setter has no null branch.
   /// </summary>
   [ComVisible(false), ProgId("RalteRex.ProfDescInterface"), Guid("0165122F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]	
   public class IccProfileDescriptionIndexProperty : IIccProfileDescriptionIndexProperty
   {
      #region Constructor
      public IccProfileDescriptionIndexProperty(Leadtools.ColorConversion.IccProfileDescription[] profileDesc)
      {
         _profileDesc = profileDesc;
      }
      #endregion
      
      #region IIccProfileDescriptionIndexProperty Members
      public IccProfileDescription this[int Index]
      {
         get
         {
            try
            {
               return new IccProfileDescription(_profileDesc[Index]);
            }
            catch (Exception Ex)
            {
               throw new ArgumentException(Ex.Message);
            }
         }
         set
         {
            try
            {
               // A null value makes value.TheObject throw, which comes back as ArgumentException
               // rather than clearing the slot.
               _profileDesc[Index] = (Leadtools.ColorConversion.IccProfileDescription)value.TheObject;
            }
            catch (Exception Ex)
            {
               throw new ArgumentException(Ex.Message);
            }
         }
      }

      /// <summary>
      /// Slots are written one at a time, so if a cast fails midway, the entries copied before it
      /// remain in the wrapped array.
      /// </summary>
      void IIccProfileDescriptionIndexProperty.CopyFrom(ref IccProfileDescription[] source , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // Length is a count of source entries, as in the other CopyFrom methods; null entries are
            // skipped without advancing k, so the copied descriptions land next to each other.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               if ((object)source[i] != null)
               {
                  _profileDesc[k] = (Leadtools.ColorConversion.IccProfileDescription)source[i].TheObject;
                  k++;
               }
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }

      void IIccProfileDescriptionIndexProperty.CopyTo(ref IIccProfileDescription[] destination , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // Length is a count of entries in the wrapped array; each element, null or not, gets a new
            // wrapper in destination at k.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[k] = new IccProfileDescription(_profileDesc[i]);
               k++;
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }
      #endregion

      #region Variables
      private Leadtools.ColorConversion.IccProfileDescription[] _profileDesc;
      #endregion
   }

   /// <summary>
   /// Third adapter of the same shape, over IccTag elements, with the same null handling as the
   /// profile-description adapter.
   /// </summary>
   [ComVisible(false), ProgId("RalteRex.TagInterface"), Guid("01651230-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
   public class IccTagIndexProperty : IIccTagIndexProperty
   {
      #region Constructor
      public IccTagIndexProperty(Leadtools.ColorConversion.IccTag[] tags)
      {
         _tags = tags;
      }
      #endregion
      
      #region IIccTagIndexProperty Members
      public IccTag this[int Index]
      {
         get
         {
            try
            {
               return new IccTag(_tags[Index]);
            }
            catch (Exception Ex)
            {
               throw new ArgumentException(Ex.Message);
            }
         }
         set
         {
            try
            {
               // As in the profile-description setter, a null value ends in ArgumentException.
               _tags[Index] = (Leadtools.ColorConversion.IccTag)value.TheObject;
            }
            catch (Exception Ex)
            {
               throw new ArgumentException(Ex.Message);
            }
         }
      }

      /// <summary>
      /// Example: source [T0, T1], sourceIndex 1, length 1 copies only T1, placing it at
      /// destinationIndex. A sourceIndex plus length past the end of source throws at the first
      /// missing index, after the earlier copies are done.
      /// </summary>
      void IIccTagIndexProperty.CopyFrom(ref IccTag[] source , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // Length is a count of source entries from sourceIndex; null tags are skipped and
            // k moves only on a copy.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               if ((object)source[i] != null)
               {
                  _tags[k] = (Leadtools.ColorConversion.IccTag)source[i].TheObject;
                  k++;
               }
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }

      void IIccTagIndexProperty.CopyTo(ref IIccTag[] destination , int sourceIndex , int destinationIndex , int length)
      {
         try
         {
            // Length is a count of entries in the wrapped array; each element, null or not, gets a new
            // wrapper in destination at k.
            for(int i = sourceIndex, k = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[k] = new IccTag(_tags[i]);
               k++;
            }
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }
      #endregion

      #region Variables
      private Leadtools.ColorConversion.IccTag[] _tags;
      #endregion
   }
}

namespace FendeVio
{
	/// <summary>
	/// COM-visible adapter over a Leadtools ConversionParameters. Every interface member is an
	/// explicit implementation, so .NET callers must go through IConversionParameters, and calling
	/// ToString on the class itself does not reach the forwarding method.
	/// </summary>
	[Guid("01651102-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXClrConv.ConvParams"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ConversionParameters : RalteRex.ObjectSafety, IConversionParameters
	{
		/// <summary>
		/// Creates its own library object, so a default-constructed instance is usable at once,
		/// unlike the nested parameter wrappers below.
		/// </summary>
		public ConversionParameters()
		{
			_theObject = new Leadtools.ColorConversion.ConversionParameters();
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing library object; an object of
		/// another type fails the cast here with InvalidCastException.
		/// </summary>
		internal ConversionParameters(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.ConversionParameters)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			// Code in this assembly can swap the wrapped object, which changes what every later
			// property call reads and writes.
			internal set
			{
				_theObject = (Leadtools.ColorConversion.ConversionParameters)value;
			}
		}

		int IConversionParameters.Quantization 
		{
			get { return _theObject.Quantization;}
			set { _theObject.Quantization = value;}
		}

		ConversionMethodFlags IConversionParameters.Method
		{
			// Enum conversions are plain numeric casts in both directions; values are not checked,
			// so an unknown number passes through unchanged.
			get { return (FendeVio.ConversionMethodFlags)_theObject.Method;}
			set { _theObject.Method = (Leadtools.ColorConversion.ConversionMethodFlags)value;}  
		}

		/// <summary>
		/// The getter returns a new wrapper on each call. Setting requires value.TheObject to be a
		/// Leadtools ConversionLabParameters, and a null value throws NullReferenceException here,
		/// since nothing catches it.
		/// </summary>
		ConversionLabParameters IConversionParameters.LabParameters
		{
			get { return new ConversionLabParameters(_theObject.LabParameters); }
			set { _theObject.LabParameters = (Leadtools.ColorConversion.ConversionLabParameters) value.TheObject;}
		}

		ConversionYuvParameters IConversionParameters.YuvParameters
		{
			get { return new ConversionYuvParameters(_theObject.YuvParameters); }
			set { _theObject.YuvParameters = (Leadtools.ColorConversion.ConversionYuvParameters)value.TheObject;}
		}

		ConversionCmykParameters IConversionParameters.CmykParameters
		{
			get { return new ConversionCmykParameters(_theObject.CmykParameters);}
			set { _theObject.CmykParameters = (Leadtools.ColorConversion.ConversionCmykParameters) value.TheObject;}
		}

		string IConversionParameters.DestinationInputTable 
		{
			get { return _theObject.DestinationInputTable;}
			set { _theObject.DestinationInputTable = value;}
		}

		/// <summary>
		/// Returns null when no output profile bytes are set; otherwise it returns a
		/// ByteIndexProperty built over the current array. There is no setter; the array itself is
		/// replaced only through OutputProfileDataCount.
		/// </summary>
		RalteRex.IByteIndexProperty IConversionParameters.OutputProfileData 
		{
			get 
			{
				if (_theObject.OutputProfileData == null)
				{
					return null;
				}
				return new ByteIndexProperty(_theObject.OutputProfileData);
			}
		}

		/// <summary>
		/// The getter reads Length with no null check, so it throws NullReferenceException while
		/// OutputProfileData is null, even though OutputProfileData itself returns null in that
		/// state.
		/// </summary>
		int IConversionParameters.OutputProfileDataCount 
		{
			get
			{
				return _theObject.OutputProfileData.Length;
			}
			set
			{
				// Setting a count allocates a new zero-filled array and drops the old bytes. For
				// example, setting 128 after 64 bytes were loaded leaves 128 zeros. A negative
				// count throws OverflowException.
				_theObject.OutputProfileData = new byte[value];
			}
		}

		string IConversionParameters.OutputProfile
		{
			get { return _theObject.OutputProfile;}
			set { _theObject.OutputProfile = value;}
		}

		RalteRex.IByteIndexProperty IConversionParameters.InputProfileData 
		{
			get 
			{
				if (_theObject.InputProfileData == null)
				{
					return null;
				}
				return new ByteIndexProperty(_theObject.InputProfileData);
			}
		}

		/// <summary>
		/// Same rules as OutputProfileDataCount: reading needs a non-null array, and setting
		/// discards the existing input profile bytes.
		/// </summary>
		int IConversionParameters.InputProfileDataCount 
		{
			get
			{
				return _theObject.InputProfileData.Length;
			}
			set
			{
				_theObject.InputProfileData = new byte[value];
			}
		}

		string IConversionParameters.InputProfile
		{
			get { return _theObject.InputProfile;}
			set { _theObject.InputProfile = value;}
		}

		ConversionWhitePoint IConversionParameters.WhitePoint
		{
			get { return new ConversionWhitePoint(_theObject.WhitePoint);}
			set { _theObject.WhitePoint = (Leadtools.ColorConversion.ConversionWhitePoint)value.TheObject;}
		}

		ConversionMethodFlags IConversionParameters.ActiveMethod
		{
			get { return (FendeVio.ConversionMethodFlags)_theObject.ActiveMethod;}
			set { _theObject.ActiveMethod = (Leadtools.ColorConversion.ConversionMethodFlags)value;}
		}

		/// <summary>
		/// Explicit interface method that forwards to the library object's ToString; it throws if
		/// _theObject is null.
		/// </summary>
		string IConversionParameters.ToString()
		{
			return _theObject.ToString();
		}


		#region Variables
		/// <summary>
		/// Set by both constructors and the internal TheObject setter; every forwarding member
		/// reads it.
		/// </summary>
		private Leadtools.ColorConversion.ConversionParameters _theObject;
		#endregion
	}

	/// <summary>
	/// Adapter over ConversionLabParameters, using the same wrap-and-forward pattern as
	/// ConversionParameters.
	/// </summary>
	[Guid("01651103-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXClrConv.ConvLabParams"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ConversionLabParameters : RalteRex.ObjectSafety, IConversionLabParameters
	{
		/// <summary>
		/// Leaves _theObject null, so every forwarding member throws until code in this assembly
		/// assigns TheObject.
		/// </summary>
		public ConversionLabParameters()
		{
		}

		internal ConversionLabParameters(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.ConversionLabParameters)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.ConversionLabParameters)value;
			}
		}

		int IConversionLabParameters.BRange 
		{
			get { return _theObject.BRange;}
			set { _theObject.BRange = value;}
		}

		int IConversionLabParameters.BOffset 
		{
			get { return _theObject.BOffset;}
			set { _theObject.BOffset = value;}
		}

		int IConversionLabParameters.ARange 
		{
			get { return _theObject.ARange;}
			set { _theObject.ARange = value;}
		}

		int IConversionLabParameters.AOffset 
		{
			get { return _theObject.AOffset;}
			set { _theObject.AOffset = value;}
		}

		int IConversionLabParameters.LRange 
		{
			get { return _theObject.LRange;}
			set { _theObject.LRange = value;}
		}

		int IConversionLabParameters.LOffset 
		{
			get { return _theObject.LOffset;}
			set { _theObject.LOffset = value;}
		}

		ConversionLabMaskFlags IConversionLabParameters.Mask
		{
			get { return (FendeVio.ConversionLabMaskFlags)_theObject.Mask;}
			set { _theObject.Mask = (Leadtools.ColorConversion.ConversionLabMaskFlags)value;}
		}

		ConversionLabParameters IConversionLabParameters.Empty
		{
			// Wraps the library's Empty value on each call; nothing here caches it.
			get { return new ConversionLabParameters(Leadtools.ColorConversion.ConversionLabParameters.Empty);}
		}

		string IConversionLabParameters.ToString()
		{
			return _theObject.ToString();
		}

		#region Variables
		private Leadtools.ColorConversion.ConversionLabParameters _theObject;
		#endregion
	}

	[Guid("01651104-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXClrConv.ConvYuvParams"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ConversionYuvParameters : RalteRex.ObjectSafety, IConversionYuvParameters
	{
		public ConversionYuvParameters()
		{
		}

		internal ConversionYuvParameters(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.ConversionYuvParameters)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.ConversionYuvParameters)value;
			}
		}

		/// <summary>
		/// The Planar* members read static values from the library type, so they work even while
		/// _theObject is null.
		/// </summary>
		int IConversionYuvParameters.PlanarYuv
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarYuv;}
		}

		int IConversionYuvParameters.PlanarYvu
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarYvu;}
		}

		int IConversionYuvParameters.PlanarUyv
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarUyv;}
		}

		int IConversionYuvParameters.PlanarUvy
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarUvy;}
		}

		int IConversionYuvParameters.PlanarVyu
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarVyu;}
		}

		int IConversionYuvParameters.PlanarVuy
		{
			get { return Leadtools.ColorConversion.ConversionYuvParameters.PlanarVuy;}
		}

		bool IConversionYuvParameters.Planar 
		{
			get { return _theObject.Planar;}
			set { _theObject.Planar = value;}
		}

		ConversionYuvRange IConversionYuvParameters.Range
		{
			get { return (FendeVio.ConversionYuvRange)_theObject.Range;}
			set { _theObject.Range = (Leadtools.ColorConversion.ConversionYuvRange)value;}
		}

		int IConversionYuvParameters.MacroPixel 
		{
			get { return _theObject.MacroPixel;}
			set { _theObject.MacroPixel = value;}
		}

		/// <summary>
		/// Returns null when no offsets array is set. The OffsetsCount setter is the only member
		/// here that replaces the array, and it fills the new array with zeros.
		/// </summary>
		RalteRex.IInt32IndexProperty IConversionYuvParameters.Offsets 
		{
			get 
			{
				if (_theObject.Offsets == null)
				{
					return null;
				}
				return new Int32IndexProperty(_theObject.Offsets);
			}
		}

		/// <summary>
		/// Reading requires Offsets to be non-null. Setting 4 discards the old offsets and leaves
		/// four zeros; a negative count throws OverflowException.
		/// </summary>
		int IConversionYuvParameters.OffsetsCount 
		{
			get
			{
				return _theObject.Offsets.Length;
			}
			set
			{
				_theObject.Offsets = new int[value];
			}
		}

		int IConversionYuvParameters.VV 
		{
			get { return _theObject.VV;}
			set { _theObject.VV = value;}
		}

		int IConversionYuvParameters.VH 
		{
			get { return _theObject.VH;}
			set { _theObject.VH = value;}
		}

		int IConversionYuvParameters.UV 
		{
			get { return _theObject.UV;}
			set { _theObject.UV = value;}
		}

		int IConversionYuvParameters.UH 
		{
			get { return _theObject.UH;}
			set { _theObject.UH = value;}
		}

		ConversionYuvMaskFlags IConversionYuvParameters.Mask
		{
			get { return (FendeVio.ConversionYuvMaskFlags)_theObject.Mask;}
			set { _theObject.Mask = (Leadtools.ColorConversion.ConversionYuvMaskFlags)value;}
		}

		ConversionYuvParameters IConversionYuvParameters.Empty
		{
			get { return new ConversionYuvParameters(Leadtools.ColorConversion.ConversionYuvParameters.Empty);}
		}

		string IConversionYuvParameters.ToString()
		{
			return _theObject.ToString();
		}

		#region Variables
		private Leadtools.ColorConversion.ConversionYuvParameters _theObject;
		#endregion
	}

	/// <summary>
	/// Adapter over ConversionCmykParameters. Like the Lab and YUV wrappers, its parameterless
	/// constructor leaves the wrapped object null.
	/// </summary>
	[Guid("01651105-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXClrConv.ConvCmykParams"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ConversionCmykParameters : RalteRex.ObjectSafety, IConversionCmykParameters
	{
		public ConversionCmykParameters()
		{
		}

		internal ConversionCmykParameters(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.ConversionCmykParameters)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.ConversionCmykParameters)value;
			}
		}

		ConversionCmykMask IConversionCmykParameters.Mask 
		{
			get { return (FendeVio.ConversionCmykMask)_theObject.Mask;}
			set { _theObject.Mask = (Leadtools.ColorConversion.ConversionCmykMask)value;}
		}

		int IConversionCmykParameters.GcrLevel 
		{
			get { return _theObject.GcrLevel;}
			set { _theObject.GcrLevel = value;}
		}

		/// <summary>
		/// Builds a new wrapper around the library's Empty value; it does not touch this instance's
		/// _theObject.
		/// </summary>
		ConversionCmykParameters IConversionCmykParameters.Empty
		{
			get { return new ConversionCmykParameters(Leadtools.ColorConversion.ConversionCmykParameters.Empty);}
		}

		string IConversionCmykParameters.ToString()
		{
			return _theObject.ToString();
		}

		#region Variables
		private Leadtools.ColorConversion.ConversionCmykParameters _theObject;
		#endregion
	}

	/// <summary>
	/// Adapter over ConversionWhitePoint. XWhite and YWhite are forwarded as doubles with no range
	/// check, and WhitePoint converts the point-type enum by numeric cast.
	/// </summary>
	[Guid("01651106-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXClrConv.ConvWhitePt"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ConversionWhitePoint : RalteRex.ObjectSafety, IConversionWhitePoint
	{
		public ConversionWhitePoint()
		{
		}

		internal ConversionWhitePoint(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.ConversionWhitePoint)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.ConversionWhitePoint)value;
			}
		}

		double IConversionWhitePoint.YWhite 
		{
			get { return _theObject.YWhite;}
			set { _theObject.YWhite = value;}
		}

		double IConversionWhitePoint.XWhite 
		{
			get { return _theObject.XWhite;}
			set { _theObject.XWhite = value;}
		}

		ConversionWhitePointType IConversionWhitePoint.WhitePoint
		{
			get { return (FendeVio.ConversionWhitePointType)_theObject.WhitePoint;}
			set { _theObject.WhitePoint = (Leadtools.ColorConversion.ConversionWhitePointType)value;}
		}

		ConversionWhitePoint IConversionWhitePoint.Empty
		{
			get { return new ConversionWhitePoint(Leadtools.ColorConversion.ConversionWhitePoint.Empty);}
		}

		string IConversionWhitePoint.ToString()
		{
			return _theObject.ToString();
		}

		#region Variables
		/// <summary>
		/// Every forwarding member reads this field, so all of them except Empty throw while it is
		/// null.
		/// </summary>
		private Leadtools.ColorConversion.ConversionWhitePoint _theObject;
		#endregion
	}
}
