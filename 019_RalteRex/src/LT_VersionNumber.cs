/// <summary>
/// Holds only compile-time string constants: product, company, legal and platform text, two
/// dot-separated version strings, and pairs of file-name and description strings for each assembly.
/// The struct has no instance fields, so it serves only as a named scope for these values. Each
/// file-name constant is paired with a description constant that shares its suffix after STR_.
/// Because the members are const, the compiler copies their values into every place that uses them,
/// so a change here reaches that code only when it is rebuilt.
/// </summary>
internal struct LT_VersionNumber
{
   /// <summary>
   /// Product version in four dot-separated numeric parts; it differs from the file version at the
   /// end of this struct in its last two parts, so code must pick the one it means.
   /// </summary>
   public const string L_VER_PRODUCTVERSION_DOT_STR = "16.5.0.0";
   /// <summary>
   /// The registered-trademark sign is a non-ASCII character, so this file has to stay in an
   /// encoding the compiler reads correctly or the sign turns into other characters in the built
   /// string.
   /// </summary>
   public const string L_VER_PRODUCT = "LEADTOOLS® for .NET";
   public const string L_VER_COMPANYNAME_STR = "Example Vendor Corp.";
   /// <summary>
   /// Repeats the product and company names literally instead of composing them from the constants
   /// around it.
   /// </summary>
   public const string L_VER_LEGALTRADEMARKS_STR = "LEADTOOLS® is a trademark of Example Vendor Corp.";
   /// <summary>
   /// The year range is written out literally; nothing computes it.
   /// </summary>
   public const string L_VER_LEGALCOPYRIGHT_STR = "© 1991-2009 Example Vendor Corp.";
   /// <summary>
   /// Every file-name constant below already ends in its own literal extension and is not built
   /// from this value, so changing it does not change them.
   /// </summary>
   public const string L_VER_DLLEXT = ".dll";
   /// <summary>
   /// Begins with a space so it can be appended straight after a product name, as the product-name
   /// string two lines down shows.
   /// </summary>
   public const string L_VER_PLATFORM = " (Win32)";
   /// <summary>
   /// Also begins with a space, so it reads correctly when appended directly after a name.
   /// </summary>
   public const string L_VER_PLATFORM_FOR = " for Win32";
   /// <summary>
   /// Written out as the product text followed by the platform text rather than concatenated from
   /// those two constants, so it must be edited by hand to stay in step with them.
   /// </summary>
   public const string L_VER_PRODUCTNAME_STR = "LEADTOOLS® for .NET (Win32)";
   /// <summary>
   /// File-name and description constants come in pairs keyed by the same suffix, and each file
   /// name is a bare file name with no directory.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS = "Leadtools.WinForms.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS = "Windows Forms";
   /// <summary>
   /// The design-time file name is the Windows Forms name with a Design segment added, but the two
   /// pairs are separate constants and do not track each other.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_DESIGN = "Leadtools.WinForms.Design.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_DESIGN = "Windows Forms Designers";
   /// <summary>
   /// Keeps the full dotted form, while its interop counterpart near the end puts the same words
   /// together into one flat name.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_COMMONDIALOGS_COLOR = "Leadtools.WinForms.CommonDialogs.Color.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_COMMONDIALOGS_COLOR = "Windows Forms Color Common Dialogs";
   /// <summary>
   /// This description is repeated word for word by the WPF annotations pair further down, so a
   /// description alone does not identify an assembly.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_ANNOTATIONS = "Leadtools.Annotations.dll";
   public const string L_VER_FILEDESCRIPTION_STR_ANNOTATIONS = "Annotations";
   public const string L_VER_ORIGINALFILENAME_STR_WEB = "Leadtools.Web.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WEB = "Web Forms";
   /// <summary>
   /// The base, server, client and client Windows Forms pairs each spell out their full file names
   /// rather than sharing a prefix constant.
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
   /// <summary>
   /// The three recognition pairs share one dotted prefix, and the barcode and OCR files add one
   /// more segment after it.
   /// </summary>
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
   /// DICOM pairs start here and run through the common library, and several are add-ins whose file
   /// names lack the Dicom segment.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSCU = "Leadtools.Dicom.Scu.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSCU = "DICOM Scu Library";
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVER = "Leadtools.Dicom.Server.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVER = "DICOM Server Service";
   /// <summary>
   /// The same file-name string appears again in the admin-library pair below with a different
   /// description, so looking up a description by file name among these constants finds two
   /// answers.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVERADMIN = "Leadtools.Dicom.Server.Admin.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVERADMIN = "DICOM Server Admin";
   public const string L_VER_ORIGINALFILENAME_STR_DICOMADDINCOMMON = "Leadtools.Dicom.AddIn.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMADDINCOMMON = "DICOM Server AddIn Library";
   /// <summary>
   /// These two add-in file names have no Dicom segment even though their descriptions name DICOM.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMCSTORE = "Leadtools.AddIn.Store.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMCSTORE = "DICOM C-STORE AddIn Library";
   public const string L_VER_ORIGINALFILENAME_STR_DICOMNOTIFY = "Leadtools.AddIn.Notify.dll";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMNOTIFY = "DICOM Notification AddIn Library";
   /// <summary>
   /// Same file name as the server-admin pair above, so only the description tells the two apart.
   /// </summary>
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
   /// The six workstation pairs share one dotted prefix, ending with the controls assembly that is
   /// named by the prefix alone.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONADDINS = "Leadtools.Medical.Workstation.AddIns.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONADDINS = "Medical Workstation AddIns";
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONCLIENT = "Leadtools.Medical.Workstation.Client.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONCLIENT = "Medical Workstation Client";
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDAL = "Leadtools.Medical.Workstation.DataAccessLayer.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDAL = "Medical Workstation DataAccessLayer";
   /// <summary>
   /// Short suffixes such as DAL and DBCONFIG in the constant names stand for longer dotted
   /// segments in the file names.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDBCONFIG = "Leadtools.Medical.Workstation.DatabaseConfiguration.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDBCONFIG = "Medical Workstation Database Configuration";
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONLOADER = "Leadtools.Medical.Workstation.Loader.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONLOADER = "Medical Workstation Database Loader";
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATION = "Leadtools.Medical.Workstation.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATION = "Medical Workstation Controls";
   /// <summary>
   /// From here on the names change from dotted namespaces to flat names ending in 16, and each
   /// description is its file name without the extension.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_RALTEREX = "RalteRex16.dll";
   public const string L_VER_FILEDESCRIPTION_STR_RALTEREX = "RalteRex16";
   public const string L_VER_ORIGINALFILENAME_STR_PELBETIX = "PelbeTix16.dll";
   public const string L_VER_FILEDESCRIPTION_STR_PELBETIX = "PelbeTix16";
   public const string L_VER_ORIGINALFILENAME_STR_SYTARIO = "SytaRio16.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SYTARIO = "SytaRio16";
   /// <summary>
   /// The 16 in these names is typed literally and is not derived from either version string, so it
   /// stays as written if the versions change.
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
   /// <summary>
   /// Image-processing interop pairs come in core, effects and special-effects forms, and a
   /// separate special-effects pair below lacks the image-processing segment.
   /// </summary>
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
   /// <summary>
   /// Last of the flat-named pairs; the service pairs that follow go back to dotted names.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SELNOFEN = "SelnoFen16.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SELNOFEN = "SelnoFen16";
   /// <summary>
   /// Service pairs fall into base, raster, image-processing, document and barcode sets, mostly
   /// with data, service and implementation assemblies, and only raster also has a fault-contracts
   /// pair.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SERVICES = "Leadtools.Services.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SERVICES = "LEADTOOLS WCF Base Service";
   public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DATACONTRACTS = "Leadtools.Services.DataContracts.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DATACONTRACTS = "LEADTOOLS WCF Base Service DataContracts";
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
   /// The constant names say DOCUMENT but the file names use a Forms segment, so search by file
   /// name, not by constant name, when locating these assemblies.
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
   /// WPF pairs: annotations, three control assemblies, and two transition assemblies.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WPF_ANNOTATIONS = "Leadtools.Windows.Annotations.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_ANNOTATIONS = "Annotations";
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS = "Leadtools.Windows.Controls.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS = "WPF Controls";
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_PRO = "Leadtools.Windows.Controls.Pro.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_PRO = "WPF Pro Controls";
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_EXPRESS = "Leadtools.Windows.Controls.Express.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_EXPRESS = "WPF Express Controls";
   /// <summary>
   /// Transitions and TransitionBase are separate files under the same Media segment.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONS = "Leadtools.Windows.Media.Transitions.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONS = "Transitions";
   public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONBASE = "Leadtools.Windows.Media.TransitionBase.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONBASE = "TransitionBase";
   /// <summary>
   /// Workflow pairs use one-word descriptions that do not mention workflow.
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
   /// The constant suffix is RBARCODE while the file-name segment is Barcode, so the two cannot be
   /// matched by a simple text comparison.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WF_RBARCODE = "Leadtools.Workflow.Barcode.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WF_RBARCODE = "Barcode";
   public const string L_VER_ORIGINALFILENAME_STR_WF_DESIGNER = "Leadtools.Workflow.Designer.dll";
   public const string L_VER_FILEDESCRIPTION_STR_WF_DESIGNER = "Designer";
   /// <summary>
   /// The only Silverlight pair and the last file-name entry.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SILVERLIGHT_CONTROLS = "Leadtools.Silverlight.Controls.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SILVERLIGHT_CONTROLS = "Silverlight Controls";
   /// <summary>
   /// File version in four dot-separated parts; its last two parts differ from the product version
   /// at the top, so the two cannot be used in place of each other.
   /// </summary>
   public const string L_VER_FILEVERSION_DOT_STR = "16.5.5.1";
}
