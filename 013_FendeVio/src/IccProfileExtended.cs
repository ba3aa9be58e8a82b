using System;
using System.IO;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// Contains informatio about ICC profile
	/// </summary>
	[Guid("016510E6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.ProfExtended")]
	[ComVisible(true)]
	public class IccProfileExtended : ObjectSafety, IIccProfileExtended
	{ 
		#region Member Variables

		/// <summary>
		/// Unlike IccHeader, the parameterless constructor fills this field, so the Ctor overloads
		/// below that read the current object can be used on a fresh instance.
		/// </summary>
		private Leadtools.ColorConversion.IccProfileExtended _theObject;

		#endregion
	
		#region Constructor

		public IccProfileExtended()
		{
			_theObject = new global::Leadtools.ColorConversion.IccProfileExtended();
		}

		internal IccProfileExtended(object theObject)
		{
			// Throws InvalidCastException for a wrong type; null leaves the wrapper empty.
			_theObject = (Leadtools.ColorConversion.IccProfileExtended)theObject;
		}

		#endregion
		
		#region Public Methods
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.ColorConversion.IccProfileExtended)value; }
		}

		#region IIccProfileExtrended members

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="fileName">
		/// ICC profile filename
		/// </param>
		void IIccProfileExtended.Ctor(string fileName)
		{
			// Replaces the wrapped profile with one loaded from the file; all earlier state is
			// discarded.
			_theObject = new global::Leadtools.ColorConversion.IccProfileExtended(fileName);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		void IIccProfileExtended.Ctor()
		{
			// Rebuilds the profile from the current Data buffer, so Data must be filled (through
			// DataCount and the Data indexer) before this call.
			_theObject = new global::Leadtools.ColorConversion.IccProfileExtended(_theObject.Data);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="header">
		/// contains header information structure (see
		/// <seealso cref="IccHeader"/>)
		/// </param>
		/// <param name="tagList">
		/// contains tag offset, tag size table 
		/// information (see 
		/// <seealso cref="IccTagList"/>)
		/// </param>
		void IIccProfileExtended.Ctor(IccHeader header, IccTagList tagList)
		{
			// The current TagData and Data buffers are carried into the new profile, so fill them
			// first; header and tagList must be non-null wrappers.
			_theObject = new global::Leadtools.ColorConversion.IccProfileExtended((Leadtools.ColorConversion.IccHeader)header.TheObject, (Leadtools.ColorConversion.IccTagList)tagList.TheObject, _theObject.TagData, _theObject.Data);
		}


		/// <summary>
		/// Buffer with data of the ICC Profile.
		/// </summary>
		IByteIndexProperty IIccProfileExtended.Data
		{
			get
			{
				// A null buffer is returned as a null COM reference, not as an empty indexer.
				if (_theObject.Data == null)
					return null;
				else
					return new ByteIndexProperty(_theObject.Data);
			}
		}

		/// <summary>
		/// Buffer with data of the ICC Profile.
		/// </summary>
		int IIccProfileExtended.DataCount
		{
			get
			{
				// Throws when Data is null, unlike the Data getter.
				return _theObject.Data.Length;
			}
			set
			{
				// Allocates a new zero-filled buffer of the given length; the old bytes are
				// dropped.
				_theObject.Data = new byte[value];
			}
		}
		/// <summary>
		/// The data of the tags
		/// </summary>
		IByteIndexProperty IIccProfileExtended.TagData
		{
			get
			{
				if (_theObject.TagData == null)
					return null;
				else
					return new ByteIndexProperty(_theObject.TagData);
			}
		}

		/// <summary>
		/// The data of the tags
		/// </summary>
		int IIccProfileExtended.TagDataCount
		{
			get
			{
				// Throws when TagData is null.
				return _theObject.TagData.Length;
			}
			set
			{
				// Replaces TagData with a zero-filled array; earlier tag bytes are lost.
				_theObject.TagData = new byte[value];
			}
		}
		/// <summary>
		/// Contains tag offset, tag size table information.
		/// </summary>
		IccTagList IIccProfileExtended.TagList
		{
			get
			{
				// Each read wraps anew; edits to a returned IccTagList act on the library list it
				// wraps.
				return new IccTagList(_theObject.TagList);
			}
			set
			{
				_theObject.TagList = (Leadtools.ColorConversion.IccTagList)value.TheObject;
			}
		}

		/// <summary>
		/// Contains header information structure
		/// </summary>
		IccHeader IIccProfileExtended.Header
		{
			get
			{
				return new IccHeader(_theObject.Header);
			}
			set
			{
				_theObject.Header = (Leadtools.ColorConversion.IccHeader)value.TheObject;
			}
		}
	
		/// <summary>
		/// Thsi method adds tag to profile tag list
		/// </summary>
		/// <param name="tagTypeObject">
		/// Defines tag type (see <seealso cref="IccTagTypeBase"/>)
		/// </param>
		/// <param name="tagSignature">
		/// Tag signature
		/// </param>
		/// <param name="tagTypeSignature">
		/// Tag type signature
		/// </param>
		void IIccProfileExtended.AddTag(IccTagTypeBase tagTypeObject, int tagSignature, int tagTypeSignature)
		{
			// A null tag object is passed on as null rather than dereferenced; what AddTag does
			// with it is the library's rule.
			_theObject.AddTag(tagTypeObject == null ? null : (Leadtools.ColorConversion.IccTagTypeBase)tagTypeObject.TheObject, tagSignature, tagTypeSignature);
		}

		/// <summary>
		/// This method searches for tag and returns it
		/// </summary>
		/// <param name="tagSignature">
		/// Tag type signature
		/// </param>
		/// <returns>
		/// Defines tag type (see 
		/// <seealso cref="IccTagTypeBase"/>)
		/// </returns>
		IccTagTypeBase IIccProfileExtended.GetTag(int tagSignature)
		{
			// The library result is always wrapped, even when no tag matches, so absence is not
			// seen as a null COM reference.
			return new IccTagTypeBase(_theObject.GetTag(tagSignature));
		}

		/// <summary>
		/// This method deletes profile tag from profile tag
		/// list
		/// </summary>
		/// <param name="tagSignature">
		/// Tag type signature
		/// </param>
		/// <returns>
		/// Defines tag type (see
		/// <seealso cref="IccTagTypeBase"/>)
		/// </returns>
		IccTagTypeBase IIccProfileExtended.DeleteTag(int tagSignature)
		{
			// As with GetTag, the result of the removal is always wrapped in a new object.
			return new IccTagTypeBase(_theObject.DeleteTag(tagSignature));
		}

		/// <summary>
		/// This method writes the Icc profile object to a
		/// file
		/// </summary>
		/// <param name="fileName">
		/// Name of target file of saved ICC profile
		/// </param>
		void IIccProfileExtended.GenerateIccFile(string fileName)
		{
			_theObject.GenerateIccFile(fileName);
		}

		/// <summary>
		/// This method returns tagsignature of tagSignature
		/// tag
		/// </summary>
		/// <param name="tagSignature">
		/// Tag signature
		/// </param>
		/// <returns>
		/// Tag type signature
		/// </returns>
		int IIccProfileExtended.GetTagTypeSignature(int tagSignature)
		{
			return _theObject.GetTagTypeSignature(tagSignature);
		}

		/// <summary>
		/// This method generates & sets profileId field of
		/// Header member to the icc profile.
		/// (Two passes are necessary when writing an Icc profile
		/// file to disk: one pass to calculate the profile ID
		/// value and a second pass to write the profile to disk.
		/// </summary>
		void IIccProfileExtended.GenerateProfileId()
		{
			_theObject.GenerateProfileId();
		}

		/// <summary>
		/// Forwards straight to the library; call it after editing tags or header when Data must
		/// reflect those edits.
		/// </summary>
		void IIccProfileExtended.UpdateDataArray()
		{
			_theObject.UpdateDataArray();
		}
		#endregion

		#region Methods from IIccProfiles members
		
		/// <summary>
		/// Reads ICC profile from file stream
		/// </summary>
		/// <param name="stream">
		/// File stream
		/// </param>
		/// <param name="pageNumber">
		/// Page number
		/// </param>
		void IIccProfileExtended.ReadFromImage(System.IO.Stream stream, int pageNumber)
		{
			// The stream is used as given; opening and closing it stay with the caller.
			_theObject.ReadFromImage(stream, pageNumber);
		}

		/// <summary>
		/// Reads ICC profile from file
		/// </summary>
		/// <param name="fileName">
		/// Name of file
		/// </param>
		/// <param name="pageNumber">
		/// Page number
		/// </param>
		void IIccProfileExtended.ReadFromImage(string fileName, int pageNumber)
		{
			_theObject.ReadFromImage(fileName, pageNumber);
		}

		/// <summary>
		/// Writes ICC profile from file stream
		/// </summary>
		/// <param name="stream">
		/// File Stream
		/// </param>
		/// <param name="pageNumber">
		/// Page Number
		/// </param>
		void IIccProfileExtended.WriteToImage(System.IO.Stream stream, int pageNumber)
		{
			// The caller owns the stream and its position.
			_theObject.WriteToImage(stream, pageNumber);
		}

		/// <summary>
		/// Writes ICC profile on file by page number
		/// </summary>
		/// <param name="fileName">
		/// Name of file
		/// </param>
		/// <param name="pageNumber">
		/// Page number
		/// </param>
		void IIccProfileExtended.WriteToImage(string fileName, int pageNumber)
		{
			_theObject.WriteToImage(fileName, pageNumber);
		}

		#endregion 
	
		#region Overrides

		/// <summary>
		/// Writes dump for the current instance
		/// </summary>
		/// <returns>
		/// String contains dump for the current instance
		/// </returns>
		string IIccProfileExtended.ToString()
		{
			return _theObject.ToString();
		}
		#endregion
	
		#endregion
	}
}
