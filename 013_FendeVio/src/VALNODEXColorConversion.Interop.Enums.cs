/*
 * Defines COM-visible enums whose integer values follow fields of the ICC color profile format:
 * device technology, rendering intent, standard illuminant, standard observer, and profile and
 * media flags. Each enum carries a fixed Guid for COM. The numeric values are the contract, so
 * changing or reordering members changes what callers read.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeVio
{
    [ComVisible(true), Guid("01652046-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccTechnologySignatureType
    {
        /// <summary>
        /// Nonzero members are four-byte signature codes held in one int; zero means no technology
        /// is set.
        /// </summary>
        None = 0,
        AMDisplay = 0x414D4420,
        CRTDisplay = 0x43525420,
        PhotoCD = 0x4B504344,
        PMDisplay = 0x504D4420,
        DigitalCamera = 0x6463616D,
        DyeSublimationPrinter = 0x64737562,
        ElectrophotographicPrinter = 0x6570686F,
        ElectrostaticPrinter = 0x65737461,
        Flexography = 0x666C6578,
        FilmWriter = 0x6670726E,
        FilmScanner = 0x6673636E,
        Gravure = 0x67726176,
        InkJetPrinter = 0x696A6574,
        PhotoImageSetter = 0x696D6773,
        OffsetLithography = 0x6F666673,
        ProjectionTelevision = 0x706A7476,
        PhotographicPaperPrinter = 0x7270686F,
        ReflectiveScanner = 0x7273636E,
        Silkscreen = 0x73696C6B,
        ThermalWaxPrinter = 0x74776178,
        VideoCamera = 0x76696463,
        VideoMonitor = 0x7669646D,
    };

    [ComVisible(true), Guid("0165204B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccRenderingIntentType
    {
        /// <summary>
        /// Values are implicit, 0 to 3 in declaration order, so inserting or reordering members
        /// shifts every later value.
        /// </summary>
        Perceptual,
        RelativeColorimetric,
        Saturation,
        AbsoluteColorimetric,
    };

    [ComVisible(true), Guid("01652042-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccStandardIlluminantType
    {
        /// <summary>
        /// Unknown is 0 and the rest count up from 1, so member order fixes each value.
        /// </summary>
        IccIlluminantUnknown,
        IccIlluminantD50,
        IccIlluminantD65,
        IccIlluminantD93,
        IccIlluminantF2,
        IccIlluminantD55,
        IccIlluminantA,
        IccIlluminantEquiPowerE,
        IccIlluminantF8,
    };

    [ComVisible(true), Guid("0165203F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum IccStandardObserverType
    {
        StdandardObserverUnknown,
        StdandardObserver1931TwoDegrees,
        StdandardObserver1964TenDegrees,
    };

    [Guid("01652047-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum IccProfileFlags
    {
        None,
        /// <summary>
        /// Both aliases equal zero, so a zero value matches all three names.
        /// </summary>
        NotEmbeddedIccProfile = None,
        UseProfileAnyWhere = NotEmbeddedIccProfile,
        EmbeddedIccProfile = 1,
        UseProfileWithEmbeddedDataOnly = 2,
    };

    [Guid("01652048-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public enum IccProfileMediaFlags
    {
        /// <summary>
        /// These aliases equal zero and name the state where the matching bit below is clear.
        /// Nonzero members are single bits that can be combined, e.g. Matte | BlackAndWhiteMedia is
        /// 10.
        /// </summary>
        ColorMedia = None,
        Glossy = None,
        PositiveMediaPolarity = None,
        Reflective = None,
        None = 0,
        Transparent = 1,
        Matte = 2,
        NegativeMediaPolarity = 4,
        BlackAndWhiteMedia = 8,
    };

}
