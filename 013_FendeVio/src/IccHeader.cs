using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// I_C_H_E_A_D_E_R_ _S_T_R_U_C_T_U_R_E_
	/// </summary>
	[ComVisible(true)]
	[Guid("016510E5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXClrConv.Header")]
	public class IccHeader : ObjectSafety, IIccHeader
	{
		#region Member Variables

		/// <summary>
		/// Wrapped LEADTOOLS header; every member of this class reads or writes through it. The
		/// public parameterless constructor starts it from the library's Empty header.
		/// </summary>
		private Leadtools.ColorConversion.IccHeader _theObject;

		#endregion

		#region Constructors

        public IccHeader()
		{
			_theObject = Leadtools.ColorConversion.IccHeader.Empty;
		}

		internal IccHeader(object theObject)
		{
			// The cast throws InvalidCastException for any object that is not a LEADTOOLS
			// IccHeader; a null argument passes through and leaves the wrapper empty.
			_theObject = (Leadtools.ColorConversion.IccHeader)theObject;
		}
		#endregion

		#region Public Methods

		public virtual object TheObject
		{
			get { return _theObject; }
			// Setter is internal so only code in this assembly can swap the wrapped header; COM
			// clients can only read it.
			internal set { _theObject = (Leadtools.ColorConversion.IccHeader)value; }
		}
		
		#region IIccHeader Members

		/// <summary>
		/// Profile version and signature, etc
		/// </summary>
		/// <param name="Size">
		/// Size of profile in bytes
		/// </param>
		/// <param name="CmmID">
		/// CMM ID Signature (fixed value)
		/// </param>
		/// <param name="Version">
		/// Profile version (currently 4.0 0x04000000)
		/// </param>
		/// <param name="DeviceClass">
		/// Type of profile (device class)
		/// </param>
		/// <param name="ColorSpace">
		/// color space format
		/// </param>
		/// <param name="Pcs">
		/// Profile connection space
		/// </param>
		/// <param name="DateTime">
		/// date and time tag
		/// </param>
		/// <param name="ProfileSignature">
		/// Profile signature (ASCII 'acsp' = 0x61637370)
		/// </param>
		/// <param name="Platform">
		/// Primary platform signature (APPL, MSFT, etc.)
		/// </param>
		/// <param name="Flags">
		/// Profile flags bit field and additional bit
		/// information. The default in this profile is
		/// 00000000h for less restricted profiles and
		/// 00000001h for restricted profiles.
		/// </param>
		/// <param name="Manufacturer">
		/// Device Manufacturer
		/// </param>
		/// <param name="Model">
		/// Device Model (Device ID)
		/// </param>
		/// <param name="Attributes">
		/// Device attributes (see 
		/// <seealso cref="IccProfileMediaFlags"/>)
		/// </param>
		/// <param name="RenderingIntent">
		/// Rendering intent (see 
		/// <seealso cref="IccRenderingIntentType"/>)
		/// </param>
		/// <param name="Illuminant">
		/// D50 XYZ values of PCS illuminant
		/// </param>
		/// <param name="Creator">
		/// Profile creator
		/// </param>
		void IIccHeader.Ctor(int Size, int CmmID, int Version, IccProfileClassType DeviceClass, IccColorspaceType ColorSpace, IccColorspaceType Pcs, IccDateTime DateTime, int ProfileSignature, IccPlatformSignatureType Platform, IccProfileFlags Flags, int Manufacturer, int Model, IccProfileMediaFlags Attributes, IccRenderingIntentType RenderingIntent, IccXyzNumber Illuminant, int Creator)
		{
			// ProfileId and Reserved are taken from the header being replaced, so Ctor keeps those
			// bytes across a rebuild; a fresh instance holds the Empty header's zeroed bytes.
			// DateTime and Illuminant must be non-null wrappers.
			_theObject = new global::Leadtools.ColorConversion.IccHeader(Size, CmmID, Version, (Leadtools.ColorConversion.IccProfileClassType)DeviceClass, (Leadtools.ColorConversion.IccColorspaceType)ColorSpace, (Leadtools.ColorConversion.IccColorspaceType)Pcs, (Leadtools.ColorConversion.IccDateTime)DateTime.TheObject, ProfileSignature, (Leadtools.ColorConversion.IccPlatformSignatureType)Platform, (Leadtools.ColorConversion.IccProfileFlags)Flags, Manufacturer, Model, (Leadtools.ColorConversion.IccProfileMediaFlags)Attributes, (Leadtools.ColorConversion.IccRenderingIntentType)RenderingIntent, (Leadtools.ColorConversion.IccXyzNumber)Illuminant.TheObject, Creator, _theObject.ProfileId, _theObject.Reserved);
		}

		/// <summary>
		/// Reserved for future use (set to null).
		/// </summary>
		IByteIndexProperty IIccHeader.Reserved
		{
			get
			{
				// A null array maps to a null COM reference instead of an empty indexer, so
				// clients must test for null before indexing.
				if (_theObject.Reserved == null)
					return null;
				else
					return new ByteIndexProperty(_theObject.Reserved);
			}
		}

		/// <summary>
		/// Reserved for future use (set to null).
		/// </summary>
		int IIccHeader.ReservedCount
		{
			get
			{
				// Throws NullReferenceException when Reserved is null, although the Reserved
				// getter above returns null for the same state.
				return _theObject.Reserved.Length;
			}
			set
			{
				// Setting the count allocates a new zero-filled array and drops the previous
				// bytes, so set the count before writing bytes through Reserved.
				_theObject.Reserved = new byte[value];
			}
		}

		/// <summary>
		/// Profile ID. This checksum is calculated using an
		/// MD5 fingerprinting method documented in 
		/// Chapter 6.6 in the 02ICC.1:2002-02.
		/// These bytes will be set to zeros for profiles
		/// prior to version 4. For those profiles the
		/// profile ID fields should not be used for
		/// identification
		/// </summary>
		IByteIndexProperty IIccHeader.ProfileId
		{
			get
			{
				// Same null mapping as Reserved: no array gives no indexer.
				if (_theObject.ProfileId == null)
					return null;
				else
					return new ByteIndexProperty(_theObject.ProfileId);
			}
		}

		/// <summary>
		/// Profile ID. This checksum is calculated using an
		/// MD5 fingerprinting method documented in 
		/// Chapter 6.6 in the 02ICC.1:2002-02.
		/// These bytes will be set to zeros for profiles
		/// prior to version 4. For those profiles the
		/// profile ID fields should not be used for
		/// identification
		/// </summary>
		int IIccHeader.ProfileIdCount
		{
			get
			{
				// Throws when ProfileId is null, unlike the ProfileId getter.
				return _theObject.ProfileId.Length;
			}
			set
			{
				// Replaces the array with a zero-filled one of the given length; earlier ProfileId
				// bytes are lost.
				_theObject.ProfileId = new byte[value];
			}
		}
		/// <summary>
		/// Profile creator
		/// </summary>
		int IIccHeader.Creator
		{
			get
			{
				return _theObject.Creator;
			}
			set
			{
				_theObject.Creator = value;
			}
		}

		/// <summary>
		/// D50 XYZ values of PCS illuminant
		/// </summary>
		IccXyzNumber IIccHeader.Illuminant
		{
			get
			{
				// Each read builds a new wrapper, so a client holding an earlier Illuminant object
				// does not see a later set.
				return new IccXyzNumber(_theObject.Illuminant);
			}
			set
			{
				// A null value throws NullReferenceException here before the header is changed.
				_theObject.Illuminant = (Leadtools.ColorConversion.IccXyzNumber)value.TheObject;
			}
		}
		
		/// <summary>
		/// Rendering intent
		/// </summary>
		IccRenderingIntentType IIccHeader.RenderingIntent
		{
			get
			{
				return (FendeVio.IccRenderingIntentType)_theObject.RenderingIntent;
			}
			set
			{
				_theObject.RenderingIntent = (Leadtools.ColorConversion.IccRenderingIntentType)value;
			}
		}
		
		/// <summary>
		/// Device attributes
		/// </summary>
		IccProfileMediaFlags IIccHeader.Attributes
		{
			get
			{
				return (FendeVio.IccProfileMediaFlags)_theObject.Attributes;
			}
			set
			{
				_theObject.Attributes = (Leadtools.ColorConversion.IccProfileMediaFlags)value;
			}
		}
		
		/// <summary>
		/// Device Model (Device ID)
		/// </summary>
		int IIccHeader.Model
		{
			get
			{
				return _theObject.Model;
			}
			set
			{
				_theObject.Model = value;
			}
		}
		
		/// <summary>
		/// Device Manufacturer
		/// </summary>
		int IIccHeader.Manufacturer
		{
			get
			{
				return _theObject.Manufacturer;
			}
			set
			{
				_theObject.Manufacturer = value;
			}
		}
		
		/// <summary>
		/// This field stores the profile flags bit
		/// field and additional bit information.
		/// The default in this profile is 00000000h for less
		/// restricted profiles and 00000001h for restricted
		/// profiles. The most significant 16 bits (0 - 15)
		/// are reserved for ICC use and must be set to zero
		/// unless otherwise defined in a specification, such as
		/// the profile class.
		/// </summary>
		/// <remarks>
		///	A profile may be either a less restricted or a
		///	restricted profile. All less restricted color
		///	management systems shall treat a less restricted
		///	profile as a standard Color Space Header. They may
		///	then optionally treat any restricted profile as a 
		///	restricted profile. If a less restricted profile is
		///	used within a restricted color management system,
		///	it shall be used in the same way as in a less
		///	restricted color management system.
		///	A restricted profile is a profile that has some
		///	restrictions placed on it. A profile shall be
		///	considered to be a restricted profile if it contains
		///	special restricted tags. The special restrictions
		///	must be respected by any restricted color
		///	management system that uses this profile.
		///	A less restricted color management system does not
		///	have to obey any extra restriction in a profile.
		///	Less restricted profiles will be restricted to
		///	applications that can live with the level of
		///	uncertainty.
		///	The most significant 16 bits (0-15) are reserved
		///	for the ICC (International Color Consortium). ICC
		///	reserved bits shall be set to 0. Bits numbered
		///	16-31 are reserved for individual profile class
		///	use as defined in this specification or in any
		///	document in this series. Like ICC reserved bits,
		///	such profile class reserved bits shall be set to 0
		///	unless otherwise specified.
		/// </remarks>
		IccProfileFlags IIccHeader.Flags
		{
			get
			{
				return (FendeVio.IccProfileFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ColorConversion.IccProfileFlags)value;
			}
		}
		
		/// <summary>
		/// Primary platform
		/// </summary>
		IccPlatformSignatureType IIccHeader.Platform
		{
			get
			{
				return (FendeVio.IccPlatformSignatureType)_theObject.Platform;
			}
			set
			{
				_theObject.Platform = (Leadtools.ColorConversion.IccPlatformSignatureType)value;
			}
		}
		
		/// <summary>
		/// Profile signature
		/// </summary>
		int IIccHeader.ProfileSignature
		{
			get
			{
				return _theObject.ProfileSignature;
			}
			set
			{
				_theObject.ProfileSignature = value;
			}
		}
		
		/// <summary>
		/// Time and date
		/// </summary>
		IccDateTime IIccHeader.DateTime
		{
			get
			{
				// A new wrapper on every read, as with Illuminant.
				return new IccDateTime(_theObject.DateTime);
			}
			set
			{
				// A null value throws before the header is touched.
				_theObject.DateTime = (Leadtools.ColorConversion.IccDateTime)value.TheObject;
			}
		}
		
		/// <summary>
		/// Profile connection space
		/// </summary>
		IccColorspaceType IIccHeader.Pcs
		{
			get
			{
				return (FendeVio.IccColorspaceType)_theObject.Pcs;
			}
			set
			{
				_theObject.Pcs = (Leadtools.ColorConversion.IccColorspaceType)value;
			}
		}
		
		/// <summary>
		/// Colorspace format
		/// </summary>
		IccColorspaceType IIccHeader.ColorSpace
		{
			get
			{
				return (FendeVio.IccColorspaceType)_theObject.ColorSpace;
			}
			set
			{
				_theObject.ColorSpace = (Leadtools.ColorConversion.IccColorspaceType)value;
			}
		}
		
		/// <summary>
		/// Type of profile (device class)
		/// </summary>
		IccProfileClassType IIccHeader.DeviceClass
		{
			get
			{
				return (FendeVio.IccProfileClassType)_theObject.DeviceClass;
			}
			set
			{
				_theObject.DeviceClass = (Leadtools.ColorConversion.IccProfileClassType)value;
			}
		}
		/// <summary>
		/// Profile version (currently 4.0 0x04000000)
		/// </summary>
		int IIccHeader.Version
		{
			get
			{
				return _theObject.Version;
			}
			set
			{
				_theObject.Version = value;
			}
		}

		/// <summary>
		/// CMM ID Signature (fixed value)
		/// </summary>
		int IIccHeader.CmmID
		{
			get
			{
				return _theObject.CmmID;
			}
			set
			{
				_theObject.CmmID = value;
			}
		}

		/// <summary>
		/// Size of profile in bytes
		/// </summary>
		int IIccHeader.Size
		{
			get
			{
				return _theObject.Size;
			}
			set
			{
				_theObject.Size = value;
			}
		}
		
		/// <summary>
		/// Methods to return empty profile
		/// </summary>
		IccHeader IIccHeader.Empty
		{
			get
			{
				// Wraps the library's Empty header in a new bridge object; it leaves this instance
				// unchanged.
				return new IccHeader(Leadtools.ColorConversion.IccHeader.Empty);
			} 
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Writes dump for the current instance
		/// </summary>
		/// <returns>
		/// String contains dump for the current instance
		/// </returns>
		string IIccHeader.ToString()
		{
			// Explicit interface member, so COM clients reach the library dump; object.ToString on
			// this class is not overridden.
			return _theObject.ToString();
		}

		#endregion

		#endregion
	}
}
