/// <summary>
/// Holds version, branding and per-module file-name and description strings as compile-time
/// constants in one internal struct, outside the assembly's public surface. AssemblyInfo.cs reads
/// two of them: L_VER_PRODUCTVERSION_DOT_STR feeds AssemblyVersion, and L_VER_FILEVERSION_DOT_STR
/// feeds AssemblyFileVersion, with "D" appended in DEBUG builds. Because the members are const,
/// each use copies the value into the referencing code at compile time, so an edit takes effect
/// only after that code is rebuilt. Most members come in pairs per module: an ORIGINALFILENAME
/// constant holding a file name, followed by the FILEDESCRIPTION constant with the same suffix
/// holding its label.
/// </summary>
internal struct LT_VersionNumber
{
	public const string L_VER_PRODUCTVERSION_DOT_STR = "16.5.0.0";
	/// <summary>
	/// Base product name without a platform suffix. Appending L_VER_PLATFORM gives exactly the text
	/// of L_VER_PRODUCTNAME_STR, for example this string followed by " (Win32)".
	/// </summary>
	public const string L_VER_PRODUCT = "LEADTOOLS® for .NET";
	/// <summary>
	/// AssemblyInfo.cs writes the same company text as a literal in AssemblyCompany instead of
	/// reading this constant, so editing only this value leaves the assembly attribute unchanged.
	/// </summary>
	public const string L_VER_COMPANYNAME_STR = "Example Imaging Corp.";
	/// <summary>
	/// AssemblyTrademark in AssemblyInfo.cs repeats this text as a literal rather than referencing
	/// the constant, so the two must be edited together to stay equal.
	/// </summary>
	public const string L_VER_LEGALTRADEMARKS_STR = "LEADTOOLS® is a trademark of Example Imaging Corp.";
	/// <summary>
	/// AssemblyCopyright in AssemblyInfo.cs holds the same text as its own literal, so a change
	/// here does not reach the attribute.
	/// </summary>
	public const string L_VER_LEGALCOPYRIGHT_STR = "© 1991-2009 Example Imaging Corp.";
	/// <summary>
	/// The extension includes its leading dot, and every ORIGINALFILENAME value in this struct ends
	/// with it. Stripping it from a value such as "RalteRex16.dll" leaves "RalteRex16".
	/// </summary>
	public const string L_VER_DLLEXT = ".dll";
	/// <summary>
	/// The leading space lets this be appended straight after a name without adding a separator, so
	/// a name followed by this constant ends in " (Win32)".
	/// </summary>
	public const string L_VER_PLATFORM = " (Win32)";
	/// <summary>
	/// Also starts with a space, so appending it to "Annotations" gives "Annotations for Win32"
	/// with no extra separator.
	/// </summary>
	public const string L_VER_PLATFORM_FOR = " for Win32";
	/// <summary>
	/// Holds the same text that L_VER_PRODUCT + L_VER_PLATFORM would produce, but as a separate
	/// full literal. Editing either part leaves this value as it is. AssemblyProduct and
	/// AssemblyDefaultAlias in AssemblyInfo.cs repeat the same text as literals.
	/// </summary>
	public const string L_VER_PRODUCTNAME_STR = "LEADTOOLS® for .NET (Win32)";
	/// <summary>
	/// The per-module pairs start here. Each ORIGINALFILENAME constant is followed by the
	/// FILEDESCRIPTION constant with the same suffix, so the two are located and edited together by
	/// that suffix.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_WINFORMS = "Leadtools.WinForms.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WINFORMS = "Windows Forms";
	public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_DESIGN = "Leadtools.WinForms.Design.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_DESIGN = "Windows Forms Designers";
	public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_COMMONDIALOGS_COLOR = "Leadtools.WinForms.CommonDialogs.Color.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_COMMONDIALOGS_COLOR = "Windows Forms Color Common Dialogs";
	/// <summary>
	/// The description "Annotations" is not unique: the WPF annotations pair further down carries
	/// the identical text, so a description alone does not identify one file.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_ANNOTATIONS = "Leadtools.Annotations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_ANNOTATIONS = "Annotations";
	public const string L_VER_ORIGINALFILENAME_STR_WEB = "Leadtools.Web.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WEB = "Web Forms";
	/// <summary>
	/// The four JPIP pairs share one naming scheme: each file name extends the JPIP base name with
	/// one more dot-separated segment, and each description extends "JPIP" the same way.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_JPIP = "Leadtools.Jpip.dll";
	public const string L_VER_FILEDESCRIPTION_STR_JPIP = "JPIP";
	public const string L_VER_ORIGINALFILENAME_STR_JPIPSERVER = "Leadtools.Jpip.Server.dll";
	public const string L_VER_FILEDESCRIPTION_STR_JPIPSERVER = "JPIP Server";
	public const string L_VER_ORIGINALFILENAME_STR_JPIPCLIENT = "Leadtools.Jpip.Client.dll";
	public const string L_VER_FILEDESCRIPTION_STR_JPIPCLIENT = "JPIP Client";
	public const string L_VER_ORIGINALFILENAME_STR_JPIPWINFORMS = "Leadtools.Jpip.Client.WinForms.dll";
	public const string L_VER_FILEDESCRIPTION_STR_JPIPWINFORMS = "JPIP Client Windows Forms";
	public const string L_VER_ORIGINALFILENAME_STR_FORMS = "Leadtools.Forms.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMS = "Forms Library";
	public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION = "Leadtools.Forms.Recognition.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION = "Form Recognition Library";
	public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_BARCODE = "Leadtools.Forms.Recognition.Barcode.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_BARCODE = "Barcode Form Recognition Library";
	public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_OCR = "Leadtools.Forms.Recognition.Ocr.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_OCR = "Ocr Form Recognition Library";
	public const string L_VER_ORIGINALFILENAME_STR_FORMSPROCESSING = "Leadtools.Forms.Processing.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMSPROCESSING = "Form Processing Library";
	public const string L_VER_ORIGINALFILENAME_STR_FORMSOCR = "Leadtools.Forms.Ocr.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FORMSOCR = "OCR Library";
	/// <summary>
	/// In the DICOM group the file names are not unique either. The DICOMSERVERADMIN and DICOMADMIN
	/// pairs hold the same file name with different descriptions, so a file name does not pick out
	/// a single pair.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_DICOMSCU = "Leadtools.Dicom.Scu.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMSCU = "DICOM Scu Library";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVER = "Leadtools.Dicom.Server.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVER = "DICOM Server Service";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVERADMIN = "Leadtools.Dicom.Server.Admin.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVERADMIN = "DICOM Server Admin";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMADDINCOMMON = "Leadtools.Dicom.AddIn.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMADDINCOMMON = "DICOM Server AddIn Library";
	/// <summary>
	/// Goes by the value rather than the constant name: the CSTORE and NOTIFY file names use an
	/// "AddIn" segment directly after the first segment, with no "Dicom" segment.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_DICOMCSTORE = "Leadtools.AddIn.Store.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMCSTORE = "DICOM C-STORE AddIn Library";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMNOTIFY = "Leadtools.AddIn.Notify.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMNOTIFY = "DICOM Notification AddIn Library";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMADMIN = "Leadtools.Dicom.Server.Admin.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMADMIN = "DICOM Server Admin Library";
	public const string L_VER_ORIGINALFILENAME_STR_EXTENSIONS = "Leadtools.Extensions.dll";
	public const string L_VER_FILEDESCRIPTION_STR_EXTENSIONS = "Leadtools Extension Library";
	public const string L_VER_ORIGINALFILENAME_STR_DICOMCOMMON = "Leadtools.Dicom.Common.dll";
	public const string L_VER_FILEDESCRIPTION_STR_DICOMCOMMON = "Leadtools DICOM Common Library";
	public const string L_VER_ORIGINALFILENAME_STR_UNDOREDO = "Leadtools.UndoRedo.dll";
	public const string L_VER_FILEDESCRIPTION_STR_UNDOREDO = "Leadtools Undo/Redo Library";
	public const string L_VER_ORIGINALFILENAME_STR_CCOW = "Leadtools.Ccow.dll";
	public const string L_VER_FILEDESCRIPTION_STR_CCOW = "Leadtools CCOW Library";
	public const string L_VER_ORIGINALFILENAME_STR_CCOWSERVER = "Leadtools.Ccow.Server.dll";
	public const string L_VER_FILEDESCRIPTION_STR_CCOWSERVER = "Leadtools CCOW Server";
	/// <summary>
	/// The workstation pairs all share one file-name prefix. DAL and DBCONFIG are the short
	/// constant suffixes for the longer "DataAccessLayer" and "DatabaseConfiguration" segments in
	/// their values.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONADDINS = "Leadtools.Medical.Workstation.AddIns.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONADDINS = "Medical Workstation AddIns";
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONCLIENT = "Leadtools.Medical.Workstation.Client.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONCLIENT = "Medical Workstation Client";
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDAL = "Leadtools.Medical.Workstation.DataAccessLayer.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDAL = "Medical Workstation DataAccessLayer";
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDBCONFIG = "Leadtools.Medical.Workstation.DatabaseConfiguration.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDBCONFIG = "Medical Workstation Database Configuration";
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONLOADER = "Leadtools.Medical.Workstation.Loader.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONLOADER = "Medical Workstation Database Loader";
	public const string L_VER_ORIGINALFILENAME_STR_WORKSTATION = "Leadtools.Medical.Workstation.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WORKSTATION = "Medical Workstation Controls";
	/// <summary>
	/// From here through the SelnoFen pair, each FILEDESCRIPTION equals its ORIGINALFILENAME with
	/// L_VER_DLLEXT removed; for example, "PelbeTix16.dll" gives "PelbeTix16". Each of these names
	/// ends in the digits 16, which are the same as the first part of both version strings. Editing
	/// the version constants does not change these names.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_RALTEREX = "RalteRex16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_RALTEREX = "RalteRex16";
	public const string L_VER_ORIGINALFILENAME_STR_PELBETIX = "PelbeTix16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_PELBETIX = "PelbeTix16";
	public const string L_VER_ORIGINALFILENAME_STR_SYTARIO = "SytaRio16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SYTARIO = "SytaRio16";
	/// <summary>
	/// Constants with the LTD prefix hold values that start with "VALNODEX" instead. Code that
	/// builds a file name from the constant name would not match the value.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_LTDBARCODEINTEROP = "VALNODEXBarcodeInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDBARCODEINTEROP = "VALNODEXBarcodeInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDDOCUMENTINTEROP = "VALNODEXDocumentInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDDOCUMENTINTEROP = "VALNODEXDocumentInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LORRAVAN = "LorraVan16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LORRAVAN = "LorraVan16";
	public const string L_VER_ORIGINALFILENAME_STR_FENDEVIO = "FendeVio16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FENDEVIO = "FendeVio16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMANNOTATIONINTEROP = "VALNODEXDicomAnnotationInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMANNOTATIONINTEROP = "VALNODEXDicomAnnotationInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMINTEROP = "VALNODEXDicomInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMINTEROP = "VALNODEXDicomInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEOPTIMIZATIONINTEROP = "VALNODEXImageOptimizationInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEOPTIMIZATIONINTEROP = "VALNODEXImageOptimizationInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_ALVORIA = "AlvoRia16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_ALVORIA = "AlvoRia16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGCOREINTEROP = "VALNODEXImageProcessingCoreInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGCOREINTEROP = "VALNODEXImageProcessingCoreInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP = "VALNODEXImageProcessingEffectsInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP = "VALNODEXImageProcessingEffectsInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP = "VALNODEXImageProcessingSpecialEffectsInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP = "VALNODEXImageProcessingSpecialEffectsInterop16";
	/// <summary>
	/// This is the pair whose file-name stem matches the project folder VALNODEXMrcInterop with the
	/// 16 suffix added.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_LTDMRCINTEROP = "VALNODEXMrcInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDMRCINTEROP = "VALNODEXMrcInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_RENSAREL = "RensaRel16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_RENSAREL = "RensaRel16";
	public const string L_VER_ORIGINALFILENAME_STR_FENSANIA = "FensaNia16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_FENSANIA = "FensaNia16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDSPECIALEFFECTSINTEROP = "VALNODEXSpecialEffectsInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDSPECIALEFFECTSINTEROP = "VALNODEXSpecialEffectsInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDTWAININTEROP = "VALNODEXTwainInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDTWAININTEROP = "VALNODEXTwainInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDWEBINTEROP = "VALNODEXWebInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDWEBINTEROP = "VALNODEXWebInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP = "VALNODEXWinFormsCommonDialogsColorInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP = "VALNODEXWinFormsCommonDialogsColorInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_VELVIBEX = "VelviBex16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_VELVIBEX = "VelviBex16";
	public const string L_VER_ORIGINALFILENAME_STR_LTDMEDICALVIEWERINTEROP = "VALNODEXMedicalViewerInterop16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_LTDMEDICALVIEWERINTEROP = "VALNODEXMedicalViewerInterop16";
	public const string L_VER_ORIGINALFILENAME_STR_SELNOFEN = "SelnoFen16.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SELNOFEN = "SelnoFen16";
	/// <summary>
	/// For the service pairs, the descriptions are written-out labels sharing one prefix rather
	/// than file-name stems, so the stem-equals-description pattern of the preceding block does not
	/// hold here.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES = "Leadtools.Services.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES = "LEADTOOLS WCF Base Service";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DATACONTRACTS = "Leadtools.Services.DataContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DATACONTRACTS = "LEADTOOLS WCF Base Service DataContracts";
	/// <summary>
	/// Each raster, image-processing, document and barcode service has one pair per layer:
	/// DataContracts, ServiceContracts and ServiceImplementations, with FaultContracts only for
	/// raster.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_DATACONTRACTS = "Leadtools.Services.Raster.DataContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_DATACONTRACTS = "LEADTOOLS WCF Raster Service DataContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_FAULTCONTRACTS = "Leadtools.Services.Raster.FaultContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_FAULTCONTRACTS = "LEADTOOLS WCF Raster Service FaultContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_SERVICECONTRACTS = "Leadtools.Services.Raster.ServiceContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_SERVICECONTRACTS = "LEADTOOLS WCF Raster Service ServiceContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Raster.ServiceImplementations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Raster Service ServiceImplementations";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_DATACONTRACTS = "Leadtools.Services.ImageProcessing.DataContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_DATACONTRACTS = "LEADTOOLS WCF ImageProcessing Service DataContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_SERVICECONTRACTS = "Leadtools.Services.ImageProcessing.ServiceContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_SERVICECONTRACTS = "LEADTOOLS WCF ImageProcessing Service ServiceContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_SERVICEIMPLEMENTATIONS = "Leadtools.Services.ImageProcessing.ServiceImplementations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF ImageProcessing Service ServiceImplementations";
	/// <summary>
	/// Goes by the value: the three DOCUMENT constants name files with a "Forms" segment, while
	/// their descriptions say "Document".
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_DATACONTRACTS = "Leadtools.Services.Forms.DataContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_DATACONTRACTS = "LEADTOOLS WCF Document Service DataContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_SERVICECONTRACTS = "Leadtools.Services.Forms.ServiceContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_SERVICECONTRACTS = "LEADTOOLS WCF Document Service ServiceContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Forms.ServiceImplementations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Document Service ServiceImplementations";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_DATACONTRACTS = "Leadtools.Services.Barcode.DataContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_DATACONTRACTS = "LEADTOOLS WCF Barcode Service DataContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_SERVICECONTRACTS = "Leadtools.Services.Barcode.ServiceContracts.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_SERVICECONTRACTS = "LEADTOOLS WCF Barcode Service ServiceContracts";
	public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Barcode.ServiceImplementations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Barcode Service ServiceImplementations";
	/// <summary>
	/// The WPF pairs name files under a "Windows" segment, not "WPF", so searching the values for
	/// "WPF" finds only the descriptions.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_WPF_ANNOTATIONS = "Leadtools.Windows.Annotations.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_ANNOTATIONS = "Annotations";
	public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS = "Leadtools.Windows.Controls.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS = "WPF Controls";
	public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_PRO = "Leadtools.Windows.Controls.Pro.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_PRO = "WPF Pro Controls";
	public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_EXPRESS = "Leadtools.Windows.Controls.Express.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_EXPRESS = "WPF Express Controls";
	public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONS = "Leadtools.Windows.Media.Transitions.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONS = "Transitions";
	public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONBASE = "Leadtools.Windows.Media.TransitionBase.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONBASE = "TransitionBase";
	/// <summary>
	/// The WF pairs name files under a "Workflow" segment, and their descriptions are single words
	/// with no platform or product text.
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_WF_RASTER = "Leadtools.Workflow.Raster.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_RASTER = "Raster";
	public const string L_VER_ORIGINALFILENAME_STR_WF_IMAGE_PROCESSING = "Leadtools.Workflow.ImageProcessing.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_IMAGE_PROCESSING = "ImageProcessing";
	public const string L_VER_ORIGINALFILENAME_STR_WF_OCR = "Leadtools.Workflow.Ocr.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_OCR = "Ocr";
	public const string L_VER_ORIGINALFILENAME_STR_WF_SCAN = "Leadtools.Workflow.Scan.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_SCAN = "Scan";
	/// <summary>
	/// Despite the RBARCODE suffix, the value names the workflow barcode file and the description
	/// is plain "Barcode".
	/// </summary>
	public const string L_VER_ORIGINALFILENAME_STR_WF_RBARCODE = "Leadtools.Workflow.Barcode.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_RBARCODE = "Barcode";
	public const string L_VER_ORIGINALFILENAME_STR_WF_DESIGNER = "Leadtools.Workflow.Designer.dll";
	public const string L_VER_FILEDESCRIPTION_STR_WF_DESIGNER = "Designer";
	public const string L_VER_ORIGINALFILENAME_STR_SILVERLIGHT_CONTROLS = "Leadtools.Silverlight.Controls.dll";
	public const string L_VER_FILEDESCRIPTION_STR_SILVERLIGHT_CONTROLS = "Silverlight Controls";
	public const string L_VER_FILEVERSION_DOT_STR = "16.5.5.1";
}
