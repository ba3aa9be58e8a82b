#pragma warning disable 1591, 419

namespace FendeVio {
    /// <summary>
    /// Contract for the response-curve-set tag type. A client creates the object, then calls Ctor
    /// to pass the IccResponseCurve, because COM activation passes no constructor arguments. After
    /// that, ResponseCurve reads or replaces the curve. InterfaceIsIDispatch means callers bind
    /// late through DispIds, so the numbers, not the member order, must stay fixed. DispId 2 is not
    /// assigned here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccResponseCurveSet16TagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(IccResponseCurve responseCurve);
        [System.Runtime.InteropServices.DispId(3)]
        IccResponseCurve ResponseCurve { get; set; }
        /// <summary>
        /// ToString is declared again here so it gets its own DispId and can be called by number
        /// through this dispatch interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        /// <summary>
        /// The interface does not inherit IIccTagTypeBase. The signature constants and reserved
        /// bytes shared by all tag types are reached through this property instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Array tag type with no-argument Ctor. Its entries are read and written through Data, an
    /// Int32 index property. Data is get-only, so the collection object itself cannot be replaced,
    /// only used. DataCount is the count, exposed separately and settable.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccS15Fixed16ArrayTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IInt32IndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Tag type holding one int signature. Ctor(int) supplies it after creation, and the Signature
    /// property reads or replaces it later.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccSignatureTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(int signature);
        [System.Runtime.InteropServices.DispId(3)]
        int Signature { get; set; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Contract for one tag-table entry. DispIds 1 to 38 are read-only int constants, one per tag
    /// name. DispIds 39 to 42 describe the entry itself: Ctor sets Signature, Offset and Size
    /// together, and each one also has its own property.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500EA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccTag {
        /// <summary>
        /// The constants are instance properties because a COM interface has no static members. A
        /// client reads them off any object that implements this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int AToB0Tag { get; }
        [System.Runtime.InteropServices.DispId(2)]
        int AToB1Tag { get; }
        [System.Runtime.InteropServices.DispId(3)]
        int AToB2Tag { get; }
        [System.Runtime.InteropServices.DispId(4)]
        int BlueMatrixColumnTag { get; }
        [System.Runtime.InteropServices.DispId(5)]
        int BlueTRCTag { get; }
        [System.Runtime.InteropServices.DispId(6)]
        int BToA0Tag { get; }
        [System.Runtime.InteropServices.DispId(7)]
        int BToA1Tag { get; }
        [System.Runtime.InteropServices.DispId(8)]
        int BToA2Tag { get; }
        [System.Runtime.InteropServices.DispId(9)]
        int CalibrationDateTimeTag { get; }
        [System.Runtime.InteropServices.DispId(10)]
        int CharTargetTag { get; }
        [System.Runtime.InteropServices.DispId(11)]
        int ChromaticAdaptationTag { get; }
        [System.Runtime.InteropServices.DispId(12)]
        int ChromaticityTag { get; }
        [System.Runtime.InteropServices.DispId(13)]
        int ColorantOrderTag { get; }
        [System.Runtime.InteropServices.DispId(14)]
        int ColorantTableTag { get; }
        [System.Runtime.InteropServices.DispId(15)]
        int ColorantTableOutTag { get; }
        [System.Runtime.InteropServices.DispId(16)]
        int CopyrightTag { get; }
        [System.Runtime.InteropServices.DispId(17)]
        int DeviceMfgDescTag { get; }
        [System.Runtime.InteropServices.DispId(18)]
        int DeviceModelDescTag { get; }
        [System.Runtime.InteropServices.DispId(19)]
        int GamutTag { get; }
        [System.Runtime.InteropServices.DispId(20)]
        int GrayTRCTag { get; }
        [System.Runtime.InteropServices.DispId(21)]
        int GreenMatrixColumnTag { get; }
        [System.Runtime.InteropServices.DispId(22)]
        int GreenTRCTag { get; }
        [System.Runtime.InteropServices.DispId(23)]
        int LuminanceTag { get; }
        [System.Runtime.InteropServices.DispId(24)]
        int MeasurementTag { get; }
        [System.Runtime.InteropServices.DispId(25)]
        int MediaBlackPointTag { get; }
        [System.Runtime.InteropServices.DispId(26)]
        int MediaWhitePointTag { get; }
        [System.Runtime.InteropServices.DispId(27)]
        int NamedColor2Tag { get; }
        [System.Runtime.InteropServices.DispId(28)]
        int OutputResponseTag { get; }
        [System.Runtime.InteropServices.DispId(29)]
        int Preview0Tag { get; }
        [System.Runtime.InteropServices.DispId(30)]
        int Preview1Tag { get; }
        [System.Runtime.InteropServices.DispId(31)]
        int Preview2Tag { get; }
        [System.Runtime.InteropServices.DispId(32)]
        int ProfileDescriptionTag { get; }
        [System.Runtime.InteropServices.DispId(33)]
        int ProfileSequenceDescTag { get; }
        [System.Runtime.InteropServices.DispId(34)]
        int RedMatrixColumnTag { get; }
        [System.Runtime.InteropServices.DispId(35)]
        int RedTRCTag { get; }
        [System.Runtime.InteropServices.DispId(36)]
        int TechnologyTag { get; }
        [System.Runtime.InteropServices.DispId(37)]
        int ViewingCondDescTag { get; }
        [System.Runtime.InteropServices.DispId(38)]
        int ViewingConditionsTag { get; }
        /// <summary>
        /// The arguments go in the order signature, offset, size. All three are int, so swapping
        /// offset and size still compiles and passes silently. Callers must keep this order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        void Ctor(int signature, int offset, int size);
        [System.Runtime.InteropServices.DispId(40)]
        int Size { get; set; }
        [System.Runtime.InteropServices.DispId(41)]
        int Offset { get; set; }
        [System.Runtime.InteropServices.DispId(42)]
        int Signature { get; set; }
        /// <summary>
        /// Empty is typed as the concrete IccTag class and not as this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        IccTag Empty { get; }
        [System.Runtime.InteropServices.DispId(44)]
        string ToString();
    }
    
    /// <summary>
    /// Dual interface: callers can bind early through the vtable or late through DispIds. Both the
    /// DispIds and the declaration order of members are therefore part of the contract, and
    /// changing either breaks clients already built against it. The indexer gets or sets one IccTag
    /// by position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01650248-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IIccTagIndexProperty {
        [System.Runtime.InteropServices.DispId(1)]
        IccTag this[int Index] { get; set; }
        /// <summary>
        /// CopyFrom reads from an array of concrete IccTag values, while CopyTo fills an array of
        /// IIccTag references. The two methods differ in element type even though they share the
        /// index and length parameters. Both arrays are passed by ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        void CopyFrom(ref IccTag[] source, int sourceIndex, int destinationIndex, int length);
        [System.Runtime.InteropServices.DispId(3)]
        void CopyTo(ref IIccTag[] destination, int sourceIndex, int destinationIndex, int length);
    }
    
    /// <summary>
    /// Tag table contract. Tags exposes the entries through the dual index property above.
    /// TagsCount is a separate settable property, and Empty returns the concrete IccTagList type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500EB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccTagList {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(2)]
        IIccTagIndexProperty Tags { get; }
        [System.Runtime.InteropServices.DispId(3)]
        IccTagList Empty { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int TagsCount { get; set; }
    }
    
    /// <summary>
    /// Base contract shared by the tag-type objects, which hand it out through their IccTagTypeBase
    /// properties. DispIds 1 to 26 are read-only int constants, one per tag-type signature.
    /// TagTypeSignature reports the signature of the object itself. CLSCompliant(true) marks the
    /// contract as usable from any CLS language.
    /// </summary>
    [System.CLSCompliant(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccTagTypeBase {
        [System.Runtime.InteropServices.DispId(1)]
        int ChromaticityTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(2)]
        int ColorantOrderTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(3)]
        int ColorantTableTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(4)]
        int CurveTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(5)]
        int DataTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(6)]
        int DateTimeTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(7)]
        int Lut16TypeSignature { get; }
        [System.Runtime.InteropServices.DispId(8)]
        int Lut8TypeSignature { get; }
        [System.Runtime.InteropServices.DispId(9)]
        int LutAtoBTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(10)]
        int LutBtoATypeSignature { get; }
        [System.Runtime.InteropServices.DispId(11)]
        int MeasurementTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(12)]
        int MultiLocalizedUnicodeTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(13)]
        int NamedColor2TypeSignature { get; }
        [System.Runtime.InteropServices.DispId(14)]
        int ParametricCurveTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(15)]
        int ProfileSequenceDescTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(16)]
        int ResponseCurveSet16TypeSignature { get; }
        [System.Runtime.InteropServices.DispId(17)]
        int S15Fixed16ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(18)]
        int SignatureTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(19)]
        int TextTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(20)]
        int U16Fixed16ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(21)]
        int UInt16ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(22)]
        int UInt32ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(23)]
        int UInt64ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(24)]
        int UInt8ArrayTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(25)]
        int ViewingConditionsTypeSignature { get; }
        [System.Runtime.InteropServices.DispId(26)]
        int XyzTypeSignature { get; }
        /// <summary>
        /// BaseReserved and BaseReservedCount are both get-only. Unlike the counts on the other
        /// contracts, this count cannot be set through the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        RalteRex.IReadonlyByteIndexProperty BaseReserved { get; }
        [System.Runtime.InteropServices.DispId(28)]
        int TagTypeSignature { get; }
        /// <summary>
        /// CreateObject takes a tag-type signature as an int, such as one of the constants above or
        /// another object's TagTypeSignature, and returns a concrete IccTagTypeBase.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        IccTagTypeBase CreateObject(int tagTypeSignature);
        [System.Runtime.InteropServices.DispId(30)]
        string ToString();
        [System.Runtime.InteropServices.DispId(31)]
        int BaseReservedCount { get; }
    }
    
    /// <summary>
    /// Dual index property for tag-type objects. It has the same get/set indexer and uneven copy
    /// pair as the tag index property. CopyFrom's source holds concrete IccTagTypeBase values, and
    /// CopyTo's destination holds IIccTagTypeBase references. Member order is fixed here for the
    /// same vtable reason.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01650247-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IIccTagTypeBaseIndexProperty {
        [System.Runtime.InteropServices.DispId(1)]
        IccTagTypeBase this[int Index] { get; set; }
        [System.Runtime.InteropServices.DispId(2)]
        void CopyFrom(ref IccTagTypeBase[] source, int sourceIndex, int destinationIndex, int length);
        [System.Runtime.InteropServices.DispId(3)]
        void CopyTo(ref IIccTagTypeBase[] destination, int sourceIndex, int destinationIndex, int length);
    }
    
    /// <summary>
    /// Text tag type with two views of its content. Text is a string, and TextData is an indexed
    /// byte collection with its own settable TextDataCount.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccTextTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        string Text { get; set; }
        [System.Runtime.InteropServices.DispId(4)]
        RalteRex.IByteIndexProperty TextData { get; }
        [System.Runtime.InteropServices.DispId(5)]
        string ToString();
        [System.Runtime.InteropServices.DispId(6)]
        int TextDataCount { get; set; }
        [System.Runtime.InteropServices.DispId(7)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Helper contract. CreateTagType takes an existing tag object and a target signature and
    /// returns a new IccTagTypeBase. The other four methods convert in pairs between double and an
    /// int-held fixed-point form: each encode method has a decode partner named with the same
    /// format. CLSCompliant(true) is set as on the base contract.
    /// </summary>
    [System.CLSCompliant(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500EE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccTools {
        [System.Runtime.InteropServices.DispId(1)]
        IccTagTypeBase CreateTagType(IccTagTypeBase sourceTagData, int tagTypeSignature);
        /// <summary>
        /// An int has far fewer distinct values than a double. So a double encoded and then decoded
        /// cannot come back equal to the input in every case; compare decoded values with a
        /// tolerance, not exact equality.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int FromDoubleTo2bFixed2bNumber(double number);
        [System.Runtime.InteropServices.DispId(3)]
        double From2bFixed2bNumberToDouble(int number);
        [System.Runtime.InteropServices.DispId(4)]
        int FromDoubleToU8Fixed8Number(double number);
        [System.Runtime.InteropServices.DispId(5)]
        double FromU8Fixed8NumberToDouble(int number);
    }
    /// <summary>
    /// Array tag type with the same member set as the S15Fixed16 contract: a no-argument Ctor,
    /// Int32 entries in Data and a settable DataCount.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccU16Fixed16ArrayTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IInt32IndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Array tag type that declares no Ctor, starts its DispIds at 3 and carries
    /// CLSCompliant(true). Its entries still come back through an Int32 index property with a
    /// settable count.
    /// </summary>
    [System.CLSCompliant(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccUint16ArrayTagType {
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IInt32IndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Array tag type whose entries are handed out through an Int32 index property, like the other
    /// numeric array contracts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccUint32ArrayTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IInt32IndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Array tag type with the same members as its siblings, including an Int32 index property as
    /// Data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccUint64ArrayTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IInt32IndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Among the numeric array contracts, this is the one whose Data is a byte index property and
    /// not an Int32 one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccUint8ArrayTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IByteIndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// Tag type holding raw bytes in Data under a signature given to Ctor. It has no settable
    /// Signature property, so ChangeSignature is the way to replace the signature later.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccUnknownTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(int signature);
        [System.Runtime.InteropServices.DispId(3)]
        RalteRex.IByteIndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        void ChangeSignature(int signature);
        [System.Runtime.InteropServices.DispId(6)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(7)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    
    /// <summary>
    /// View condition value. Ctor sets the illuminant XYZ, the surround XYZ and the standard
    /// illuminant type in one call, and each of them is also a settable property. Empty returns the
    /// concrete IccViewCondition type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccViewCondition {
        /// <summary>
        /// The first two arguments are both IccXyzNumber, so swapping illuminant and surround
        /// compiles without notice. Keep the order illuminant, surround, type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(IccXyzNumber absIlluminant, IccXyzNumber absSurround, IccStandardIlluminantType illuminantType);
        [System.Runtime.InteropServices.DispId(2)]
        IccStandardIlluminantType IlluminantType { get; set; }
        [System.Runtime.InteropServices.DispId(3)]
        IccXyzNumber AbsSurround { get; set; }
        [System.Runtime.InteropServices.DispId(4)]
        IccXyzNumber AbsIlluminant { get; set; }
        [System.Runtime.InteropServices.DispId(5)]
        IccViewCondition Empty { get; }
        [System.Runtime.InteropServices.DispId(6)]
        string ToString();
    }
    /// <summary>
    /// Tag type wrapping a single IccViewCondition, supplied through Ctor or replaced through the
    /// ViewCondition property.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500CE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccViewingConditionsTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(IccViewCondition viewCondition);
        [System.Runtime.InteropServices.DispId(3)]
        IccViewCondition ViewCondition { get; set; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    /// <summary>
    /// XYZ triple held as three ints. Ctor takes x, y, z in that order, but the DispIds run Z = 2,
    /// Y = 3, X = 4. A client binding by number must not assume DispId 2 is X.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccXyzNumber {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor(int x, int y, int z);
        [System.Runtime.InteropServices.DispId(2)]
        int Z { get; set; }
        [System.Runtime.InteropServices.DispId(3)]
        int Y { get; set; }
        [System.Runtime.InteropServices.DispId(4)]
        int X { get; set; }
        [System.Runtime.InteropServices.DispId(5)]
        IccXyzNumber Empty { get; }
        [System.Runtime.InteropServices.DispId(6)]
        string ToString();
    }
    
    /// <summary>
    /// Dual index property over IccXyzNumber values. The XYZ tag type below uses it as its Data. As
    /// with the other dual contracts, member order is part of the vtable contract. CopyFrom takes
    /// concrete values and CopyTo fills interface references.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500FD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IIccXyzNumberIndexProperty {
        [System.Runtime.InteropServices.DispId(1)]
        IccXyzNumber this[int Index] { get; set; }
        [System.Runtime.InteropServices.DispId(2)]
        void CopyFrom(ref IccXyzNumber[] source, int sourceIndex, int destinationIndex, int length);
        [System.Runtime.InteropServices.DispId(3)]
        void CopyTo(ref IIccXyzNumber[] destination, int sourceIndex, int destinationIndex, int length);
    }
    
    /// <summary>
    /// XYZ tag type whose Data is the XYZ index property above and not one of the RalteRex index
    /// properties, so each entry is a full triple.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500E8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIccXyzTagType {
        [System.Runtime.InteropServices.DispId(1)]
        void Ctor();
        [System.Runtime.InteropServices.DispId(3)]
        IIccXyzNumberIndexProperty Data { get; }
        [System.Runtime.InteropServices.DispId(4)]
        string ToString();
        [System.Runtime.InteropServices.DispId(5)]
        int DataCount { get; set; }
        [System.Runtime.InteropServices.DispId(6)]
        IIccTagTypeBase IccTagTypeBase { get; }
    }
    /// <summary>
    /// Raster colour conversion contract. ConvertDirect and ConvertDirectToImage take a source and
    /// a destination format on every call. Convert and ConvertToImage take no format arguments;
    /// Start is the member that accepts a format pair together with ConversionParameters.
    /// SetParameters takes parameters alone. Byte data is exposed through SourceBuffer and
    /// DestinationBuffer, each with a settable count.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("016500B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterColorConverter {
        [System.Runtime.InteropServices.DispId(2)]
        void Startup();
        [System.Runtime.InteropServices.DispId(3)]
        void Shutdown();
        /// <summary>
        /// Every argument after the two formats is an int. So offsets, sizes and alignments placed
        /// in the wrong positions still compile, and a mistake shows only at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        void ConvertDirect(ConversionColorFormat srcFormat, ConversionColorFormat destFormat, int srcBufferOffset, int destBufferOffset, int width, int height, int inAlign, int outAlign);
        /// <summary>
        /// The output goes into the RasterImage that is passed in, so this variant has no
        /// destination offset.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void ConvertDirectToImage(ConversionColorFormat srcFormat, ConversionColorFormat destFormat, int srcBufferOffset, RalteRex.RasterImage image, int width, int height, int inAlign, int outAlign);
        [System.Runtime.InteropServices.DispId(8)]
        void Start(ConversionColorFormat srcFormat, ConversionColorFormat destFormat, ConversionParameters parameters);
        [System.Runtime.InteropServices.DispId(9)]
        void Stop();
        [System.Runtime.InteropServices.DispId(10)]
        void SetParameters(ConversionParameters parameters);
        /// <summary>
        /// Same trailing int arguments as ConvertDirect, without the two formats in front.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        void Convert(int srcBufferOffset, int destBufferOffset, int width, int height, int inAlign, int outAlign);
        /// <summary>
        /// The image comes before srcBufferOffset here, the opposite order from
        /// ConvertDirectToImage. Check the order when switching between the two methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        void ConvertToImage(RalteRex.RasterImage image, int srcBufferOffset, int width, int height, int inAlign, int outAlign);
        /// <summary>
        /// This interface does not extend IDisposable, so late-bound clients release the object by
        /// calling Dispose through DispId 15.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        void Dispose();
        /// <summary>
        /// SourceBuffer and DestinationBuffer are get-only. Clients work with their contents and
        /// counts, but cannot swap the buffer objects themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        RalteRex.IByteIndexProperty SourceBuffer { get; }
        [System.Runtime.InteropServices.DispId(17)]
        int SourceBufferCount { get; set; }
        [System.Runtime.InteropServices.DispId(18)]
        RalteRex.IByteIndexProperty DestinationBuffer { get; }
        [System.Runtime.InteropServices.DispId(19)]
        int DestinationBufferCount { get; set; }
    }
    /// <summary>
    /// Enums below are ComVisible with fixed Guids and explicit values, so COM clients receive
    /// these exact numbers. Renumbering a member changes what existing clients see. UnknownColorant
    /// is 0, so it is the default value of this type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652045-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccColorantsType : int {
        UnknownColorant = 0,
        ITU_R_BT709 = 1,
        SMPTE_RP145_1994 = 2,
        EBU_TECH3213_E = 3,
        P22 = 4,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0165204A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccColorspaceType : int {
        /// <summary>
        /// None is 0, the value an unassigned field of this type holds. Members are listed in
        /// ascending value order, which is why ColorData10 to ColorData15 are mixed in among
        /// CmyData, CmykData and GrayData. A new member should be placed by its value to keep that
        /// order.
        /// </summary>
        None = 0,
        ColorData2 = 843271250,
        ColorData3 = 860048466,
        ColorData4 = 876825682,
        ColorData5 = 893602898,
        ColorData6 = 910380114,
        ColorData7 = 927157330,
        ColorData8 = 943934546,
        ColorData9 = 960711762,
        ColorData10 = 1094929490,
        ColorData11 = 1111706706,
        ColorData12 = 1128483922,
        CmyData = 1129142560,
        CmykData = 1129142603,
        ColorData13 = 1145261138,
        ColorData14 = 1162038354,
        ColorData15 = 1178815570,
        GrayData = 1196573017,
        HlsData = 1212961568,
        HsvData = 1213421088,
        LabData = 1281450528,
        LuvData = 1282766368,
        RgbData = 1380401696,
        XyzData = 1482250784,
        YCbCrData = 1497588338,
        YxyData = 1501067552,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0165203E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccDataType : int {
        /// <summary>
        /// Ascii is 0 and is therefore the default of this type.
        /// </summary>
        Ascii = 0,
        Binary = 1,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652043-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccFunctionsType : int {
        /// <summary>
        /// Values are ordinals, not byte counts. For example, (int)Function12Bytes is 1 and
        /// (int)Function28Bytes is 4, so code that needs the size must map the member to it instead
        /// of casting.
        /// </summary>
        Function4Bytes = 0,
        Function12Bytes = 1,
        Function16Bytes = 2,
        Function20Bytes = 3,
        Function28Bytes = 4,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652041-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccMeasurementFlareType : int {
        /// <summary>
        /// Only two values are named. An int cast into this type can hold any other value, which
        /// Enum.IsDefined reports as undefined.
        /// </summary>
        Flare0 = 0,
        Flare100 = 65536,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652040-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccMeasurementGeometryType : int {
        /// <summary>
        /// GeometryUnknown is 0, so an unassigned value of this type reads as unknown geometry.
        /// </summary>
        GeometryUnknown = 0,
        Geometry045or450 = 1,
        Geometry0dord0 = 2,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652044-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccMeasurementSignatureType : int {
        /// <summary>
        /// None is 0, and the remaining members are large fixed values listed in ascending order. A
        /// value outside this set is still a valid int of the type but matches no member.
        /// </summary>
        None = 0,
        DN = 1129193504,
        DN_P = 1129193552,
        DNN = 1129205280,
        DNNP = 1129205328,
        StaA = 1400136001,
        StaE = 1400136005,
        StaI = 1400136009,
        StaM = 1400136013,
        StaT = 1400136020,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0165204C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccPlatformSignatureType : int {
        /// <summary>
        /// NoPlatformSignature is 0 and is the default. The other members are fixed ints in
        /// ascending order.
        /// </summary>
        NoPlatformSignature = 0,
        MacintoshSignature = 1095782476,
        MicrosoftSignature = 1297303124,
        SGISignature = 1397180704,
        SolarisSignature = 1398099543,
    }
    
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01652049-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccProfileClassType : int {
        /// <summary>
        /// None is 0 and is the default. Members are sorted by value, not by name, which is why
        /// OutputClass comes before InputClass.
        /// </summary>
        None = 0,
        AbstractClass = 1633842036,
        DeviceLinkClass = 1818848875,
        DisplayClass = 1835955314,
        NamedColorClass = 1852662636,
        OutputClass = 1886549106,
        InputClass = 1935896178,
        ColorSpaceClass = 1936744803,
    }
}
