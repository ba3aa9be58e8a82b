/*
 * Wraps Leadtools.Twain toolkit objects in COM-visible classes so that COM clients can read and
 * set scanner capabilities, transfer settings, image properties and exception details. Each
 * wrapper holds one toolkit object in a private field. Its explicit interface members forward to
 * that object, casting between this namespace's enums and the toolkit's enums by numeric value.
 * When a member returns another toolkit object, it builds a fresh wrapper around it, and wrappers
 * pass objects to each other untyped through their internal constructors and TheObject. Two
 * index-property classes, not exposed to COM, give indexed and bulk-copy access to toolkit arrays
 * and report every failure as ArgumentException.
 */
namespace VALNODEXTwainInterop {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using RalteRex;
    
    /// <summary>
    /// COM clients find and create this class through the fixed Guid and the ProgId string exactly
    /// as written, which differs from the class name. ClassInterfaceType.None exposes no class
    /// interface, so COM callers reach these members only through ITwainArrayCapability.
    /// </summary>
    [Guid("01651293-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainArrCapability")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainArrayCapability : ObjectSafety, ITwainArrayCapability {
        /// <summary>
        /// The toolkit object that every member forwards to. It is the wrapper's only state. It
        /// stays null until the internal constructor or the TheObject setter assigns it.
        /// </summary>
        Leadtools.Twain.TwainArrayCapability _theObject; 

		/// <summary>
		/// Leaves _theObject null. Every interface member dereferences it, so an instance built
		/// this way must have TheObject assigned before any member is used.
		/// </summary>
		public TwainArrayCapability()
			: base() {
		}

		/// <summary>
		/// Used by other wrappers, such as TwainCapability.ArrayCapability, to wrap a toolkit
		/// object they already hold. The cast throws InvalidCastException for any other type, and
		/// null passes through unchanged.
		/// </summary>
		internal TwainArrayCapability(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainArrayCapability)theObject;
		}

		/// <summary>
		/// The getter returns the toolkit object typed as object, so other wrappers can pass it
		/// along without naming the toolkit type. Only code in this assembly can replace it, and
		/// the setter applies the same cast as the internal constructor.
		/// </summary>
		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainArrayCapability)value; }
		}



        #region ITwainArrayCapability Members

        int ITwainArrayCapability.Count {
            get { return _theObject.Count; }
            set { _theObject.Count = value; }
        }

        /// <summary>
        /// Both directions cast by underlying numeric value, so each member of
        /// VALNODEXTwainInterop.TwainItemType must have the same number as its Leadtools.Twain
        /// counterpart. An unmatched number passes through as an unnamed enum value.
        /// </summary>
        TwainItemType ITwainArrayCapability.ItemType {
            get { return (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType; }
            set { _theObject.ItemType = (Leadtools.Twain.TwainItemType)value; }
        }

        /// <summary>
        /// Every call builds a new TwainItemValue from the raw toolkit value and tags it with the
        /// capability's current ItemType. If ItemType is changed later, values already returned
        /// keep the old tag.
        /// </summary>
        ITwainItemValue ITwainArrayCapability.GetValue(int index) {
            return new TwainItemValue(_theObject.GetValue(index), (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
        }

        void ITwainArrayCapability.SetValue(int index, ITwainItemValue value) {
            // The incoming value must carry the same item type the capability has now. For
            // example, if ItemType has been set to one type and the value reports another, nothing
            // is stored and ArgumentException is thrown.
            if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType) {
                throw new System.ArgumentException("Invalid item type.");
            }

            // The value's item type has already been checked, so it is safe to use it here to
            // convert the wrapper value into the form the toolkit's SetValue takes. Range checking
            // of index is left to the toolkit.
            _theObject.SetValue(index, Tools.GetTwainItemValue(value.ItemType, value));
        }

        
        #endregion



    }

    /// <summary>
    /// Same COM registration pattern as the other wrappers. This one is the entry point that hands
    /// out typed views of a single toolkit capability.
    /// </summary>
    [Guid("01651294-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainCapability")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainCapability : ObjectSafety, ITwainCapability {
		Leadtools.Twain.TwainCapability _theObject; 

		/// <summary>
		/// Unlike most wrappers here, the parameterless constructor creates its own toolkit
		/// capability, so a COM client can use the instance at once.
		/// </summary>
		public TwainCapability()
			: base() {
				_theObject = new Leadtools.Twain.TwainCapability();
		}

		internal TwainCapability(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainCapability)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainCapability)value; }
		}


        #region ITwainCapability Members

        /// <summary>
        /// Each read creates a new wrapper around whatever the toolkit returns, so two reads give
        /// two distinct COM objects. The same holds for the other view properties below.
        /// </summary>
        TwainRangeCapability ITwainCapability.RangeCapability {
            get { return new TwainRangeCapability(_theObject.RangeCapability); }
        }

        TwainArrayCapability ITwainCapability.ArrayCapability {
            get { return new TwainArrayCapability(_theObject.ArrayCapability); }
        }

        TwainEnumerationCapability ITwainCapability.EnumerationCapability {
            get { return new TwainEnumerationCapability(_theObject.EnumerationCapability); }
        }

        TwainOneValueCapability ITwainCapability.OneValueCapability {
            get { return new TwainOneValueCapability(_theObject.OneValueCapability); }
        }

        /// <summary>
        /// The declared return type is fully qualified, yet it resolves to the TwainCapabilityBase
        /// wrapper in this same namespace.
        /// </summary>
        VALNODEXTwainInterop.TwainCapabilityBase ITwainCapability.Information {
            get { return new TwainCapabilityBase(_theObject.Information); }
        }

        /// <summary>
        /// Forwards disposal to the toolkit capability. Wrappers previously handed out by the view
        /// properties still reference objects taken from it.
        /// </summary>
        void ITwainCapability.Dispose() {
            _theObject.Dispose();
        }
        
        #endregion



    }

    /// <summary>
    /// Exposes the container type and capability type of a toolkit capability, reached through
    /// TwainCapability.Information.
    /// </summary>
    [Guid("01651295-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainCapabilityBase")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainCapabilityBase : ObjectSafety, ITwainCapabilityBase {
        Leadtools.Twain.TwainCapabilityBase _theObject; 

		/// <summary>
		/// Leaves _theObject null, so ContainerType and Type can only be used once the object has
		/// been assigned.
		/// </summary>
		public TwainCapabilityBase()
			: base() {
		}

		internal TwainCapabilityBase(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainCapabilityBase)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainCapabilityBase)value; }
		}


        #region ITwainCapabilityBase Members

        /// <summary>
        /// Enum values cross in both directions by numeric cast, so the two TwainContainerType
        /// enums must keep matching numbers.
        /// </summary>
        TwainContainerType ITwainCapabilityBase.ContainerType {
            get { return (VALNODEXTwainInterop.TwainContainerType)_theObject.ContainerType; }
            set { _theObject.ContainerType = (Leadtools.Twain.TwainContainerType)value; }
        }

        /// <summary>
        /// TwainCapabilityType here resolves to this namespace's enum and is cast to the toolkit's
        /// enum by number, just as the index-property class further down does.
        /// </summary>
        TwainCapabilityType ITwainCapabilityBase.Type {
            get { return (TwainCapabilityType)_theObject.Type; }
            set { _theObject.Type = (Leadtools.Twain.TwainCapabilityType)value; }
        }

        #endregion



    }

    /// <summary>
    /// Forwards file, buffer and transfer settings to a toolkit TwainDataTransferProperties. Most
    /// members are plain property pass-throughs, and the enum members cast by number.
    /// </summary>
    [Guid("01651296-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainDataTransferProperties")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainDataTransferProperties : ObjectSafety, ITwainDataTransferProperties {
		Leadtools.Twain.TwainDataTransferProperties _theObject; 

		public TwainDataTransferProperties()
			: base() {
		}

        /// <summary>
        /// Used by the Empty property, among others, to wrap a toolkit value that already exists.
        /// </summary>
        internal TwainDataTransferProperties(object theObject)
            : base() {
            _theObject = (Leadtools.Twain.TwainDataTransferProperties)theObject;
        }

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainDataTransferProperties)value; }
		}



        #region ITwainDataTransferProperties Members

        string ITwainDataTransferProperties.FileName {
            get { return _theObject.FileName; }
            set { _theObject.FileName = value; }
        }

        bool ITwainDataTransferProperties.DumpMemoryBuffersToFile {
            get { return _theObject.DumpMemoryBuffersToFile; }
            set { _theObject.DumpMemoryBuffersToFile = value; }
        }

        bool ITwainDataTransferProperties.AppendToFile {
            get { return _theObject.AppendToFile; }
            set { _theObject.AppendToFile = value; }
        }

        bool ITwainDataTransferProperties.SaveToOneFile {
            get { return _theObject.SaveToOneFile; }
            set { _theObject.SaveToOneFile = value; }
        }

        int ITwainDataTransferProperties.MemoryBufferSize {
            get { return _theObject.MemoryBufferSize; }
            set { _theObject.MemoryBufferSize = value; }
        }

        TwainFileFormat ITwainDataTransferProperties.ScanFileFormat {
            get { return (VALNODEXTwainInterop.TwainFileFormat)_theObject.ScanFileFormat; }
            set { _theObject.ScanFileFormat = (Leadtools.Twain.TwainFileFormat)value; }
        }

        TwainTransferMechanism ITwainDataTransferProperties.TransferMechanism {
            get { return (VALNODEXTwainInterop.TwainTransferMechanism)_theObject.TransferMechanism; }
            set { _theObject.TransferMechanism = (Leadtools.Twain.TwainTransferMechanism)value; }
        }

        TwainCompressionMode ITwainDataTransferProperties.BufferedMemoryCompression {
            get { return (VALNODEXTwainInterop.TwainCompressionMode)_theObject.BufferedMemoryCompression; }
            set { _theObject.BufferedMemoryCompression = (Leadtools.Twain.TwainCompressionMode)value; }
        }

        TwainDataTransferFillOrder ITwainDataTransferProperties.FillOrder {
            get { return (VALNODEXTwainInterop.TwainDataTransferFillOrder)_theObject.FillOrder; }
            set { _theObject.FillOrder = (Leadtools.Twain.TwainDataTransferFillOrder)value; }
        }

        /// <summary>
        /// Reads the toolkit's static Empty value and wraps it. It never touches _theObject, so it
        /// works even on an instance whose object has not been set.
        /// </summary>
        TwainDataTransferProperties ITwainDataTransferProperties.Empty {
            get { return new TwainDataTransferProperties(Leadtools.Twain.TwainDataTransferProperties.Empty); }
        }
        #endregion



    }

    /// <summary>
    /// Mirrors TwainArrayCapability and adds default and current indexes, forwarding each of them
    /// to the toolkit enumeration capability.
    /// </summary>
    [Guid("01651297-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainEnumerationCapability")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainEnumerationCapability : ObjectSafety, ITwainEnumerationCapability {
        Leadtools.Twain.TwainEnumerationCapability _theObject; 

		public TwainEnumerationCapability()
			: base() {
		}

		internal TwainEnumerationCapability(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainEnumerationCapability)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainEnumerationCapability)value; }
		}


        #region ITwainEnumerationCapability Members

        /// <summary>
        /// Forwarded as is. Any check that the index is below Count happens inside the toolkit, if
        /// it happens at all.
        /// </summary>
        int ITwainEnumerationCapability.DefaultIndex {
            get { return _theObject.DefaultIndex; }
            set { _theObject.DefaultIndex = value; }
        }

        int ITwainEnumerationCapability.CurrentIndex {
            get { return _theObject.CurrentIndex; }
            set { _theObject.CurrentIndex = value; }
        }

        int ITwainEnumerationCapability.Count {
            get { return _theObject.Count; }
            set { _theObject.Count = value; }
        }

        TwainItemType ITwainEnumerationCapability.ItemType {
            get { return (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType; }
            set { _theObject.ItemType = (Leadtools.Twain.TwainItemType)value; }
        }

        /// <summary>
        /// As in the array wrapper, the returned value is tagged with the capability's ItemType at
        /// the moment of the call.
        /// </summary>
        ITwainItemValue ITwainEnumerationCapability.GetValue(int index) {
            return new TwainItemValue(_theObject.GetValue(index), (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
        }

        /// <summary>
        /// A value whose item type differs from the enumeration's current ItemType is refused with
        /// ArgumentException before the toolkit is called.
        /// </summary>
        void ITwainEnumerationCapability.SetValue(int index, ITwainItemValue value) {
            if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType) {
                throw new System.ArgumentException("Invalid item type.");
            }

            _theObject.SetValue(index, Tools.GetTwainItemValue(value.ItemType, value));
        }

        #endregion



    }

    /// <summary>
    /// Wraps a toolkit TwainException. The Ctor methods stand in for constructors with arguments,
    /// which COM creation cannot pass.
    /// </summary>
    [Guid("01651298-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainException")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainException : ObjectSafety, ITwainException {
        Leadtools.Twain.TwainException _theObject; 

		/// <summary>
		/// Creates a default toolkit exception, so Message and Code work right away. Any later Ctor
		/// call replaces it.
		/// </summary>
		public TwainException()
			: base() {
				_theObject = new Leadtools.Twain.TwainException();
		}

		internal TwainException(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainException)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainException)value; }
		}


        #region ITwainException Members


        /// <summary>
        /// Each Ctor overload throws away the current toolkit exception and builds a new one from
        /// the arguments. The last call made is the one that wins.
        /// </summary>
        void ITwainException.Ctor(TwainExceptionCode code) {
            _theObject = new Leadtools.Twain.TwainException((Leadtools.Twain.TwainExceptionCode)code);
        }

        void ITwainException.Ctor(string message, TwainExceptionCode code) {
            _theObject = new Leadtools.Twain.TwainException(message, (Leadtools.Twain.TwainExceptionCode)code);
        }

        /// <summary>
        /// The inner exception goes straight to the toolkit constructor. Overloads that differ only
        /// in parameter types can be hard for some COM callers to choose between.
        /// </summary>
        void ITwainException.Ctor(string message, Exception inner) {
            _theObject = new Leadtools.Twain.TwainException(message, inner);
        }

        void ITwainException.Ctor(string message) {
            _theObject = new Leadtools.Twain.TwainException(message);
        }

        string ITwainException.Message {
            get { return _theObject.Message; }
        }

        TwainExceptionCode ITwainException.Code {
            get { return (VALNODEXTwainInterop.TwainExceptionCode)_theObject.Code; }
            set { _theObject.Code = (Leadtools.Twain.TwainExceptionCode)value; }
        }

        /// <summary>
        /// Delegates serialization data to the wrapped toolkit exception, which fills info for the
        /// given context.
        /// </summary>
        void ITwainException.GetObjectData(SerializationInfo info, StreamingContext context) {
            _theObject.GetObjectData(info, context);
        }

        /// <summary>
        /// Calls a static toolkit method, so the result depends only on the code passed and not on
        /// _theObject.
        /// </summary>
        string ITwainException.GetCodeMessage(TwainExceptionCode code) {
            return Leadtools.Twain.TwainException.GetCodeMessage((Leadtools.Twain.TwainExceptionCode)code);
        }

        /// <summary>
        /// Also static on the toolkit class and independent of this instance's wrapped exception.
        /// The code is cast to the toolkit enum by number before the call.
        /// </summary>
        void ITwainException.SetCodeMessage(TwainExceptionCode code, string message) {
            Leadtools.Twain.TwainException.SetCodeMessage((Leadtools.Twain.TwainExceptionCode)code, message);
        }

        #endregion



    }

    /// <summary>
    /// Wraps a toolkit collection of TwainInformation entries. The collection can come from Ctor or
    /// from another wrapper through the internal constructor.
    /// </summary>
    [Guid("01651299-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainExtraImgInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainExtraImageInformation : ObjectSafety, ITwainExtraImageInformation {
        Leadtools.Twain.TwainExtraImageInformation _theObject;

		/// <summary>
		/// Leaves _theObject null, so Ctor(count) or an internal assignment must run before Count,
		/// GetInformation or Dispose.
		/// </summary>
		public TwainExtraImageInformation()
			: base() {
		}

		internal TwainExtraImageInformation(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainExtraImageInformation)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainExtraImageInformation)value; }
		}


        #region ITwainExtraImageInformation Members

        /// <summary>
        /// Replaces any wrapped collection with a new toolkit one of the given size. The previous
        /// object is not disposed here.
        /// </summary>
        void ITwainExtraImageInformation.Ctor(int count) {
            _theObject = new Leadtools.Twain.TwainExtraImageInformation(count);
        }

        int ITwainExtraImageInformation.Count {
            get { return _theObject.Count; }
        }

        /// <summary>
        /// Fetches the toolkit entry once and keeps it in temp, so the null test and the wrapping
        /// see the same object.
        /// </summary>
        TwainInformation ITwainExtraImageInformation.GetInformation(int index) {
			Leadtools.Twain.TwainInformation temp = _theObject.GetInformation(index);

			// A missing entry comes back to COM as null instead of a wrapper around null, which
			// callers can test for directly.
			if(temp == null)
				return null;
			else
				return new TwainInformation(temp);
        }

        /// <summary>
        /// Disposes the toolkit collection. Wrappers returned earlier by GetInformation are not
        /// touched by this call.
        /// </summary>
        void ITwainExtraImageInformation.Dispose() {
            _theObject.Dispose();
        }

        #endregion



    }

    /// <summary>
    /// Wraps one toolkit fast-configuration entry: transfer mode, image format, bits per pixel,
    /// buffer size and timing, plus a read-only Success flag.
    /// </summary>
    [Guid("01651238-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainFastConfig")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainFastConfiguration : ObjectSafety, ITwainFastConfiguration {
        Leadtools.Twain.TwainFastConfiguration _theObject; 

		public TwainFastConfiguration()
			: base() {
		}

		internal TwainFastConfiguration(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainFastConfiguration)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainFastConfiguration)value; }
		}



        #region ITwainFastConfiguration Members

        /// <summary>
        /// Read-only here, because the interface exposes no setter. Only the toolkit decides its
        /// value.
        /// </summary>
        bool ITwainFastConfiguration.Success {
            get { return _theObject.Success; }
        }

        int ITwainFastConfiguration.BitsPerPixel {
            get { return _theObject.BitsPerPixel; }
            set { _theObject.BitsPerPixel = value; }
        }

        int ITwainFastConfiguration.RequiredTime {
            get { return _theObject.RequiredTime; }
            set { _theObject.RequiredTime = value; }
        }

        int ITwainFastConfiguration.BufferSize {
            get { return _theObject.BufferSize; }
            set { _theObject.BufferSize = value; }
        }

        /// <summary>
        /// RasterImageFormat on the COM side comes from the RalteRex namespace and is cast by
        /// number to Leadtools.RasterImageFormat, so the two enums must agree value for value.
        /// </summary>
        RasterImageFormat ITwainFastConfiguration.ImageFormat {
            get { return (RalteRex.RasterImageFormat)_theObject.ImageFormat; }
            set { _theObject.ImageFormat = (Leadtools.RasterImageFormat)value; }
        }

        TwainTransferMode ITwainFastConfiguration.TransferMechanism {
            get { return (VALNODEXTwainInterop.TwainTransferMode)_theObject.TransferMechanism; }
            set { _theObject.TransferMechanism = (Leadtools.Twain.TwainTransferMode)value; }
        }

        /// <summary>
        /// Wraps the toolkit's static Default configuration and ignores _theObject, so this
        /// property works on any instance.
        /// </summary>
        TwainFastConfiguration ITwainFastConfiguration.Default {
            get { return new TwainFastConfiguration(Leadtools.Twain.TwainFastConfiguration.Default); }
        }
        #endregion



    }

    /// <summary>
    /// Forwards file-system details, such as names, sizes, counts, dates and format, to a toolkit
    /// TwainFileSystem. The date values pass through as strings with no parsing.
    /// </summary>
    [Guid("0165129B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainFlSystem")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainFileSystem : ObjectSafety, ITwainFileSystem {
        Leadtools.Twain.TwainFileSystem _theObject; 

		/// <summary>
		/// Creates its own toolkit object, so the properties can be set before the instance is
		/// handed on.
		/// </summary>
		public TwainFileSystem()
			: base() {
				_theObject = new Leadtools.Twain.TwainFileSystem();
		}

		internal TwainFileSystem(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainFileSystem)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainFileSystem)value; }
		}


        #region ITwainFileSystem Members

        /// <summary>
        /// Passed through as a plain int. Any meaning given to its bits belongs to the toolkit.
        /// </summary>
        int ITwainFileSystem.DeviceGroupMask {
            get { return _theObject.DeviceGroupMask; }
            set { _theObject.DeviceGroupMask = value; }
        }

        int ITwainFileSystem.NumberOfAudioSnippets {
            get { return _theObject.NumberOfAudioSnippets; }
            set { _theObject.NumberOfAudioSnippets = value; }
        }

        int ITwainFileSystem.NumberOfFiles {
            get { return _theObject.NumberOfFiles; }
            set { _theObject.NumberOfFiles = value; }
        }

        int ITwainFileSystem.NewImageSize {
            get { return _theObject.NewImageSize; }
            set { _theObject.NewImageSize = value; }
        }

        int ITwainFileSystem.FreeSpace {
            get { return _theObject.FreeSpace; }
            set { _theObject.FreeSpace = value; }
        }

        string ITwainFileSystem.ModifiedTimeDate {
            get { return _theObject.ModifiedTimeDate; }
            set { _theObject.ModifiedTimeDate = value; }
        }

        string ITwainFileSystem.CreateTimeDate {
            get { return _theObject.CreateTimeDate; }
            set { _theObject.CreateTimeDate = value; }
        }

        int ITwainFileSystem.FileSize {
            get { return _theObject.FileSize; }
            set { _theObject.FileSize = value; }
        }

        TwainFileFormat ITwainFileSystem.FileFormat {
            get { return (VALNODEXTwainInterop.TwainFileFormat)_theObject.FileFormat; }
            set { _theObject.FileFormat = (Leadtools.Twain.TwainFileFormat)value; }
        }

        bool ITwainFileSystem.Recursive {
            get { return _theObject.Recursive; }
            set { _theObject.Recursive = value; }
        }

        string ITwainFileSystem.OutputName {
            get { return _theObject.OutputName; }
            set { _theObject.OutputName = value; }
        }

        string ITwainFileSystem.InputName {
            get { return _theObject.InputName; }
            set { _theObject.InputName = value; }
        }
        #endregion



    }

    /// <summary>
    /// Wraps the result of a fast-configuration search and exposes the best configuration and the
    /// tested set.
    /// </summary>
    [Guid("0165129C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainFindFastConfigResult")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainFindFastConfigurationResult : ObjectSafety, ITwainFindFastConfigurationResult {
        Leadtools.Twain.TwainFindFastConfigurationResult _theObject;
        /// <summary>
        /// Holds the toolkit collection taken on the latest read of Tested. No other member reads
        /// it.
        /// </summary>
        private Leadtools.RasterCollection<Leadtools.Twain.TwainFastConfiguration> _tested;

        public TwainFindFastConfigurationResult()
            : base() {
        }

        internal TwainFindFastConfigurationResult(object theObject)
            : base() {
            _theObject = (Leadtools.Twain.TwainFindFastConfigurationResult)theObject;
        }

        public virtual object TheObject {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.Twain.TwainFindFastConfigurationResult)value; }
        }


        /// <summary>
        /// Wraps whatever the toolkit reports as best in a new TwainFastConfiguration on every
        /// read.
        /// </summary>
        TwainFastConfiguration ITwainFindFastConfigurationResult.Best {
            get { return new TwainFastConfiguration(_theObject.Best); }
        }

        #region ITwainFindFastConfigurationResult Members


        /// <summary>
        /// Reading Tested fills _tested with the toolkit's tested collection.
        /// </summary>
        IReadonlyTwainFastConfigurationInterface ITwainFindFastConfigurationResult.Tested {
            get {

                // The toolkit collection is wrapped in a ReadonlyTwainFastConfiguration for COM.
                // Each read replaces _tested with the collection read then.
                try {
                    _tested = _theObject.Tested;
                    return new ReadonlyTwainFastConfiguration(_tested);
                } catch (System.ArgumentException ex) {
                    throw new System.ArgumentException(ex.Message);
                }

            }
        }

        /// <summary>
        /// Reads the count from the toolkit's tested collection directly.
        /// </summary>
        int ITwainFindFastConfigurationResult.TestedCount {
            // Goes to the toolkit directly instead of using _tested, so it gives a current count
            // even if Tested has never been read.
            get { return _theObject.Tested.Count; }
        }

        #endregion
    }

    /// <summary>
    /// Forwards four margin values to a toolkit TwainFrame, with no conversion of units or range.
    /// </summary>
    [Guid("0165129D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainFrame")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainFrame : ObjectSafety, ITwainFrame {
        Leadtools.Twain.TwainFrame _theObject; 

		public TwainFrame()
			: base() {
		}

		internal TwainFrame(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainFrame)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainFrame)value; }
		}

        #region ITwainFrame Members

        float ITwainFrame.BottomMargin {
            get { return _theObject.BottomMargin; }
            set { _theObject.BottomMargin = value; }
        }

        float ITwainFrame.RightMargin {
            get { return _theObject.RightMargin; }
            set { _theObject.RightMargin = value; }
        }

        float ITwainFrame.TopMargin {
            get { return _theObject.TopMargin; }
            set { _theObject.TopMargin = value; }
        }

        float ITwainFrame.LeftMargin {
            get { return _theObject.LeftMargin; }
            set { _theObject.LeftMargin = value; }
        }

        /// <summary>
        /// Static toolkit value wrapped fresh on each read, independent of this instance's object.
        /// </summary>
        TwainFrame ITwainFrame.Empty {
            get { return new TwainFrame(Leadtools.Twain.TwainFrame.Empty); }
        }
        
        #endregion
    }

    /// <summary>
    /// Forwards brightness, contrast, highlight and flags to a toolkit TwainImageEffects.
    /// </summary>
    [Guid("0165129E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainImgEffects")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainImageEffects : ObjectSafety, ITwainImageEffects {
        Leadtools.Twain.TwainImageEffects _theObject; 

		public TwainImageEffects()
			: base() {
		}

		internal TwainImageEffects(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainImageEffects)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainImageEffects)value; }
		}


        #region ITwainImageEffects Members

        float ITwainImageEffects.Highlight {
            get { return _theObject.Highlight; }
            set { _theObject.Highlight = value; }
        }

        float ITwainImageEffects.Contrast {
            get { return _theObject.Contrast; }
            set { _theObject.Contrast = value; }
        }

        float ITwainImageEffects.Brightness {
            get { return _theObject.Brightness; }
            set { _theObject.Brightness = value; }
        }

        /// <summary>
        /// The flags cross by numeric cast, so combined bits pass through unchanged as long as both
        /// enums use the same bit values.
        /// </summary>
        TwainImageEffectsFlags ITwainImageEffects.Flags {
            get { return (VALNODEXTwainInterop.TwainImageEffectsFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.Twain.TwainImageEffectsFlags)value; }
        }

        /// <summary>
        /// Wraps the toolkit's static Empty value. It does not need _theObject to be set.
        /// </summary>
        TwainImageEffects ITwainImageEffects.Empty {
            get { return new TwainImageEffects(Leadtools.Twain.TwainImageEffects.Empty); }
        }
        #endregion



    }

    /// <summary>
    /// Forwards margins, scaling, rotation, resolution, bit depth and unit to a toolkit
    /// TwainImageResolutionProperties. All float and int values pass through unchanged.
    /// </summary>
    [Guid("0165129F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXTwain.TwainImgResolutionProperties")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwainImageResolutionProperties : ObjectSafety, ITwainImageResolutionProperties {
        Leadtools.Twain.TwainImageResolutionProperties _theObject; 

		public TwainImageResolutionProperties()
			: base() {
		}

		internal TwainImageResolutionProperties(object theObject) : base() {
			_theObject = (Leadtools.Twain.TwainImageResolutionProperties)theObject;
		}

		public virtual object TheObject { 
			get { return _theObject; } 
			internal set { _theObject = (Leadtools.Twain.TwainImageResolutionProperties)value; }
		}


        #region ITwainImageResolutionProperties Members

        float ITwainImageResolutionProperties.BottomMargin {
            get { return _theObject.BottomMargin; }
            set { _theObject.BottomMargin = value; }
        }

        float ITwainImageResolutionProperties.TopMargin {
            get { return _theObject.TopMargin; }
            set { _theObject.TopMargin = value; }
        }

        float ITwainImageResolutionProperties.RightMargin {
            get { return _theObject.RightMargin; }
            set { _theObject.RightMargin = value; }
        }

        float ITwainImageResolutionProperties.LeftMargin {
            get { return _theObject.LeftMargin; }
            set { _theObject.LeftMargin = value; }
        }

        float ITwainImageResolutionProperties.RotationAngle {
            get { return _theObject.RotationAngle; }
            set { _theObject.RotationAngle = value; }
        }

        float ITwainImageResolutionProperties.YScaling {
            get { return _theObject.YScaling; }
            set { _theObject.YScaling = value; }
        }

        float ITwainImageResolutionProperties.XScaling {
            get { return _theObject.XScaling; }
            set { _theObject.XScaling = value; }
        }

        float ITwainImageResolutionProperties.VerticalResolution {
            get { return _theObject.VerticalResolution; }
            set { _theObject.VerticalResolution = value; }
        }

        float ITwainImageResolutionProperties.HorizontalResolution {
            get { return _theObject.HorizontalResolution; }
            set { _theObject.HorizontalResolution = value; }
        }

        int ITwainImageResolutionProperties.BitsPerPixel {
            get { return _theObject.BitsPerPixel; }
            set { _theObject.BitsPerPixel = value; }
        }

        /// <summary>
        /// The unit is converted by number in both directions, with no check against the named
        /// members.
        /// </summary>
        TwainImageUnit ITwainImageResolutionProperties.UnitOfResolution {
            get { return (VALNODEXTwainInterop.TwainImageUnit)_theObject.UnitOfResolution; }
            set { _theObject.UnitOfResolution = (Leadtools.Twain.TwainImageUnit)value; }
        }

        /// <summary>
        /// Static toolkit value, wrapped on each read and independent of _theObject.
        /// </summary>
        TwainImageResolutionProperties ITwainImageResolutionProperties.Empty {
            get { return new TwainImageResolutionProperties(Leadtools.Twain.TwainImageResolutionProperties.Empty); }
        }
        #endregion



    }

    /// <summary>
    /// Unlike the wrappers above, this class is marked not visible to COM. It gives indexed and
    /// bulk-copy access to an array of toolkit capability types.
    /// </summary>
    [Guid("01651236-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("RalteRex.TwainCapabilityTypIndxProp")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class TwainCapabilityTypeIndexProperty : ITwainCapabilityTypeIndexPropertyInterface {
                /// <summary>
                /// The constructor stores the caller's array reference and does not copy it, so
                /// writes through the indexer or CopyFrom change that array and the caller sees
                /// them.
                /// </summary>
                Leadtools.Twain.TwainCapabilityType[] _capabilityType;


        public TwainCapabilityTypeIndexProperty(Leadtools.Twain.TwainCapabilityType[] capabilityType) {
            _capabilityType = capabilityType;
        }

        /// <summary>
        /// Converts between the two TwainCapabilityType enums by number on each read and write.
        /// </summary>
        public TwainCapabilityType this[int Index] {
            get {
                // Any failure, such as an index outside the array or a null array, is reported as
                // ArgumentException carrying the original message.
                try {
                    return (TwainCapabilityType)_capabilityType[Index];
                } catch (System.Exception ex) {
                    throw new System.ArgumentException(ex.Message);
                }
            }

            // Writes straight into the shared array. A failure is converted to ArgumentException
            // the same way as in the getter.
            set {
                try {
                    _capabilityType[Index] = (Leadtools.Twain.TwainCapabilityType)value;
                } catch (System.Exception ex) {
                    throw new System.ArgumentException(ex.Message);
                }
            }
        }

        #region ITwainCapabilityTypeIndexPropertyInterface Members


        /// <summary>
        /// The source array is passed by ref but is only read. Nothing is checked before the loop,
        /// so invalid indexes show up as exceptions part way through.
        /// </summary>
        void ITwainCapabilityTypeIndexPropertyInterface.CopyFrom(ref TwainCapabilityType[] source, int sourceIndex, int destinationIndex, int length) {
            int dIndex;
            int sIndex;

            try {
                dIndex = destinationIndex;
                // The loop runs from sourceIndex for length entries, so length is a
                // count. sourceIndex 1 and length 3 copies source[1..3] to destinationIndex
                // onward.
                for (sIndex = sourceIndex; sIndex < sourceIndex + length; sIndex++) {
                    // Each entry is converted by number. If an index runs past either array, the
                    // entries copied before the failure stay written, and the failure then
                    // surfaces as ArgumentException.
                    _capabilityType[dIndex] = (Leadtools.Twain.TwainCapabilityType)source[sIndex];
                    dIndex++;
                }
            } catch (System.Exception ex) {
                throw new System.ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Writes into the caller's destination array in place. The ref parameter is never
        /// reassigned.
        /// </summary>
        void ITwainCapabilityTypeIndexPropertyInterface.CopyTo(ref TwainCapabilityType[] destination, int sourceIndex, int destinationIndex, int length) {
            int dIndex;
            int sIndex;

            try {
                dIndex = destinationIndex;
                // The same count rule as CopyFrom applies here. Source indexes run up to
                // sourceIndex + length, and each copied item advances the destination index by one.
                for (sIndex = sourceIndex; sIndex < sourceIndex + length; sIndex++) {
                    // The toolkit value is cast back by number. As in CopyFrom, entries written
                    // before an out-of-range index remain in the destination.
                    destination[dIndex] = (TwainCapabilityType)_capabilityType[sIndex];
                    dIndex++;
                }
            } catch (System.Exception ex) {
                throw new System.ArgumentException(ex.Message);
            }
        }

        #endregion
    }

    /// <summary>
    /// Not visible to COM. Gives indexed and bulk-copy access to an array of toolkit
    /// source-information objects and turns them into TwainSourceInformation wrappers.
    /// </summary>
    [Guid("016512D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("RalteRex.TwainSourceInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class TwainSourceInformationIndexProperty : ITwainSourceInformationIndexPropertyInterface {
        /// <summary>
        /// The array reference is shared with whoever built this object, so assignments made here
        /// show up in the caller's array.
        /// </summary>
        Leadtools.Twain.TwainSourceInformation[] _sourceInformation;


        public TwainSourceInformationIndexProperty(Leadtools.Twain.TwainSourceInformation[] sourceInformation) {
            _sourceInformation = sourceInformation;
        }

        /// <summary>
        /// Reads create a new wrapper each time. Writes store the toolkit object taken from the
        /// given wrapper.
        /// </summary>
        public TwainSourceInformation this[int Index] {
            get {
                try {
                    // Any failure, including an index out of range, becomes ArgumentException with
                    // the original message.
                    return new TwainSourceInformation(_sourceInformation[Index]);
                } catch (System.Exception ex) {
                    throw new System.ArgumentException(ex.Message);
                }
            }

            set {
                try {
                    // Unwraps the value through TheObject and casts it. A null value or a wrapper
                    // holding another type raises an exception, which is turned into
                    // ArgumentException.
                    _sourceInformation[Index] = (Leadtools.Twain.TwainSourceInformation)value.TheObject;
                } catch (System.Exception ex) {
                    throw new System.ArgumentException(ex.Message);
                }
            }
        }

        #region ITwainSourceInformationIndexPropertyInterface Members

        void ITwainSourceInformationIndexPropertyInterface.CopyFrom(ref TwainSourceInformation[] source, int sourceIndex, int destinationIndex, int length) {
            int dIndex;
            int sIndex;

            try {
                dIndex = destinationIndex;
                // length is a count of source entries. With sourceIndex 2 and
                // length 3, entries 2, 3 and 4 are copied, three in all.
                for (sIndex = sourceIndex; sIndex < sourceIndex + length; sIndex++) {
                    // Null entries are skipped without advancing the destination index, so later
                    // entries close the gap. With sourceIndex 0, length 3, destinationIndex 5 and
                    // source holding a, null and c, a goes to 5, c goes to 6, and 7 is left
                    // unchanged.
                    if (source[sIndex] != null) {
                        _sourceInformation[dIndex] = (Leadtools.Twain.TwainSourceInformation)source[sIndex].TheObject;
                        dIndex++;
                    }
                }
            } catch (System.Exception ex) {
                throw new System.ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Fills the caller's destination array in place. The ref parameter is never reassigned.
        /// </summary>
        void ITwainSourceInformationIndexPropertyInterface.CopyTo(ref ITwainSourceInformation[] destination, int sourceIndex, int destinationIndex, int length) {
            int dIndex;
            int sIndex;

            try {
                dIndex = destinationIndex;
                for (sIndex = sourceIndex; sIndex < sourceIndex + length; sIndex++) {
                    // This loop has no null check, unlike CopyFrom. Every position in range gets a
                    // new wrapper built from the toolkit entry, and entries written before a
                    // failure stay in the destination.
                    destination[dIndex] = new TwainSourceInformation(_sourceInformation[sIndex]);
                    dIndex++;
                }
            } catch (System.Exception ex) {
                throw new System.ArgumentException(ex.Message);
            }
        }

        #endregion
    }

}
