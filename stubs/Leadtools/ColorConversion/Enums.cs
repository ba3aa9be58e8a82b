// Stands in for the imaging toolkit's colour-conversion enumerations (Leadtools.ColorConversion). Each copies the numeric
// values of the FendeVio wrapper enum of the same name, which the wrapper casts to it by number.
namespace Leadtools.ColorConversion
{
	public enum ConversionColorFormat { Rgb = 0, Yuv = 1, Cmyk = 2, Hsv = 3, Hls = 4, Yiq = 5, Cmy = 6, Lab = 7, Xyz = 8, Yuy2 = 9, Yvu9 = 10, Ycck = 11, Bgr = 12, Y41p = 13, Uyvy = 14, Ycc = 15, Ihs = 128 }
	public enum ConversionYuvRange { UseFull = 0, Use16_240 = 1 }
	public enum ConversionCmykMask { Gcr = 0x00000001 }
	public enum ConversionYuvMaskFlags { None = 0x00000000, Uh = 0x00000001, Uv = 0x00000002, Vh = 0x00000004, Vv = 0x00000008, Offsets = 0x00000010, MacroPixel = 0x00000020, Range = 0x00000040 }
	public enum ConversionLabMaskFlags { None = 0x00000000, LOffset = 0x00000001, LRange = 0x00000002, AOffset = 0x00000004, ARange = 0x00000008, BOffset = 0x00000010, BRange = 0x00000020 }
	public enum ConversionMethodFlags { None = 0x00000000, UseBuiltIn = 0x00000001, UseIcc = 0x00000002, UseCustomIcc = 0x00000004, UseEmulationTables = 0x00000008, UseCustomEmulationTables = 0x00000010, UseAuto = 0x00000020, UseAll = 0x0000003F, ChangeActiveMethod = 0x00000001, ChangeCustomProfiles = 0x00000002, ChangeWhitePoint = 0x00000004, ChangeEmulationTables = 0x00000008, ChangeCmyk = 0x00000010, ChangeYuv = 0x00000020, ChangeLab = 0x00000040, ChangeAll = 0x0000007F }
	public enum ConversionWhitePointType { Custom = 0, Default = 50, D50 = 50, D55 = 55, D65 = 65, D75 = 75, D93 = 93 }
	public enum IccColorantsType { UnknownColorant = 0, ITU_R_BT709 = 1, SMPTE_RP145_1994 = 2, EBU_TECH3213_E = 3, P22 = 4 }
	public enum IccColorspaceType { None = 0, ColorData2 = 843271250, ColorData3 = 860048466, ColorData4 = 876825682, ColorData5 = 893602898, ColorData6 = 910380114, ColorData7 = 927157330, ColorData8 = 943934546, ColorData9 = 960711762, ColorData10 = 1094929490, ColorData11 = 1111706706, ColorData12 = 1128483922, CmyData = 1129142560, CmykData = 1129142603, ColorData13 = 1145261138, ColorData14 = 1162038354, ColorData15 = 1178815570, GrayData = 1196573017, HlsData = 1212961568, HsvData = 1213421088, LabData = 1281450528, LuvData = 1282766368, RgbData = 1380401696, XyzData = 1482250784, YCbCrData = 1497588338, YxyData = 1501067552 }
	public enum IccDataType { Ascii = 0, Binary = 1 }
	public enum IccFunctionsType { Function4Bytes = 0, Function12Bytes = 1, Function16Bytes = 2, Function20Bytes = 3, Function28Bytes = 4 }
	public enum IccMeasurementFlareType { Flare0 = 0, Flare100 = 65536 }
	public enum IccMeasurementGeometryType { GeometryUnknown = 0, Geometry045or450 = 1, Geometry0dord0 = 2 }
	public enum IccMeasurementSignatureType { None = 0, DN = 1129193504, DN_P = 1129193552, DNN = 1129205280, DNNP = 1129205328, StaA = 1400136001, StaE = 1400136005, StaI = 1400136009, StaM = 1400136013, StaT = 1400136020 }
	public enum IccPlatformSignatureType { NoPlatformSignature = 0, MacintoshSignature = 1095782476, MicrosoftSignature = 1297303124, SGISignature = 1397180704, SolarisSignature = 1398099543 }
	public enum IccProfileClassType { None = 0, AbstractClass = 1633842036, DeviceLinkClass = 1818848875, DisplayClass = 1835955314, NamedColorClass = 1852662636, OutputClass = 1886549106, InputClass = 1935896178, ColorSpaceClass = 1936744803 }
	public enum IccTechnologySignatureType { None = 0, AMDisplay = 0x414D4420, CRTDisplay = 0x43525420, PhotoCD = 0x4B504344, PMDisplay = 0x504D4420, DigitalCamera = 0x6463616D, DyeSublimationPrinter = 0x64737562, ElectrophotographicPrinter = 0x6570686F, ElectrostaticPrinter = 0x65737461, Flexography = 0x666C6578, FilmWriter = 0x6670726E, FilmScanner = 0x6673636E, Gravure = 0x67726176, InkJetPrinter = 0x696A6574, PhotoImageSetter = 0x696D6773, OffsetLithography = 0x6F666673, ProjectionTelevision = 0x706A7476, PhotographicPaperPrinter = 0x7270686F, ReflectiveScanner = 0x7273636E, Silkscreen = 0x73696C6B, ThermalWaxPrinter = 0x74776178, VideoCamera = 0x76696463, VideoMonitor = 0x7669646D }
	public enum IccRenderingIntentType { Perceptual, RelativeColorimetric, Saturation, AbsoluteColorimetric }
	public enum IccStandardIlluminantType { IccIlluminantUnknown, IccIlluminantD50, IccIlluminantD65, IccIlluminantD93, IccIlluminantF2, IccIlluminantD55, IccIlluminantA, IccIlluminantEquiPowerE, IccIlluminantF8 }
	public enum IccStandardObserverType { StdandardObserverUnknown, StdandardObserver1931TwoDegrees, StdandardObserver1964TenDegrees }
	public enum IccProfileFlags { None, NotEmbeddedIccProfile = None, UseProfileAnyWhere = NotEmbeddedIccProfile, EmbeddedIccProfile = 1, UseProfileWithEmbeddedDataOnly = 2 }
	public enum IccProfileMediaFlags { ColorMedia = None, Glossy = None, PositiveMediaPolarity = None, Reflective = None, None = 0, Transparent = 1, Matte = 2, NegativeMediaPolarity = 4, BlackAndWhiteMedia = 8 }
}
