/*
 * Declares the COM-visible contracts through which COM and script clients reach the TWAIN interop
 * classes: capability containers, transfer and image settings, exception data, JPEG compression
 * tables and indexed collection wrappers. Each interface carries a fixed Guid and each member a
 * fixed DispId. Those numbers form the binary contract that registered and late-bound clients use,
 * so changing either breaks existing callers. Most interfaces are IDispatch-only and are reached
 * by late binding; the four named IndexPropertyInterface are dual. A capability is read through
 * ITwainCapability, and its enumeration, one-value and range views hand out ITwainItemValue
 * objects that tag their payload with a TwainItemType.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

#pragma warning disable 1591
namespace VALNODEXTwainInterop
{
	/// <summary>
	/// Exposes one capability through each of the four container shapes of the TWAIN model (range,
	/// array, enumeration, one value) plus its base fields. DispIds here begin at 2, and clients
	/// binding by id must use the numbers exactly as declared.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
	[Guid("016502B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                   //TwainCapability
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainCapability
	{
		[DispId(2)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		TwainRangeCapability RangeCapability
		{
			get;
		}

		[DispId(3)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		TwainArrayCapability ArrayCapability
		{
			get;
		}

		[DispId(4)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		TwainEnumerationCapability EnumerationCapability
		{
			get;
		}

		[DispId(5)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		TwainOneValueCapability OneValueCapability
		{
			get;
		}

		/// <summary>
		/// In the TWAIN model, a capability's container type decides which of the four container
		/// views above actually carries its values.
		/// </summary>
		[DispId(6)]
		TwainCapabilityBase Information
		{
			get;
		}

		/// <summary>
		/// Declared on the dispatch interface because IDispatch clients see only the members listed
		/// here. This is how late-bound callers reach Dispose; the CA1063 suppression covers
		/// declaring it outside IDisposable.
		/// </summary>
		[DispId(7)]
		[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
		void Dispose();
	}

	/// <summary>
	/// Holds the two descriptors shared by every capability: the container shape and the capability
	/// identifier. Both are settable, so a caller can fill them in before handing the object on.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
	[Guid("016502B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                  //TwainCapabilityBase
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainCapabilityBase
	{
		[DispId(1)]
		TwainContainerType ContainerType
		{
			get;
			set;
		}

		[DispId(2)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		TwainCapabilityType Type
		{
			get;
			set;
		}
	}

	/// <summary>
	/// A dual interface, so it can be bound early through the vtable or late through IDispatch. The
	/// arrays are passed by ref, which marshals them as SAFEARRAYs the way COM clients pass arrays.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type")]
	[Guid("0165024E-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                          //TwainCapabilityTypeIndexPropertyInterface
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ITwainCapabilityTypeIndexPropertyInterface  //for internal use only
	{
		// Indexer properties
		[DispId(1)]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		TwainCapabilityType this[int Index]
		{
			get;
			set;
		}

		// Instance methods
		[DispId(2)]
		void CopyFrom(
			ref TwainCapabilityType[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// In both copy methods the integers are named as source start, destination start and
		/// element count, in that order, even though the array swaps role between CopyFrom and
		/// CopyTo.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref TwainCapabilityType[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}

	/// <summary>
	/// Groups the settings for moving scanned data out of the source: target file name and format,
	/// the transfer mechanism, and the memory-buffer options.
	/// </summary>
	[Guid("016502B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainDataTransferProperties //TwainDataTransferProperties
	{
		[DispId(1)]
		[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", MessageId = "FileName")]
		string FileName
		{
			get;
			set;
		}

		[DispId(2)]
		bool DumpMemoryBuffersToFile
		{
			get;
			set;
		}

		[DispId(3)]
		bool AppendToFile
		{
			get;
			set;
		}


		[DispId(4)]
		bool SaveToOneFile
		{
			get;
			set;
		}

		[DispId(5)]
		int MemoryBufferSize
		{
			get;
			set;
		}

		[DispId(6)]
		TwainFileFormat ScanFileFormat
		{
			get;
			set;
		}

		/// <summary>
		/// This property is typed TwainTransferMechanism, while the same-named property on
		/// ITwainFastConfiguration uses TwainTransferMode. A value read from one cannot be assigned
		/// to the other without conversion.
		/// </summary>
		[DispId(7)]
		TwainTransferMechanism TransferMechanism
		{
			get;
			set;
		}

		[DispId(8)]
		TwainCompressionMode BufferedMemoryCompression
		{
			get;
			set;
		}

		[DispId(9)]
		TwainDataTransferFillOrder FillOrder
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only. COM clients obtain an instance through Empty but cannot assign one, and it
		/// returns the concrete class rather than the interface.
		/// </summary>
		[DispId(10)]
		TwainDataTransferProperties Empty
		{
			get;
		}
	}

	/// <summary>
	/// The channel DispIds run in reverse of the channel numbers: Channel3 is 1, Channel2 is 2,
	/// Channel1 is 3, and Index follows as 4.
	/// </summary>
	[Guid("016502C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainElement8	//TwainElement8
	{
		[DispId(1)]
		int Channel3
		{
			get;
			set;
		}

		[DispId(2)]
		int Channel2
		{
			get;
			set;
		}

		[DispId(3)]
		int Channel1
		{
			get;
			set;
		}

		[DispId(4)]
		int Index
		{
			get;
			set;
		}

		[DispId(5)]
		TwainElement8 Empty
		{
			get;
		}
	}

	/// <summary>
	/// CopyFrom takes a TwainElement8[] but CopyTo takes an ITwainElement8[], so the two calls need
	/// differently typed arrays.
	/// </summary>
	[Guid("01650252-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                                          //TwainElement8IndexPropertyInterface
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ITwainElement8IndexPropertyInterface //for internal use only
	{
		// Indexer properties
		[DispId(1)]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		TwainElement8 this[int Index]
		{
			get;
			set;
		}


		// Instance methods
		[DispId(2)]
		void CopyFrom(
			ref TwainElement8[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		[DispId(3)]
		void CopyTo(
			ref ITwainElement8[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}

	/// <summary>
	/// Models a TWAIN enumeration container: a list of Count values of one ItemType, with the
	/// default and current entries given by position.
	/// </summary>
	[Guid("016502B5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainEnumerationCapability //TwainEnumerationCapability
	{
		/// <summary>
		/// In the TWAIN enumeration container, DefaultIndex and CurrentIndex are positions in the
		/// value list rather than values. For example, with Count 3 holding 100, 200 and 300, a
		/// CurrentIndex of 1 means the current value is 200.
		/// </summary>
		[DispId(1)]
		int DefaultIndex
		{
			get;
			set;
		}

		[DispId(2)]
		int CurrentIndex
		{
			get;
			set;
		}

		[DispId(3)]
		int Count
		{
			get;
			set;
		}

		[DispId(4)]
		TwainItemType ItemType
		{
			get;
			set;
		}

		/// <summary>
		/// Values are read and written by position through this pair. Each returned ITwainItemValue
		/// carries its own ItemType alongside the container's.
		/// </summary>
		[DispId(5)]
		ITwainItemValue GetValue(int index);

		[DispId(6)]
		void SetValue(int index, ITwainItemValue value);
	}


	/// <summary>
	///	Provides exception information from the Twain Twain* Objects.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Message")]
	[Guid("016502B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]							        //TwainException
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainException
	{
		/// <summary>
		/// COM creates objects only through a parameterless constructor, so these Ctor overloads
		/// let COM clients initialise an exception after creation. Each overload has its own DispId
		/// so it stays separately addressable.
		/// </summary>
		[DispId(1)]
		void Ctor(TwainExceptionCode code);

		[DispId(2)]
		void Ctor(string message, TwainExceptionCode code);

		[DispId(3)]
		void Ctor(string message, Exception inner);

		[DispId(4)]
		void Ctor(string message);

		/// <summary>
		/// Message is read-only while Code is settable, so a caller can change the code after one
		/// of the Ctor calls.
		/// </summary>
		[DispId(6)]
		string Message
		{
			get;
		}

		[DispId(7)]
		TwainExceptionCode Code
		{
			get;
			set;
		}

		/// <summary>
		/// Mirrors ISerializable.GetObjectData. The CA1062 suppressions cover the SerializationInfo
		/// and StreamingContext arguments not being validated at this interface.
		/// </summary>
		[DispId(8)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliconmethods", MessageId = "1")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliconmethods", MessageId = "2")]
		void GetObjectData(SerializationInfo info, StreamingContext context);

		/// <summary>
		/// This pair maps a TwainExceptionCode to its text and back. SetCodeMessage lets callers
		/// replace the wording that GetCodeMessage returns for a code.
		/// </summary>
		[DispId(9)]
		string GetCodeMessage(TwainExceptionCode code);

		[DispId(10)]
		void SetCodeMessage(TwainExceptionCode code, string message);
	}

	/// <summary>
	/// Ctor(count) stands in for a sized constructor, because COM creation passes no arguments.
	/// Count and GetInformation(index) then read the entries, and Dispose is listed so late-bound
	/// clients can reach it.
	/// </summary>
	[Guid("016502B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainExtraImageInformation	//TwainExtraImageInformation
	{
		[DispId(1)]
		void Ctor(int count);

		[DispId(2)]
		int Count
		{
			get;
		}

		[DispId(3)]
		TwainInformation GetInformation(int index);

		[DispId(4)]
		void Dispose();
	}

	/// <summary>
	///	Provides structure for configuring Twain Acquire parameters for fast acquire
	/// </summary>
	[Guid("016502B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                   //TwainFastConfiguration
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainFastConfiguration
	{
		/// <summary>
		/// Success and Default are read-only; the remaining fields are settable so a configuration
		/// can be built by hand.
		/// </summary>
		[DispId(1)]
		bool Success
		{
			get;
		}

		[DispId(2)]
		int BitsPerPixel
		{
			get;
			set;
		}

		[DispId(3)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "time")]
		int RequiredTime
		{
			get;
			set;
		}

		[DispId(4)]
		int BufferSize
		{
			get;
			set;
		}

		/// <summary>
		/// The image format comes from the RalteRex namespace rather than this one, so this
		/// interface depends on that assembly's RasterImageFormat type.
		/// </summary>
		[DispId(5)]
		RalteRex.RasterImageFormat ImageFormat
		{
			get;
			set;
		}

		[DispId(6)]
		TwainTransferMode TransferMechanism
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only and typed as the concrete class. The suppressions cover both Default and
		/// Property being language keywords.
		/// </summary>
		[DispId(7)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Default")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Default")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Property")]
		TwainFastConfiguration Default
		{
			get;
		}
	}

	/// <summary>
	/// Interface of of the collection class for Twain* Objects
	/// </summary>
	[Guid("01650250-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                          // TwainFastConfigurationIndexPropertyInterface
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ITwainFastConfigurationIndexPropertyInterface        //for internal use only
	{
		// Indexer properties
		[DispId(1)]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		TwainFastConfiguration this[int Index]
		{
			// Indexed access to fast configurations by integer position, exposed as a dual
			// interface like the other index wrappers.
			get;
			set;
		}

		// Instance methods
		[DispId(2)]
		void CopyFrom(
			ref TwainFastConfiguration[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// CopyTo fills an ITwainFastConfiguration[] while CopyFrom reads a
		/// TwainFastConfiguration[], so callers need two array types for a round trip.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref ITwainFastConfiguration[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}

	/// <summary>
	/// The members follow the fields of the TWAIN file-system structure: input and output names,
	/// recursion, file format and size, time stamps, free space, file and snippet counts, and
	/// device group mask. DispIds start at 2.
	/// </summary>
	[Guid("016502BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainFileSystem //TwainFileSystem 
	{
		[DispId(2)]
		int DeviceGroupMask
		{
			get;
			set;
		}

		[DispId(3)]
		int NumberOfAudioSnippets
		{
			get;
			set;
		}

		[DispId(4)]
		int NumberOfFiles
		{
			get;
			set;
		}

		[DispId(5)]
		int NewImageSize
		{
			get;
			set;
		}

		[DispId(6)]
		int FreeSpace
		{
			get;
			set;
		}

		/// <summary>
		/// Time stamps are carried as strings, as in TWAIN, not as DateTime, so nothing here parses
		/// or checks their format.
		/// </summary>
		[DispId(7)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "/")]
		string ModifiedTimeDate
		{
			get;
			set;
		}

		[DispId(8)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "/")]
		string CreateTimeDate
		{
			get;
			set;
		}

		[DispId(9)]
		int FileSize
		{
			get;
			set;
		}

		[DispId(10)]
		TwainFileFormat FileFormat
		{
			get;
			set;
		}

		[DispId(11)]
		bool Recursive
		{
			get;
			set;
		}

		[DispId(12)]
		[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
		string OutputName
		{
			get;
			set;
		}

		/// <summary>
		/// InputName and OutputName are plain strings; the CA1056 suppressions cover not using Uri
		/// for them.
		/// </summary>
		[DispId(13)]
		[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Input")]
		string InputName
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides result of Twain Find Fast Config Operation
	/// </summary>
	[Guid("016502BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]                              //TwainFindFastConfigurationResult
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainFindFastConfigurationResult
	{
		/// <summary>
		/// Best Configuration Found
		/// </summary>
		[DispId(1)]
		TwainFastConfiguration Best
		{
			get;
		}

		/// <summary>
		/// An array of configuration found
		/// </summary>
		[DispId(2)]
		IReadonlyTwainFastConfigurationInterface Tested
		{
			// Tested is a read-only collection interface, while Best is returned as the concrete
			// class.
			get;
		}

		/// <summary>
		/// Number of items in the array of configuration array
		/// </summary>
		[DispId(3)]
		int TestedCount
		{
			get;
		}
	}

	/// <summary>
	///	Provides structure for holding the rectangle of the image location Left, Top, Right, Bottom
	/// </summary>
	[Guid("016502BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                  //TwainFrame
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainFrame
	{
		/// <summary>
		/// DispIds run Bottom, Right, Top, Left (1 to 4), the reverse of the summary's order, and
		/// clients binding by id must use these numbers.
		/// </summary>
		[DispId(1)]
		float BottomMargin
		{
			get;
			set;
		}

		[DispId(2)]
		float RightMargin
		{
			get;
			set;
		}

		[DispId(3)]
		float TopMargin
		{
			get;
			set;
		}

		[DispId(4)]
		float LeftMargin
		{
			get;
			set;
		}

		[DispId(5)]
		TwainFrame Empty
		{
			get;
		}
	}

	

	/// <summary>
	/// Provides Access to image effects properties
	/// </summary>
	[Guid("016502BD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainImageEffects
	{
		/// <summary>
		/// Highlight is DispId 1 here but 5 on ITwainImageEffectsProperties, while Contrast and
		/// Brightness keep ids 2 and 3 on both, so ids cannot be reused across the two interfaces.
		/// </summary>
		[DispId(1)]
		float Highlight
		{
			get;
			set;
		}

		[DispId(2)]
		float Contrast
		{
			get;
			set;
		}

		[DispId(3)]
		float Brightness
		{
			get;
			set;
		}

		[DispId(4)]
		TwainImageEffectsFlags Flags
		{
			get;
			set;
		}

		[DispId(5)]
		TwainImageEffects Empty
		{
			get;
		}
	}

	/// <summary>
	/// Extends the effect fields with shadow, halftone name, color scheme and pixel flavor.
	/// Halftone is a string, not an enumeration.
	/// </summary>
	[Guid("016502CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainImageEffectsProperties //TwainImageEffectsProperties
	{
		[DispId(1)]
		string Halftone
		{
			get;
			set;
		}

		[DispId(2)]
		float Contrast
		{
			get;
			set;
		}

		[DispId(3)]
		float Brightness
		{
			get;
			set;
		}

		[DispId(4)]
		float Shadow
		{
			get;
			set;
		}

		[DispId(5)]
		float Highlight
		{
			get;
			set;
		}

		[DispId(6)]
		TwainColorScheme ColorScheme
		{
			get;
			set;
		}

		[DispId(7)]
		TwainImagePixelFlavor PixelFlavor
		{
			get;
			set;
		}

		[DispId(8)]
		TwainImageEffectsProperties Empty
		{
			get;
		}
	}

	/// <summary>
	/// Provides Access to image resolution properties
	/// </summary>
	[Guid("016502BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainImageResolutionProperties //TwainImageResolutionProperties 
	{
		/// <summary>
		/// Margin DispIds here run Bottom, Top, Right, Left, unlike ITwainFrame where Right is 2
		/// and Top is 3. Late-bound code must not share ids between the two.
		/// </summary>
		[DispId(1)]
		float BottomMargin
		{
			get;
			set;
		}

		[DispId(2)]
		float TopMargin
		{
			get;
			set;
		}

		[DispId(3)]
		float RightMargin
		{
			get;
			set;
		}

		[DispId(4)]
		float LeftMargin
		{
			get;
			set;
		}

		[DispId(5)]
		float RotationAngle
		{
			get;
			set;
		}

		[DispId(6)]
		float YScaling
		{
			get;
			set;
		}

		[DispId(7)]
		float XScaling
		{
			get;
			set;
		}

		[DispId(8)]
		float VerticalResolution
		{
			get;
			set;
		}

		[DispId(9)]
		float HorizontalResolution
		{
			get;
			set;
		}

		[DispId(10)]
		int BitsPerPixel
		{
			get;
			set;
		}

		/// <summary>
		/// Scaling, rotation, resolution and margin members sit beside the unit in one object, so a
		/// caller sets them together with UnitOfResolution on the same instance.
		/// </summary>
		[DispId(11)]
		TwainImageUnit UnitOfResolution
		{
			get;
			set;
		}

		[DispId(12)]
		TwainImageResolutionProperties Empty
		{
			get;
		}
	}

	/// <summary>
	/// GetItem returns object marshalled as UnmanagedType.Struct, which COM clients receive as a
	/// VARIANT. Its second argument selects a barcode text entry alongside the item index.
	/// </summary>
	[Guid("016502BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainInformation	//TwainInformation	
	{	// Properties
		[DispId(2)]
		TwainConditionCode ConditionCode
		{
			get;
			set;
		}

		[DispId(3)]
		int Count
		{
			get;
			set;
		}

		[DispId(4)]
		TwainItemType ItemType
		{
			get;
			set;
		}

		/// <summary>
		/// InfoId names which extended-image field this entry describes, and ItemType and Count
		/// describe the items GetItem returns.
		/// </summary>
		[DispId(5)]
		[SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "1#info")]
		TwainExtendedImage InfoId
		{
			get;
			set;
		}

		// Methods
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetItem(int index, int barcodeTextIndex);
	}

	/// <summary>
	/// A tagged holder: ItemType names which typed property carries the payload. IntegerValue is a
	/// 16-bit short and LongValue a 32-bit int, matching COM Integer and Long sizes, so a value
	/// such as 70000 fits only in LongValue.
	/// </summary>
	[Guid("0165034B-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                   //TwainItemValue
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainItemValue
	{
		[DispId(1)]
		TwainItemType ItemType
		{
			get;
			set;
		}

		[DispId(2)]
		short IntegerValue
		{
			get;
			set;
		}

		[DispId(3)]
		int LongValue
		{
			get;
			set;
		}

		[DispId(4)]
		bool BooleanValue
		{
			get;
			set;
		}

		[DispId(5)]
		float FloatValue
		{
			get;
			set;
		}

		[DispId(6)]
		TwainFrame FrameValue
		{
			get;
			set;
		}

		[DispId(7)]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "String")]
		string StringValue
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Each JPEG table kind (quantization map, quantization table, Huffman map, DC and AC tables)
	/// has a parameterless Get/Set pair, an indexed accessor and a count.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[Guid("016502C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                          //TwainJpegCompression
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainJpegCompression
	{

		[DispId(1)]
		int RestartFrequency
		{
			get;
			set;
		}

		[DispId(2)]
		int ColorComponentCount
		{
			get;
			set;
		}

		[DispId(3)]
		int SubSampling
		{
			get;
			set;
		}

		[DispId(4)]
		TwainColorScheme ColorScheme
		{
			get;
			set;
		}

		[DispId(5)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Empty")]
		TwainJpegCompression Empty
		{
			get;
		}

		/// <summary>
		/// The Get/Set methods take and return nothing, so any transfer of table data happens
		/// through the indexed properties declared below.
		/// </summary>
		[DispId(6)]
		void GetQuantizationMap();

		[DispId(7)]
		void SetQuantizationMap();

		[DispId(8)]
		void GetQuantizationTable();

		[DispId(9)]
		void SetQuantizationTable();


		[DispId(10)]
		void GetHuffmanMap();

		[DispId(11)]
		void SetHuffmanMap();

		[DispId(12)]
		void GetHuffmanDC();

		[DispId(13)]
		void SetHuffmanDC();

		[DispId(14)]
		void GetHuffmanAC();

		[DispId(15)]
		void SetHuffmanAC();


		/// <summary>
		/// The two maps are integer lists via RalteRex.IInt32IndexProperty. The quantization and
		/// Huffman tables are blocks of TwainMemoryData via ITwainMemoryDataIndexPropertyInterface.
		/// </summary>
		[DispId(16)]
		RalteRex.IInt32IndexProperty QuantizationMap
		{
			get;
		}

		[DispId(17)]
		int QuantizationMapCount
		{
			get;
		}

		[DispId(18)]
		RalteRex.IInt32IndexProperty HuffmanMap
		{
			get;
		}

		[DispId(19)]
		int HuffmanMapCount
		{
			get;
		}

		[DispId(20)]
		ITwainMemoryDataIndexPropertyInterface QuantizationTable
		{
			get;
		}

		[DispId(21)]
		int QuantizationTableCount
		{
			get;
		}

		[DispId(22)]
		ITwainMemoryDataIndexPropertyInterface HuffmanDC
		{
			get;
		}

		[DispId(23)]
		int HuffmanDCCount
		{
			get;
		}

		[DispId(24)]
		ITwainMemoryDataIndexPropertyInterface HuffmanAC
		{
			get;
		}

		[DispId(25)]
		int HuffmanACCount
		{
			get;
		}
	}

	/// <summary>
	/// Wraps a memory block: bytes through the RalteRex byte index accessor, plus a settable Length
	/// and Flags.
	/// </summary>
	[Guid("016502C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]                                           //TwainMemoryData
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainMemoryData
	{

		[DispId(1)]
		RalteRex.IByteIndexProperty Data
		{
			get;
		}

		[DispId(2)]
		int Length
		{
			get;
			set;
		}

		[DispId(3)]
		TwainMemoryDataFlags Flags
		{
			get;
			set;
		}

		[DispId(4)]
		TwainMemoryData Empty
		{
			get;
		}
	}

	/// <summary>
	/// Dual-interface indexed collection of TwainMemoryData, which the JPEG tables above expose.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type")]
	[Guid("01650253-B1BA-11CE-ABC6-F5B2E79D9E3F")]                              //TwainMemoryDataIndexPropertyInterface
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ITwainMemoryDataIndexPropertyInterface      //for internal use only
	{
		// Indexer properties
		[DispId(1)]
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		TwainMemoryData this[int Index]
		{
			get;
			set;
		}


		// Instance methods
		[DispId(2)]
		void CopyFrom(
			ref TwainMemoryData[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// CopyTo writes into an ITwainMemoryData[] while CopyFrom reads a TwainMemoryData[], so
		/// the two calls need differently typed arrays.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref ITwainMemoryData[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}

	/// <summary>
	/// Models the TWAIN one-value container. ItemType exists both here and on the returned
	/// ITwainItemValue, and both are settable.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type")]
	[Guid("016502C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]                  //TwainOneValueCapability
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainOneValueCapability
	{
		[DispId(1)]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Twain")]
		ITwainItemValue Value
		{
			get;
			set;
		}

		[DispId(2)]
		TwainItemType ItemType
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides Access to the twain property objects
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[Guid("016502CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainProperties
	{
		/// <summary>
		/// Groups the whole scan setup: effects, data transfer and resolution objects, plus duplex
		/// mode, page limit and automatic feeding. All of these are settable through one object.
		/// </summary>
		[DispId(1)]
		TwainImageEffectsProperties ImageEffects
		{
			get;
			set;
		}

		[DispId(2)]
		TwainDataTransferProperties DataTransfer
		{
			get;
			set;
		}

		[DispId(3)]
		TwainImageResolutionProperties ImageResolution
		{
			get;
			set;
		}

		[DispId(4)]
		TwainDuplexScanningMode DuplexScanning
		{
			get;
			set;
		}

		[DispId(5)]
		int MaximumNumberOfPages
		{
			get;
			set;
		}

		[DispId(6)]
		bool EnableAutoFeed
		{
			get;
			set;
		}
		/// <summary>
		/// Read-only; returns the concrete TwainProperties class.
		/// </summary>
		[DispId(7)]
		TwainProperties Empty
		{
			get;
		}
	}

	/// <summary>
	/// Models the TWAIN range container, where valid values run from MinimumValue to MaximumValue
	/// in StepSize increments. For example, a minimum of 100, maximum of 600 and step of 50 allow
	/// (600-100)/50+1 = 11 values.
	/// </summary>
	[Guid("016502C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]                              //TwainRangeCapability
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ITwainRangeCapability
	{
		[DispId(1)]
		ITwainItemValue StepSize
		{
			get;
			set;
		}

		[DispId(2)]
		ITwainItemValue MaximumValue
		{
			get;
			set;
		}

		[DispId(3)]
		ITwainItemValue MinimumValue
		{
			get;
			set;
		}

		[DispId(4)]
		ITwainItemValue DefaultValue
		{
			get;
			set;
		}

		[DispId(5)]
		ITwainItemValue CurrentValue
		{
			get;
			set;
		}

		[DispId(6)]
		TwainItemType ItemType
		{
			get;
			set;
		}
	}
}
