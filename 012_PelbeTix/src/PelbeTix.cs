/*
 * Exposes Leadtools.Codecs information and option objects to COM clients through thin wrapper
 * classes. Each wrapper holds one toolkit object in _theObject and forwards its explicitly
 * implemented PelbeTix interface members to it. Enums are cast by numeric value, and most nested
 * toolkit objects are wrapped in a fresh PelbeTix or RalteRex wrapper on each read, with null
 * passed back as null. Array-valued data goes through a private cache: a Get method copies the
 * toolkit array into a field, index and count properties read that field, a count setter replaces
 * it with a new array, and a Set method (where present) hands the field back to the toolkit.
 * Toolkit exceptions in those Get and Set methods, and in CodecsExtension.Data, reach the caller
 * as ArgumentException.
 */
using System;

namespace PelbeTix
{
	/// <summary>
	/// The ProgId and Guid register the class for COM. ClassInterfaceType.None means COM callers
	/// reach members only through the implemented PelbeTix interface, not through a generated class
	/// interface. Every class below uses the same attribute pattern.
	/// </summary>
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsCodecInfo"), System.Runtime.InteropServices.Guid("01651060-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsCodecInformation : RalteRex.ObjectSafety, PelbeTix.ICodecsCodecInformation
	{
		/// <summary>
		/// Wrapped toolkit object. The parameterless constructor leaves it null, and every
		/// interface member dereferences it, so it must be supplied through the internal
		/// constructor or the TheObject setter before use.
		/// </summary>
		Leadtools.Codecs.CodecsCodecInformation _theObject;
		public CodecsCodecInformation(){
		}
		
		/// <summary>
		/// Used when wrapping an object obtained from the toolkit. The cast throws
		/// InvalidCastException for any other non-null type; a null argument is stored as null.
		/// </summary>
		internal CodecsCodecInformation(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsCodecInformation)theObject;
		}
		
		/// <summary>
		/// Exposes the wrapped object as Object so other wrappers can unwrap it. The internal
		/// setter applies the same cast as the constructor, so only code in this assembly can
		/// change the target.
		/// </summary>
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsCodecInformation)value;
			}
		}
		
		bool PelbeTix.ICodecsCodecInformation.IsSlowInformation { get{
		
			return this._theObject.IsSlowInformation;
		}}

		bool PelbeTix.ICodecsCodecInformation.CheckedByInformation { get{ return this._theObject.CheckedByInformation; } set{ this._theObject.CheckedByInformation = value; } }

		/// <summary>
		/// LoadMode values cross between the PelbeTix and toolkit enum types by numeric value in
		/// both directions. The cast does not check that the value is defined in the target enum.
		/// </summary>
		PelbeTix.CodecsCodecLoadMode PelbeTix.ICodecsCodecInformation.LoadMode { get{ return (PelbeTix.CodecsCodecLoadMode)this._theObject.LoadMode; } set{ this._theObject.LoadMode = (Leadtools.Codecs.CodecsCodecLoadMode)value; } }

		bool PelbeTix.ICodecsCodecInformation.IsPresent { get{
		
			return this._theObject.IsPresent;
		}}

		string PelbeTix.ICodecsCodecInformation.ExtensionList { get{ return this._theObject.ExtensionList; } set{ this._theObject.ExtensionList = value; } }

		string PelbeTix.ICodecsCodecInformation.Name { get{
		
			return this._theObject.Name;
		}}

		/// <summary>
		/// Explicit interface implementation, so COM callers get the toolkit's text. The wrapper's
		/// own Object.ToString is not overridden.
		/// </summary>
		string PelbeTix.ICodecsCodecInformation.ToString(){
			return this._theObject.ToString();
		}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsGifImgInfo"), System.Runtime.InteropServices.Guid("01651077-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsGifImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsGifImageInfo
	{
		Leadtools.Codecs.CodecsGifImageInfo _theObject;
		/// <summary>
		/// Cache filled only by GetAnimationPalette. Until that call it stays null, so
		/// AnimationPalette returns null and AnimationPaletteCount returns 0.
		/// </summary>
		Leadtools.RasterColor[] _animationPalette;
		public CodecsGifImageInfo(){
		}
		
		internal CodecsGifImageInfo(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsGifImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsGifImageInfo)value;
			}
		}
		
		bool PelbeTix.ICodecsGifImageInfo.IsInterlaced { get{
		
			return this._theObject.IsInterlaced;
		}}

		bool PelbeTix.ICodecsGifImageInfo.HasAnimationPalette { get{
		
			return this._theObject.HasAnimationPalette;
		}}

		/// <summary>
		/// A new RalteRex.RasterColor is built on every read. Changing the returned object does
		/// not change the toolkit value.
		/// </summary>
		RalteRex.RasterColor PelbeTix.ICodecsGifImageInfo.AnimationBackground {
			get {
				RalteRex.RasterColor result;
				result = new RalteRex.RasterColor(this._theObject.AnimationBackground);
				return result;
			}
		}

		bool PelbeTix.ICodecsGifImageInfo.HasAnimationBackground { get{
		
			return this._theObject.HasAnimationBackground;
		}}

		int PelbeTix.ICodecsGifImageInfo.AnimationHeight { get{
		
			return this._theObject.AnimationHeight;
		}}

		int PelbeTix.ICodecsGifImageInfo.AnimationWidth { get{
		
			return this._theObject.AnimationWidth;
		}}

		int PelbeTix.ICodecsGifImageInfo.AnimationLoop { get{
		
			return this._theObject.AnimationLoop;
		}}

		bool PelbeTix.ICodecsGifImageInfo.HasAnimationLoop { get{
		
			return this._theObject.HasAnimationLoop;
		}}

		/// <summary>
		/// Must be called before reading AnimationPalette or AnimationPaletteCount; each call
		/// replaces the cache with whatever the toolkit returns. Any exception is rethrown as
		/// ArgumentException carrying only the original message, so the original exception type and
		/// stack trace do not reach the caller.
		/// </summary>
		void PelbeTix.ICodecsGifImageInfo.GetAnimationPalette(){
			try{
				this._animationPalette = this._theObject.GetAnimationPalette();
			}
			catch(System.Exception e){
				throw new System.ArgumentException(e.Message);
			}
		}
		
		RalteRex.IReadonlyRasterColorIndexProperty PelbeTix.ICodecsGifImageInfo.AnimationPalette {
			get {
				RalteRex.IReadonlyRasterColorIndexProperty result;
				if(this._animationPalette == null){
					result = null;
					return result;
				}
				
				// Each read builds a new read-only index wrapper over the cached array, not over a
				// fresh toolkit copy.
				result = new RalteRex.ReadonlyRasterColorIndexProperty(this._animationPalette);
				return result;
			}
		}

		/// <summary>
		/// Reports the cached length, not a toolkit count. It is 0 while the cache is null; after
		/// GetAnimationPalette stores a 256-entry array it is 256.
		/// </summary>
		int PelbeTix.ICodecsGifImageInfo.AnimationPaletteCount { get{
			if(this._animationPalette != null){
				return this._animationPalette.Length;
			}
			
			return 0;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsImgInfo"), System.Runtime.InteropServices.Guid("01651078-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsImageInfo
	{
		Leadtools.Codecs.CodecsImageInfo _theObject;
		/// <summary>
		/// Palette cache filled only by GetPalette; Palette and PaletteCount read it and report
		/// null and 0 until then.
		/// </summary>
		Leadtools.RasterColor[] _palette;
		/// <summary>
		/// Unlike most wrappers here, the parameterless constructor creates a new toolkit
		/// CodecsImageInfo, so an instance created through COM is usable at once.
		/// </summary>
		public CodecsImageInfo(){
			this._theObject = new Leadtools.Codecs.CodecsImageInfo();
		}
		
		internal CodecsImageInfo(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsImageInfo)value;
			}
		}
		
		/// <summary>
		/// Each read calls the toolkit's Psd twice, once for the null test and once to wrap it, and
		/// returns a new wrapper each time. Tiff, Jpeg, Fax and Gif below follow the same shape.
		/// </summary>
		PelbeTix.CodecsPsdImageInfo PelbeTix.ICodecsImageInfo.Psd {
			get {
				PelbeTix.CodecsPsdImageInfo result;
				if(this._theObject.Psd == null){
					result = null;
					return result;
				}
				
				result = new PelbeTix.CodecsPsdImageInfo(this._theObject.Psd);
				return result;
			}
		}

		PelbeTix.CodecsTiffImageInfo PelbeTix.ICodecsImageInfo.Tiff {
			get {
				PelbeTix.CodecsTiffImageInfo result;
				if(this._theObject.Tiff == null){
					result = null;
					return result;
				}
				
				result = new PelbeTix.CodecsTiffImageInfo(this._theObject.Tiff);
				return result;
			}
		}

		PelbeTix.CodecsJpegImageInfo PelbeTix.ICodecsImageInfo.Jpeg {
			get {
				PelbeTix.CodecsJpegImageInfo result;
				if(this._theObject.Jpeg == null){
					result = null;
					return result;
				}
				
				result = new PelbeTix.CodecsJpegImageInfo(this._theObject.Jpeg);
				return result;
			}
		}

		PelbeTix.CodecsFaxImageInfo PelbeTix.ICodecsImageInfo.Fax {
			get {
				PelbeTix.CodecsFaxImageInfo result;
				if(this._theObject.Fax == null){
					result = null;
					return result;
				}
				
				result = new PelbeTix.CodecsFaxImageInfo(this._theObject.Fax);
				return result;
			}
		}

		PelbeTix.CodecsGifImageInfo PelbeTix.ICodecsImageInfo.Gif {
			get {
				PelbeTix.CodecsGifImageInfo result;
				if(this._theObject.Gif == null){
					result = null;
					return result;
				}
				
				result = new PelbeTix.CodecsGifImageInfo(this._theObject.Gif);
				return result;
			}
		}

		bool PelbeTix.ICodecsImageInfo.IsLink { get{
		
			return this._theObject.IsLink;
		}}

		bool PelbeTix.ICodecsImageInfo.HasAlpha { get{
		
			return this._theObject.HasAlpha;
		}}

		bool PelbeTix.ICodecsImageInfo.IsSigned { get{
		
			return this._theObject.IsSigned;
		}}

		bool PelbeTix.ICodecsImageInfo.IsRotated { get{
		
			return this._theObject.IsRotated;
		}}

		int PelbeTix.ICodecsImageInfo.YResolution { get{
		
			return this._theObject.YResolution;
		}}

		int PelbeTix.ICodecsImageInfo.XResolution { get{
		
			return this._theObject.XResolution;
		}}

		bool PelbeTix.ICodecsImageInfo.HasResolution { get{
		
			return this._theObject.HasResolution;
		}}

		int PelbeTix.ICodecsImageInfo.TotalPages { get{
		
			return this._theObject.TotalPages;
		}}

		int PelbeTix.ICodecsImageInfo.PageNumber { get{
		
			return this._theObject.PageNumber;
		}}

		/// <summary>
		/// The enum cast passes the toolkit value through by number; Order, ViewPerspective and
		/// Format below do the same with RalteRex enum types.
		/// </summary>
		PelbeTix.CodecsColorSpaceType PelbeTix.ICodecsImageInfo.ColorSpace { get{
		
			return (PelbeTix.CodecsColorSpaceType)this._theObject.ColorSpace;
		}}

		RalteRex.RasterByteOrder PelbeTix.ICodecsImageInfo.Order { get{
		
			return (RalteRex.RasterByteOrder)this._theObject.Order;
		}}

		RalteRex.RasterViewPerspective PelbeTix.ICodecsImageInfo.ViewPerspective { get{
		
			return (RalteRex.RasterViewPerspective)this._theObject.ViewPerspective;
		}}

		string PelbeTix.ICodecsImageInfo.Compression { get{
		
			return this._theObject.Compression;
		}}

		/// <summary>
		/// The explicit cast adapts the toolkit value to the int the interface declares. A value
		/// outside the Int32 range cannot be represented there; SizeDisk is handled the same way.
		/// </summary>
		int PelbeTix.ICodecsImageInfo.SizeMemory { get{
		
			return (int)this._theObject.SizeMemory;
		}}

		int PelbeTix.ICodecsImageInfo.SizeDisk { get{
		
			return (int)this._theObject.SizeDisk;
		}}

		int PelbeTix.ICodecsImageInfo.BytesPerLine { get{
		
			return this._theObject.BytesPerLine;
		}}

		int PelbeTix.ICodecsImageInfo.BitsPerPixel { get{
		
			return this._theObject.BitsPerPixel;
		}}

		int PelbeTix.ICodecsImageInfo.Height { get{
		
			return this._theObject.Height;
		}}

		int PelbeTix.ICodecsImageInfo.Width { get{
		
			return this._theObject.Width;
		}}

		string PelbeTix.ICodecsImageInfo.Name { get{
		
			return this._theObject.Name;
		}}

		RalteRex.RasterImageFormat PelbeTix.ICodecsImageInfo.Format { get{
		
			return (RalteRex.RasterImageFormat)this._theObject.Format;
		}}

		/// <summary>
		/// Clones through the toolkit and wraps the copy in a new wrapper. The clone does not share
		/// this instance's _palette: its palette cache starts null until GetPalette is called on
		/// it. A null clone is returned as null.
		/// </summary>
		PelbeTix.CodecsImageInfo PelbeTix.ICodecsImageInfo.Clone(){
			PelbeTix.CodecsImageInfo result;
			Leadtools.Codecs.CodecsImageInfo retVal;
			retVal = this._theObject.Clone();
			if(retVal == null){
				result = null;
				return result;
			}
			
			result = new PelbeTix.CodecsImageInfo(retVal);
			return result;
		}

		/// <summary>
		/// Fills _palette for Palette and PaletteCount, replacing any earlier copy. Toolkit errors
		/// surface as ArgumentException carrying only the message.
		/// </summary>
		void PelbeTix.ICodecsImageInfo.GetPalette(){
			try{
				this._palette = this._theObject.GetPalette();
			}
			catch(System.Exception e){
				throw new System.ArgumentException(e.Message);
			}
		}
		
		string PelbeTix.ICodecsImageInfo.ToString(){
			return this._theObject.ToString();
		}

		/// <summary>
		/// Disposes the wrapped toolkit object. The wrapper keeps its reference and its cached
		/// palette, so later member calls still go to the disposed object.
		/// </summary>
		void PelbeTix.ICodecsImageInfo.Dispose(){
			this._theObject.Dispose();
		}

		RalteRex.IReadonlyRasterColorIndexProperty PelbeTix.ICodecsImageInfo.Palette {
			get {
				RalteRex.IReadonlyRasterColorIndexProperty result;
				if(this._palette == null){
					result = null;
					return result;
				}
				
				// A new read-only wrapper over the cached array on every read.
				result = new RalteRex.ReadonlyRasterColorIndexProperty(this._palette);
				return result;
			}
		}

		/// <summary>
		/// For example, after GetPalette stores a 16-entry palette this returns 16; without a call
		/// it returns 0.
		/// </summary>
		int PelbeTix.ICodecsImageInfo.PaletteCount { get{
			if(this._palette != null){
				return this._palette.Length;
			}
			
			return 0;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJpegImgInfo"), System.Runtime.InteropServices.Guid("01651079-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsJpegImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsJpegImageInfo
	{
		Leadtools.Codecs.CodecsJpegImageInfo _theObject;
		public CodecsJpegImageInfo(){
		}
		
		internal CodecsJpegImageInfo(Object theObject){
			// Same casting rule as the other internal constructors: the argument must be a toolkit
			// CodecsJpegImageInfo or null.
			this._theObject = (Leadtools.Codecs.CodecsJpegImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsJpegImageInfo)value;
			}
		}
		
		bool PelbeTix.ICodecsJpegImageInfo.HasStamp { get{
		
			return this._theObject.HasStamp;
		}}

		bool PelbeTix.ICodecsJpegImageInfo.IsLossless { get{
		
			return this._theObject.IsLossless;
		}}

		bool PelbeTix.ICodecsJpegImageInfo.IsProgressive { get{
		
			return this._theObject.IsProgressive;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsPsdImgInfo"), System.Runtime.InteropServices.Guid("0165107A-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsPsdImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsPsdImageInfo
	{
		Leadtools.Codecs.CodecsPsdImageInfo _theObject;
		public CodecsPsdImageInfo(){
		}
		
		internal CodecsPsdImageInfo(Object theObject){
			// Reached through CodecsImageInfo.Psd, which passes the toolkit's Psd object in.
			this._theObject = (Leadtools.Codecs.CodecsPsdImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsPsdImageInfo)value;
			}
		}
		
		int PelbeTix.ICodecsPsdImageInfo.Layers { get{
		
			return this._theObject.Layers;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTiffImgInfo"), System.Runtime.InteropServices.Guid("0165107B-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsTiffImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsTiffImageInfo
	{
		Leadtools.Codecs.CodecsTiffImageInfo _theObject;
		public CodecsTiffImageInfo(){
		}
		
		internal CodecsTiffImageInfo(Object theObject){
			// Reached through CodecsImageInfo.Tiff, which passes the toolkit's Tiff object in.
			this._theObject = (Leadtools.Codecs.CodecsTiffImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsTiffImageInfo)value;
			}
		}
		
		int PelbeTix.ICodecsTiffImageInfo.ImageFileDirectoryOffset { get{
		
			// The explicit cast adapts the toolkit offset to the interface's int. An offset
			// outside the Int32 range cannot be represented there.
			return (int)this._theObject.ImageFileDirectoryOffset;
		}}

		bool PelbeTix.ICodecsTiffImageInfo.IsImageFileDirectoryOffsetValid { get{
		
			return this._theObject.IsImageFileDirectoryOffsetValid;
		}}

		bool PelbeTix.ICodecsTiffImageInfo.HasNoPalette { get{
		
			return this._theObject.HasNoPalette;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsFaxImgInfo"), System.Runtime.InteropServices.Guid("01651076-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsFaxImageInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsFaxImageInfo
	{
		Leadtools.Codecs.CodecsFaxImageInfo _theObject;
		public CodecsFaxImageInfo(){
		}
		
		internal CodecsFaxImageInfo(Object theObject){
			// Reached through CodecsImageInfo.Fax, which passes the toolkit's Fax object in.
			this._theObject = (Leadtools.Codecs.CodecsFaxImageInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsFaxImageInfo)value;
			}
		}
		
		bool PelbeTix.ICodecsFaxImageInfo.IsCompressed { get{
		
			return this._theObject.IsCompressed;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsExtension"), System.Runtime.InteropServices.Guid("01651061-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsExtension : RalteRex.ObjectSafety, PelbeTix.ICodecsExtension
	{
		Leadtools.Codecs.CodecsExtension _theObject;
		/// <summary>
		/// Holds the last copy made by Data and is overwritten on every read of Data.
		/// </summary>
		byte[] _data;
		public CodecsExtension(){
		}
		
		internal CodecsExtension(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsExtension)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsExtension)value;
			}
		}
		
		byte PelbeTix.ICodecsExtension.UCDefault { get{
		
			return this._theObject.UCDefault;
		}}

		System.Guid PelbeTix.ICodecsExtension.Clsid { get{
		
			return this._theObject.Clsid;
		}}

		int PelbeTix.ICodecsExtension.DataLength { get{
		
			return this._theObject.DataLength;
		}}

		/// <summary>
		/// Copies DataLength bytes from the toolkit's native pointer into a new managed array on
		/// every read, then wraps that array read-only. For example, with DataLength 16, the 16
		/// bytes starting at Data are copied. A negative length makes the allocation throw
		/// OverflowException, which, like any copy error, is rethrown as ArgumentException with
		/// only its message.
		/// </summary>
		RalteRex.IReadonlyByteIndexProperty PelbeTix.ICodecsExtension.Data {
			get {
				try{
					System.IntPtr ptr;
					ptr = this._theObject.Data;
					_data = new byte[this._theObject.DataLength];
					System.Runtime.InteropServices.Marshal.Copy(ptr, _data, 0, this._theObject.DataLength);
					return new RalteRex.ReadonlyByteIndexProperty(_data);
				}
				catch(System.Exception e){
					throw new System.ArgumentException(e.Message);
				}
			}
		}

		string PelbeTix.ICodecsExtension.Name { get{
		
			return this._theObject.Name;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsExtensionLst"), System.Runtime.InteropServices.Guid("01651062-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsExtensionList : RalteRex.ObjectSafety, PelbeTix.ICodecsExtensionList
	{
		Leadtools.Codecs.CodecsExtensionList _theObject;
		/// <summary>
		/// Cache of toolkit extensions, filled by GetExtensions or replaced by the ExtensionsCount
		/// setter. It stays null until either runs.
		/// </summary>
		Leadtools.Codecs.CodecsExtension[] _codecsExtension;
		public CodecsExtensionList(){
		}
		
		internal CodecsExtensionList(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsExtensionList)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsExtensionList)value;
			}
		}
		
		PelbeTix.CodecsExtensionListFlags PelbeTix.ICodecsExtensionList.Flags { get{
		
			return (PelbeTix.CodecsExtensionListFlags)this._theObject.Flags;
		}}

		/// <summary>
		/// Must run before Extensions or ExtensionsCount report toolkit data; errors surface as
		/// ArgumentException carrying the toolkit message.
		/// </summary>
		void PelbeTix.ICodecsExtensionList.GetExtensions(){
			try{
				this._codecsExtension = this._theObject.GetExtensions();
			}
			catch(System.Exception e){
				throw new System.ArgumentException(e.Message);
			}
		}
		
		/// <summary>
		/// Creates the stamp through the toolkit and wraps it in a new RalteRex.RasterImage; a null
		/// result is returned as null.
		/// </summary>
		RalteRex.RasterImage PelbeTix.ICodecsExtensionList.CreateStamp(){
			RalteRex.RasterImage result;
			Leadtools.RasterImage retVal;
			retVal = this._theObject.CreateStamp();
			if(retVal == null){
				result = null;
				return result;
			}
			
			result = new RalteRex.RasterImage(retVal);
			return result;
		}

		/// <summary>
		/// Forwards the stream index unchanged and wraps whatever buffer the toolkit returns in a
		/// new RalteRex.RasterNativeBuffer.
		/// </summary>
		RalteRex.RasterNativeBuffer PelbeTix.ICodecsExtensionList.GetAudioData(int stream){
			RalteRex.RasterNativeBuffer result;
			Leadtools.RasterNativeBuffer retVal;
			retVal = this._theObject.GetAudioData(stream);
			result = new RalteRex.RasterNativeBuffer(retVal);
			return result;
		}

		/// <summary>
		/// Disposes the wrapped toolkit list. The cached extension array is kept as it is.
		/// </summary>
		void PelbeTix.ICodecsExtensionList.Dispose(){
			this._theObject.Dispose();
		}

		PelbeTix.ICodecsExtensionIndexProperty PelbeTix.ICodecsExtensionList.Extensions {
			get {
				PelbeTix.ICodecsExtensionIndexProperty result;
				if(this._codecsExtension == null){
					result = null;
					return result;
				}
				
				// A new index wrapper over the cached toolkit array on every read; the array holds
				// toolkit CodecsExtension objects as GetExtensions returned them.
				result = new PelbeTix.CodecsExtensionIndexProperty(this._codecsExtension);
				return result;
			}
		}

		/// <summary>
		/// Length of the cache: 0 before GetExtensions, or the size last set through this property.
		/// </summary>
		int PelbeTix.ICodecsExtensionList.ExtensionsCount { get{
			if(this._codecsExtension != null){
				return this._codecsExtension.Length;
			}
			
			return 0;
		} set{
		
			// Replaces the cache with a new array of the given length whose elements are all null,
			// dropping any extensions fetched earlier. For example, setting 3 makes
			// ExtensionsCount 3 and Extensions hold three nulls. A negative value throws
			// OverflowException.
			this._codecsExtension = new Leadtools.Codecs.CodecsExtension[value];
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsStartDecmprsOpts"), System.Runtime.InteropServices.Guid("01651069-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsStartDecompressOptions : RalteRex.ObjectSafety, PelbeTix.ICodecsStartDecompressOptions
	{
		Leadtools.Codecs.CodecsStartDecompressOptions _theObject;
		/// <summary>
		/// Palette cache shared by GetPalette, SetPalette, Palette and PaletteCount; null until
		/// GetPalette or the PaletteCount setter runs.
		/// </summary>
		Leadtools.RasterColor[] _palette;
		/// <summary>
		/// Color-mask cache shared by GetColorMask, SetColorMask, ColorMask and ColorMaskCount;
		/// null until one of them fills it.
		/// </summary>
		int[] _colorMask;
		public CodecsStartDecompressOptions(){
		}
		
		internal CodecsStartDecompressOptions(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsStartDecompressOptions)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsStartDecompressOptions)value;
			}
		}
		
		/// <summary>
		/// The getter and setter cast by numeric value between the PelbeTix and toolkit enums, as
		/// do the other enum-typed options below.
		/// </summary>
		PelbeTix.CodecsPlanarConfiguration PelbeTix.ICodecsStartDecompressOptions.PlanarConfiguration { get{
			return (PelbeTix.CodecsPlanarConfiguration)this._theObject.PlanarConfiguration;
		} set{
		
			this._theObject.PlanarConfiguration = (Leadtools.Codecs.CodecsPlanarConfiguration)value;
		}}

		PelbeTix.CodecsTiffPhotometricInterpretation PelbeTix.ICodecsStartDecompressOptions.TiffPhotometricInterpretation { get{
			return (PelbeTix.CodecsTiffPhotometricInterpretation)this._theObject.TiffPhotometricInterpretation;
		} set{
		
			this._theObject.TiffPhotometricInterpretation = (Leadtools.Codecs.CodecsTiffPhotometricInterpretation)value;
		}}

		bool PelbeTix.ICodecsStartDecompressOptions.UsePalette { get{

			return this._theObject.UsePalette;
		} set{
		
			this._theObject.UsePalette = value;
		}}

		bool PelbeTix.ICodecsStartDecompressOptions.Pad4 { get{

			return this._theObject.Pad4;
		} set{
		
			this._theObject.Pad4 = value;
		}}

		bool PelbeTix.ICodecsStartDecompressOptions.LeastSignificantBitFirst { get{
			return this._theObject.LeastSignificantBitFirst;
		} set{
			this._theObject.LeastSignificantBitFirst = value;
		}}

		int PelbeTix.ICodecsStartDecompressOptions.YResolution { get{
			return this._theObject.YResolution;
		} set{
			this._theObject.YResolution = value;
		}}

		int PelbeTix.ICodecsStartDecompressOptions.XResolution { get{
			return this._theObject.XResolution;
		} set{
			this._theObject.XResolution = value;
		}}

		PelbeTix.CodecsLoadByteOrder PelbeTix.ICodecsStartDecompressOptions.LoadOrder { get{
			return (PelbeTix.CodecsLoadByteOrder)this._theObject.LoadOrder;
		} set{
		
			this._theObject.LoadOrder = (Leadtools.Codecs.CodecsLoadByteOrder)value;
		}}

		RalteRex.RasterByteOrder PelbeTix.ICodecsStartDecompressOptions.RawOrder { get{
			return (RalteRex.RasterByteOrder)this._theObject.RawOrder;
		} set{
		
			// The setter casts the RalteRex enum to the toolkit's RasterByteOrder by numeric
			// value, without range checking.
			this._theObject.RawOrder = (Leadtools.RasterByteOrder)value;
		}}

		RalteRex.RasterViewPerspective PelbeTix.ICodecsStartDecompressOptions.ViewPerspective { get{
			return (RalteRex.RasterViewPerspective)this._theObject.ViewPerspective;
		} set{
		
			this._theObject.ViewPerspective = (Leadtools.RasterViewPerspective)value;
		}}

		int PelbeTix.ICodecsStartDecompressOptions.BitsPerPixel { get{
			return this._theObject.BitsPerPixel;
		} set{
			this._theObject.BitsPerPixel = value;
		}}

		int PelbeTix.ICodecsStartDecompressOptions.Height { get{
			return this._theObject.Height;
		} set{
			this._theObject.Height = value;
		}}

		int PelbeTix.ICodecsStartDecompressOptions.Width { get{
			return this._theObject.Width;
		} set{
			this._theObject.Width = value;
		}}

		RalteRex.RasterImageFormat PelbeTix.ICodecsStartDecompressOptions.Format { get{
			return (RalteRex.RasterImageFormat)this._theObject.Format;
		} set{
			this._theObject.Format = (Leadtools.RasterImageFormat)value;
		}}

		PelbeTix.CodecsStartDecompressDataType PelbeTix.ICodecsStartDecompressOptions.DataType { get{
			return (PelbeTix.CodecsStartDecompressDataType)this._theObject.DataType;
		} set{
		
			this._theObject.DataType = (Leadtools.Codecs.CodecsStartDecompressDataType)value;
		}}

		/// <summary>
		/// Each read wraps the toolkit's static Empty value in a new wrapper. This instance's own
		/// options are not consulted.
		/// </summary>
		PelbeTix.CodecsStartDecompressOptions PelbeTix.ICodecsStartDecompressOptions.Empty { get{
			return new PelbeTix.CodecsStartDecompressOptions(Leadtools.Codecs.CodecsStartDecompressOptions.Empty);
		}}

		/// <summary>
		/// Copies the toolkit palette into _palette, replacing whatever PaletteCount allocated.
		/// Errors surface as ArgumentException carrying the message.
		/// </summary>
		void PelbeTix.ICodecsStartDecompressOptions.GetPalette(){
			try{
				this._palette = this._theObject.GetPalette();
			}
			catch(System.Exception ex){
				throw new System.ArgumentException(ex.Message);
			}
		}
		
		/// <summary>
		/// Sends whatever _palette holds at the time of the call. GetPalette or the PaletteCount
		/// setter must have run first for the array to be non-null; otherwise null is passed to the
		/// toolkit.
		/// </summary>
		void PelbeTix.ICodecsStartDecompressOptions.SetPalette(){
			try{
				this._theObject.SetPalette(this._palette);
			}
			catch(System.Exception ex){
				throw new System.ArgumentException(ex.Message);
			}
		}
		
		/// <summary>
		/// Copies the toolkit color mask into _colorMask, replacing any array sized by
		/// ColorMaskCount.
		/// </summary>
		void PelbeTix.ICodecsStartDecompressOptions.GetColorMask(){
			try{
				this._colorMask = this._theObject.GetColorMask();
			}
			catch(System.Exception ex){
				throw new System.ArgumentException(ex.Message);
			}
		}
		
		/// <summary>
		/// Sends the current _colorMask to the toolkit; it is null unless GetColorMask or the
		/// ColorMaskCount setter has run.
		/// </summary>
		void PelbeTix.ICodecsStartDecompressOptions.SetColorMask(){
			try{
				this._theObject.SetColorMask(this._colorMask);
			}
			catch(System.Exception ex){
				throw new System.ArgumentException(ex.Message);
			}
		}
		
		RalteRex.IRasterColorIndexProperty PelbeTix.ICodecsStartDecompressOptions.Palette {
			get {
				RalteRex.IRasterColorIndexProperty result;
				if(this._palette == null){
					result = null;
					return result;
				}
				
				// Uses the writable index wrapper, unlike the read-only ones in the info classes,
				// because this cache can be sent back with SetPalette.
				result = new RalteRex.RasterColorIndexProperty(this._palette);
				return result;
			}
		}

		int PelbeTix.ICodecsStartDecompressOptions.PaletteCount { get{
			if(this._palette != null){
				return this._palette.Length;
			}
			
			return 0;
		} set{
		
			// Replaces the cache with a new array of that many default RasterColor elements,
			// discarding any palette read by GetPalette. A negative value throws
			// OverflowException.
			this._palette = new Leadtools.RasterColor[value];
		}}

		RalteRex.IInt32IndexProperty PelbeTix.ICodecsStartDecompressOptions.ColorMask {
			get {
				RalteRex.IInt32IndexProperty result;
				if(this._colorMask == null){
					result = null;
					return result;
				}
				
				result = new RalteRex.Int32IndexProperty(this._colorMask);
				return result;
			}
		}

		int PelbeTix.ICodecsStartDecompressOptions.ColorMaskCount { get{
			if(this._colorMask != null){
				return this._colorMask.Length;
			}
			
			return 0;
		} set{
		
			// For example, setting 3 gives three zero masks that SetColorMask would send as they
			// are. A negative value throws OverflowException.
			this._colorMask = new int[value];
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsOverlayData"), System.Runtime.InteropServices.Guid("0165106E-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsOverlayData : RalteRex.ObjectSafety, PelbeTix.ICodecsOverlayData
	{
		Leadtools.Codecs.CodecsOverlayData _theObject;
		/// <summary>
		/// Like CodecsImageInfo, the parameterless constructor creates a new toolkit object so the
		/// data can be filled in directly.
		/// </summary>
		public CodecsOverlayData(){
			this._theObject = new Leadtools.Codecs.CodecsOverlayData();
		}
		
		internal CodecsOverlayData(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsOverlayData)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsOverlayData)value;
			}
		}
		
		RalteRex.RasterImage PelbeTix.ICodecsOverlayData.Image { 
			
			// Each read wraps the toolkit image in a new RalteRex.RasterImage; null stays null.
			get {
				RalteRex.RasterImage result;
				if(this._theObject.Image == null){
					result = null;
					return result;
				}
				
				result = new RalteRex.RasterImage(this._theObject.Image);
				return result;
			} 
			
			// Unwraps the RalteRex image through TheObject. Null clears the toolkit image; a
			// TheObject that is not a Leadtools.RasterImage throws InvalidCastException.
			set{
				this._theObject.Image = value == null ? null : (Leadtools.RasterImage)value.TheObject;
			}
		}

		int PelbeTix.ICodecsOverlayData.InfoYResolution { get{
			return this._theObject.InfoYResolution;
		} set{
			this._theObject.InfoYResolution = value;
		}}

		int PelbeTix.ICodecsOverlayData.InfoXResolution { get{
			return this._theObject.InfoXResolution;
		} set{
			this._theObject.InfoXResolution = value;
		}}

		int PelbeTix.ICodecsOverlayData.InfoHeight { get{
			return this._theObject.InfoHeight;
		} set{
			this._theObject.InfoHeight = value;
		}}

		int PelbeTix.ICodecsOverlayData.InfoWidth { get{
			return this._theObject.InfoWidth;
		} set{
			this._theObject.InfoWidth = value;
		}}

		/// <summary>
		/// Read-only here, while the Info* size and resolution values above can be both read and
		/// set.
		/// </summary>
		bool PelbeTix.ICodecsOverlayData.Info { get{
		
			return this._theObject.Info;
		}}

		int PelbeTix.ICodecsOverlayData.PageNumber { get{
		
			return this._theObject.PageNumber;
		}}

		string PelbeTix.ICodecsOverlayData.FileName { get{
		
			return this._theObject.FileName;
		}}
	}
}

namespace PelbeTix
{
	[System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsPsdLayerInfo"), System.Runtime.InteropServices.Guid("01651071-B1BA-11CE-ABC6-F5B2E79D9E3F"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true)]
	public class CodecsPsdLayerInfo : RalteRex.ObjectSafety, PelbeTix.ICodecsPsdLayerInfo
	{
		Leadtools.Codecs.CodecsPsdLayerInfo _theObject;
		/// <summary>
		/// Blend-mode-key cache shared by GetBlendModeKey, SetBlendModeKey, BlendModeKey and
		/// BlendModeKeyCount; null until filled.
		/// </summary>
		byte[] _blendModeKey;
		public CodecsPsdLayerInfo(){
			// Creates a new toolkit layer info so a COM-created instance can be filled in and
			// passed on.
			this._theObject = new Leadtools.Codecs.CodecsPsdLayerInfo();
		}
		
		internal CodecsPsdLayerInfo(Object theObject){
			this._theObject = (Leadtools.Codecs.CodecsPsdLayerInfo)theObject;
		}
		
		public virtual Object TheObject{
			get{
				return this._theObject;
			}
			internal set{
				this._theObject = (Leadtools.Codecs.CodecsPsdLayerInfo)value;
			}
		}
		
		string PelbeTix.ICodecsPsdLayerInfo.Name { get{ return this._theObject.Name; } set{ this._theObject.Name = value; } }

		RalteRex.RasterImage PelbeTix.ICodecsPsdLayerInfo.MaskImage {
			
			// Each read wraps the toolkit mask image in a new RalteRex.RasterImage; null stays
			// null.
			get {
				RalteRex.RasterImage result;
				if(this._theObject.MaskImage == null){
					result = null;
					return result;
				}
				
				result = new RalteRex.RasterImage(this._theObject.MaskImage);
				return result;
			}
			
			// Same unwrapping rule as the overlay image: null clears the mask, and any other
			// TheObject must be a Leadtools.RasterImage.
			set{
				this._theObject.MaskImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
			}
		}

		bool PelbeTix.ICodecsPsdLayerInfo.LoadMaskImage { get{ return this._theObject.LoadMaskImage; } set{ this._theObject.LoadMaskImage = value; } }

		byte PelbeTix.ICodecsPsdLayerInfo.Clipping { get{ return this._theObject.Clipping; } set{ this._theObject.Clipping = value; } }

		byte PelbeTix.ICodecsPsdLayerInfo.Opacity { get{ return this._theObject.Opacity; } set{ this._theObject.Opacity = value; } }

		int PelbeTix.ICodecsPsdLayerInfo.Top { get{ return this._theObject.Top; } set{ this._theObject.Top = value; } }

		int PelbeTix.ICodecsPsdLayerInfo.Left { get{ return this._theObject.Left; } set{ this._theObject.Left = value; } }

		/// <summary>
		/// Copies the toolkit key bytes into the cache, replacing any array sized by
		/// BlendModeKeyCount. Errors surface as ArgumentException.
		/// </summary>
		void PelbeTix.ICodecsPsdLayerInfo.GetBlendModeKey(){
			try{
				this._blendModeKey = this._theObject.GetBlendModeKey();
			}
			catch(System.Exception e){
				throw new System.ArgumentException(e.Message);
			}
		}
		
		/// <summary>
		/// Sends the cached bytes as they stand; without a prior GetBlendModeKey or
		/// BlendModeKeyCount assignment the field is null.
		/// </summary>
		void PelbeTix.ICodecsPsdLayerInfo.SetBlendModeKey(){
			try{
				this._theObject.SetBlendModeKey(this._blendModeKey);
			}
			catch(System.Exception e){
				throw new System.ArgumentException(e.Message);
			}
		}
		
		RalteRex.IByteIndexProperty PelbeTix.ICodecsPsdLayerInfo.BlendModeKey {
			get {
				RalteRex.IByteIndexProperty result;
				if(this._blendModeKey == null){
					result = null;
					return result;
				}
				
				// A writable byte index wrapper over the cached array, since the cache can be sent
				// back with SetBlendModeKey.
				result = new RalteRex.ByteIndexProperty(this._blendModeKey);
				return result;
			}
		}

		/// <summary>
		/// 0 while the cache is null; otherwise the cached array's length.
		/// </summary>
		int PelbeTix.ICodecsPsdLayerInfo.BlendModeKeyCount { get{
			if(this._blendModeKey != null){
				return this._blendModeKey.Length;
			}
			
			return 0;
		} set{
		
			// For example, setting 4 gives a four-byte array of zeros, dropping any key read
			// earlier. A negative value throws OverflowException.
			this._blendModeKey = new byte[value];
		}}
	}
}
