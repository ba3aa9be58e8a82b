    /*
     * Holds compile-time string constants that give the product version, the product name, vendor
     * text, and a file name plus a description for each assembly and interop module in the suite.
     * Nothing here runs: every member is a const, so each value is folded into a literal at build
     * time and copied into any assembly that reads it, and that assembly must be rebuilt to see a
     * change. Most file names are a stem plus L_VER_DLLEXT. Most L_VER_ORIGINALFILENAME_STR_
     * constants have a L_VER_FILEDESCRIPTION_STR_ partner with the same suffix. The struct has no
     * access modifier, so it is internal, and it holds no instance data.
     */
    using RalteRex;

/// <summary>
///   This structure defines the current version
///   for all DLLs used in LEADTOOLS.
/// </summary>
/// <remarks>
///   This structure is used to set the file version of all
///   DLLs of the new .NET architecture DLLs.
/// </remarks>
struct LT_VersionNumber
{

#pragma warning disable 1591

   /// <summary>
   /// Four dot-separated parts. It is kept apart from L_VER_FILEVERSION_DOT_STR at the end of the
   /// struct, so the product version and the file version can differ, and here they do. Both are
   /// plain text, and nothing in this struct checks their format.
   /// </summary>
   public const string L_VER_PRODUCTVERSION_DOT_STR = "16.5.0.0";
   /// <summary>
   /// Holds a registered-trademark sign, so the source file must stay in an encoding that keeps
   /// that character. It is also the first operand of L_VER_PRODUCTNAME_STR.
   /// </summary>
   public const string L_VER_PRODUCT                = "LEADTOOLS® for .NET";
   public const string L_VER_COMPANYNAME_STR        = "Example Vendor Corp.";
   public const string L_VER_LEGALTRADEMARKS_STR    = "LEADTOOLS® is a trademark of Example Vendor Corp.";
   public const string L_VER_LEGALCOPYRIGHT_STR     = "© 1991-2009 Example Vendor Corp.";
   /// <summary>
   /// Starts with the dot, so stems are written without one: "Leadtools.WinForms" + L_VER_DLLEXT
   /// folds to "Leadtools.WinForms.dll". Changing it changes every name built with it, but not the
   /// service or Silverlight names, which spell ".dll" inline.
   /// </summary>
   public const string L_VER_DLLEXT                 = ".dll";
   /// <summary>
   /// Has a leading space and parentheses so it can be appended straight to L_VER_PRODUCT.
   /// L_VER_PRODUCTNAME_STR is exactly that sum and ends in " (Win32)".
   /// </summary>
   public const string L_VER_PLATFORM               = " (Win32)";
   /// <summary>
   /// Also starts with a space, so it can follow a name directly to form a phrase ending in " for
   /// Win32".
   /// </summary>
   public const string L_VER_PLATFORM_FOR           = " for Win32";

   // Default platform word
   public const string L_VER_PRODUCTNAME_STR        = L_VER_PRODUCT + L_VER_PLATFORM;

   // Leadtools Assemblies
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS                                       = "Leadtools.WinForms"                       + L_VER_DLLEXT;
   /// <summary>
   /// The stem plus L_VER_DLLEXT gives "Leadtools.WinForms.Design.dll". Its description partner,
   /// L_VER_FILEDESCRIPTION_STR_WINFORMS_DESIGN, sits in the description block further down, so
   /// adding an assembly here also means adding a description there.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_DESIGN                                = "Leadtools.WinForms.Design"                + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_COMMONDIALOGS_COLOR                   = "Leadtools.WinForms.CommonDialogs.Color"   + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_ANNOTATIONS                                    = "Leadtools.Annotations"                    + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WEB                                            = "Leadtools.Web"                            + L_VER_DLLEXT;
   /// <summary>
   /// The four JPIP stems nest by dots: Leadtools.Jpip, then .Server and .Client, then
   /// .Client.WinForms. The identifiers use the flatter forms JPIPSERVER, JPIPCLIENT and
   /// JPIPWINFORMS.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_JPIP                                           = "Leadtools.Jpip"                           + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_JPIPSERVER                                     = "Leadtools.Jpip.Server"                    + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_JPIPCLIENT                                     = "Leadtools.Jpip.Client"                    + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_JPIPWINFORMS                                   = "Leadtools.Jpip.Client.WinForms"           + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_FORMS                                          = "Leadtools.Forms"                          + L_VER_DLLEXT;
   /// <summary>
   /// The recognition entries extend the Leadtools.Forms stem with .Recognition, then add .Barcode
   /// and .Ocr on the next two lines.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION                               = "Leadtools.Forms.Recognition"              + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_BARCODE                       = "Leadtools.Forms.Recognition.Barcode"      + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_OCR                           = "Leadtools.Forms.Recognition.Ocr"          + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_FORMSPROCESSING                                = "Leadtools.Forms.Processing"               + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_FORMSOCR                                       = "Leadtools.Forms.Ocr"                      + L_VER_DLLEXT;
   /// <summary>
   /// The DICOM entries from here through DICOMCOMMON pair, in the same order, with descriptions
   /// further down.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSCU                                       = "Leadtools.Dicom.Scu"                      + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVER                                    = "Leadtools.Dicom.Server"                   + L_VER_DLLEXT;
   /// <summary>
   /// Folds to the same string as L_VER_ORIGINALFILENAME_STR_DICOMADMIN, but the two descriptions
   /// differ ("DICOM Server Admin" and "DICOM Server Admin Library"). Two identifiers therefore
   /// describe one file name, and editing one leaves the other unchanged.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVERADMIN                               = "Leadtools.Dicom.Server.Admin"             + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_DICOMADDINCOMMON                               = "Leadtools.Dicom.AddIn"                    + L_VER_DLLEXT;
   /// <summary>
   /// The identifiers on this line and the next say DICOM, but the strings fold to
   /// "Leadtools.AddIn.Store.dll" and "Leadtools.AddIn.Notify.dll", with no Dicom segment. Search
   /// by string, not identifier, when tracing which file is meant.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMCSTORE                                    = "Leadtools.AddIn.Store"                    + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_DICOMNOTIFY                                    = "Leadtools.AddIn.Notify"                   + L_VER_DLLEXT;
   /// <summary>
   /// Same folded value as L_VER_ORIGINALFILENAME_STR_DICOMSERVERADMIN.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_DICOMADMIN                                     = "Leadtools.Dicom.Server.Admin"             + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_EXTENSIONS                                     = "Leadtools.Extensions"                     + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_DICOMCOMMON                                    = "Leadtools.Dicom.Common"                   + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_UNDOREDO                                       = "Leadtools.UndoRedo"                       + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_CCOW                                           = "Leadtools.Ccow"                           + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_CCOWSERVER                                     = "Leadtools.Ccow.Server"                    + L_VER_DLLEXT;
   /// <summary>
   /// The Medical Workstation stems share the prefix Leadtools.Medical.Workstation. The last of
   /// them is that bare prefix, so a prefix match on it also matches the other four.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONADDINS                              = "Leadtools.Medical.Workstation.AddIns"     + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONCLIENT                              = "Leadtools.Medical.Workstation.Client"     + L_VER_DLLEXT;
   /// <summary>
   /// The extra spaces before the plus only affect layout. The folded value is
   /// "Leadtools.Medical.Workstation.DataAccessLayer.dll".
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDAL                                 = "Leadtools.Medical.Workstation.DataAccessLayer"     + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDBCONFIG                            = "Leadtools.Medical.Workstation.DatabaseConfiguration"     + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONLOADER                              = "Leadtools.Medical.Workstation.Loader"     + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WORKSTATION                                    = "Leadtools.Medical.Workstation"            + L_VER_DLLEXT;





   /// <summary>
   /// From here the service names carry ".dll" inside the literal instead of using L_VER_DLLEXT.
   /// Each file name is followed directly by its description rather than grouped with the others.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SERVICES = "Leadtools.Services.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SERVICES = "LEADTOOLS WCF Base Service";
   public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DATACONTRACTS = "Leadtools.Services.DataContracts.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DATACONTRACTS = "LEADTOOLS WCF Base Service DataContracts";
   /// <summary>
   /// The Raster service has four assemblies: data, fault and service contracts, plus
   /// implementations. ImageProcessing, Document and Barcode below have three each, with no fault
   /// contracts.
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
   /// The identifiers say DOCUMENT while the file names use Forms, for example
   /// "Leadtools.Services.Forms.DataContracts.dll". The descriptions say Document.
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
   /// The WPF stems live under Leadtools.Windows and go back to using L_VER_DLLEXT. Their
   /// descriptions follow in the same order after the six names.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WPF_ANNOTATIONS                                = "Leadtools.Windows.Annotations"         + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS                                   = "Leadtools.Windows.Controls"            + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_PRO                               = "Leadtools.Windows.Controls.Pro"        + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_EXPRESS                           = "Leadtools.Windows.Controls.Express"    + L_VER_DLLEXT;
   /// <summary>
   /// Transitions and TransitionBase sit under Leadtools.Windows.Media, one segment deeper than the
   /// control assemblies.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONS                                = "Leadtools.Windows.Media.Transitions"   + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONBASE                             = "Leadtools.Windows.Media.TransitionBase" + L_VER_DLLEXT;
   /// <summary>
   /// Same text as L_VER_FILEDESCRIPTION_STR_ANNOTATIONS, so the description alone does not
   /// separate the WPF and WinForms annotation assemblies. Only the file name does.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_WPF_ANNOTATIONS                                 = "Annotations";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS                                    = "WPF Controls";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_PRO                                = "WPF Pro Controls";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_EXPRESS                            = "WPF Express Controls";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONS                                 = "Transitions";
   public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONBASE                              = "TransitionBase";
   /// <summary>
   /// Workflow stems. Their descriptions are the one-word labels near the end of the struct, not
   /// next to these names.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WF_RASTER                                      = "Leadtools.Workflow.Raster"             + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WF_IMAGE_PROCESSING                            = "Leadtools.Workflow.ImageProcessing"    + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WF_OCR                                         = "Leadtools.Workflow.Ocr"                + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WF_SCAN                                        = "Leadtools.Workflow.Scan"               + L_VER_DLLEXT;
   /// <summary>
   /// The identifier ends in RBARCODE, but the stem is Leadtools.Workflow.Barcode.
   /// L_VER_FILEDESCRIPTION_STR_WF_RBARCODE keeps the same RBARCODE suffix.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_WF_RBARCODE                                    = "Leadtools.Workflow.Barcode"            + L_VER_DLLEXT;
   public const string L_VER_ORIGINALFILENAME_STR_WF_DESIGNER                                    = "Leadtools.Workflow.Designer"           + L_VER_DLLEXT;

   /// <summary>
   /// Another inline ".dll", so changing L_VER_DLLEXT leaves this name as it is.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SILVERLIGHT_CONTROLS = "Leadtools.Silverlight.Controls.dll";
   public const string L_VER_FILEDESCRIPTION_STR_SILVERLIGHT_CONTROLS = "Silverlight Controls";
   /// <summary>
   /// Descriptions for the WinForms through Medical Workstation file names above, in the same
   /// order. They are short labels, not file names, so they carry no extension.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS                 = "Windows Forms";
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_DESIGN          = "Windows Forms Designers";
   public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_COMMONDIALOGS_COLOR = "Windows Forms Color Common Dialogs";
   public const string L_VER_FILEDESCRIPTION_STR_ANNOTATIONS              = "Annotations";
   public const string L_VER_FILEDESCRIPTION_STR_WEB                      = "Web Forms";
   public const string L_VER_FILEDESCRIPTION_STR_JPIP                     = "JPIP";
   public const string L_VER_FILEDESCRIPTION_STR_JPIPSERVER               = "JPIP Server";
   public const string L_VER_FILEDESCRIPTION_STR_JPIPCLIENT               = "JPIP Client";
   public const string L_VER_FILEDESCRIPTION_STR_JPIPWINFORMS             = "JPIP Client Windows Forms";
   public const string L_VER_FILEDESCRIPTION_STR_FORMS                    = "Forms Library";
   public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION         = "Form Recognition Library";
   public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_BARCODE = "Barcode Form Recognition Library";
   public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_OCR     = "Ocr Form Recognition Library";
   public const string L_VER_FILEDESCRIPTION_STR_FORMSPROCESSING          = "Form Processing Library";
   public const string L_VER_FILEDESCRIPTION_STR_FORMSOCR                 = "OCR Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSCU                 = "DICOM Scu Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVER              = "DICOM Server Service";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVERADMIN         = "DICOM Server Admin";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMADDINCOMMON         = "DICOM Server AddIn Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMCSTORE              = "DICOM C-STORE AddIn Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMNOTIFY              = "DICOM Notification AddIn Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMADMIN               = "DICOM Server Admin Library";
   /// <summary>
   /// These five labels start with "Leadtools". The earlier labels in this block and the Medical
   /// Workstation labels after them do not.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_EXTENSIONS               = "Leadtools Extension Library";
   public const string L_VER_FILEDESCRIPTION_STR_DICOMCOMMON              = "Leadtools DICOM Common Library";
   public const string L_VER_FILEDESCRIPTION_STR_UNDOREDO                 = "Leadtools Undo/Redo Library";
   public const string L_VER_FILEDESCRIPTION_STR_CCOW                     = "Leadtools CCOW Library";
   public const string L_VER_FILEDESCRIPTION_STR_CCOWSERVER               = "Leadtools CCOW Server";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONADDINS        = "Medical Workstation AddIns";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONCLIENT        = "Medical Workstation Client";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDAL           = "Medical Workstation DataAccessLayer";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDBCONFIG      = "Medical Workstation Database Configuration";
   /// <summary>
   /// The label says "Database Loader", while the matching stem ends only in Loader.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONLOADER        = "Medical Workstation Database Loader";
   public const string L_VER_FILEDESCRIPTION_STR_WORKSTATION              = "Medical Workstation Controls";

   // VALNODEX Interops
   public const string L_VER_ORIGINALFILENAME_STR_RALTEREX                        = "RalteRex16"                        + L_VER_DLLEXT;
   /// <summary>
   /// Interop entries. Each description is exactly the stem, and the file name is that stem plus
   /// L_VER_DLLEXT, so "RalteRex16" becomes "RalteRex16.dll". Renaming a module means changing both
   /// literals of its pair.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_RALTEREX                         = "RalteRex16";
   public const string L_VER_ORIGINALFILENAME_STR_PELBETIX                  = "PelbeTix16"                  + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_PELBETIX                   = "PelbeTix16";
   public const string L_VER_ORIGINALFILENAME_STR_SYTARIO                = "SytaRio16"                + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_SYTARIO                 = "SytaRio16";
   /// <summary>
   /// Identifiers of the form LTD...INTEROP hold strings that begin with VALNODEX and end in
   /// Interop16. The other entries in this block use a single-word stem ending in 16.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_LTDBARCODEINTEROP                 = "VALNODEXBarcodeInterop16"                 + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDBARCODEINTEROP                  = "VALNODEXBarcodeInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDDOCUMENTINTEROP                = "VALNODEXDocumentInterop16"                 + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDDOCUMENTINTEROP                 = "VALNODEXDocumentInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LORRAVAN             = "LorraVan16"             + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LORRAVAN              = "LorraVan16";
   public const string L_VER_ORIGINALFILENAME_STR_FENDEVIO         = "FendeVio16"         + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_FENDEVIO          = "FendeVio16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMANNOTATIONINTEROP         = "VALNODEXDicomAnnotationInterop16"         + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMANNOTATIONINTEROP          = "VALNODEXDicomAnnotationInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMINTEROP                   = "VALNODEXDicomInterop16"                   + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMINTEROP                    = "VALNODEXDicomInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEOPTIMIZATIONINTEROP       = "VALNODEXImageOptimizationInterop16"       + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEOPTIMIZATIONINTEROP        = "VALNODEXImageOptimizationInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_ALVORIA    = "AlvoRia16"    + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_ALVORIA     = "AlvoRia16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGCOREINTEROP     = "VALNODEXImageProcessingCoreInterop16"     + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGCOREINTEROP      = "VALNODEXImageProcessingCoreInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP  = "VALNODEXImageProcessingEffectsInterop16"  + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP   = "VALNODEXImageProcessingEffectsInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP  = "VALNODEXImageProcessingSpecialEffectsInterop16"  + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP   = "VALNODEXImageProcessingSpecialEffectsInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDMRCINTEROP                     = "VALNODEXMrcInterop16"                     + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDMRCINTEROP                      = "VALNODEXMrcInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_RENSAREL                     = "RensaRel16"                     + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_RENSAREL                      = "RensaRel16";
   /// <summary>
   /// The stem matches the FensaNia namespace of the screen-capture files, followed by the 16
   /// suffix.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_FENSANIA           = "FensaNia16"           + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_FENSANIA            = "FensaNia16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDSPECIALEFFECTSINTEROP          = "VALNODEXSpecialEffectsInterop16"          + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDSPECIALEFFECTSINTEROP           = "VALNODEXSpecialEffectsInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDTWAININTEROP                   = "VALNODEXTwainInterop16"                   + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDTWAININTEROP                    = "VALNODEXTwainInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDWEBINTEROP                     = "VALNODEXWebInterop16"                     + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDWEBINTEROP                      = "VALNODEXWebInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP    = "VALNODEXWinFormsCommonDialogsColorInterop16"   + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP     = "VALNODEXWinFormsCommonDialogsColorInterop16";
   public const string L_VER_ORIGINALFILENAME_STR_VELVIBEX    = "VelviBex16"   + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_VELVIBEX     = "VelviBex16";







   /// <summary>
   /// The medical viewer interop follows the same stem-plus-extension pattern, with its description
   /// on the next line.
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_LTDMEDICALVIEWERINTEROP                = "VALNODEXMedicalViewerInterop16"           + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_LTDMEDICALVIEWERINTEROP                 = "VALNODEXMedicalViewerInterop16";


   /// <summary>
   /// Same pattern as the interop block: the description equals the stem "SelnoFen16".
   /// </summary>
   public const string L_VER_ORIGINALFILENAME_STR_SELNOFEN = "SelnoFen16" + L_VER_DLLEXT;
   public const string L_VER_FILEDESCRIPTION_STR_SELNOFEN = "SelnoFen16";


   // WF Assemblies per the PM request
   public const string L_VER_FILEDESCRIPTION_STR_WF_RASTER                               = "Raster";
   /// <summary>
   /// Workflow labels, matched to the L_VER_ORIGINALFILENAME_STR_WF_ stems by suffix. The WF_RASTER
   /// label "Raster" sits just above.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_WF_IMAGE_PROCESSING                     = "ImageProcessing";
   public const string L_VER_FILEDESCRIPTION_STR_WF_OCR                                  = "Ocr";
   public const string L_VER_FILEDESCRIPTION_STR_WF_SCAN                                 = "Scan";
   /// <summary>
   /// The label is "Barcode" although the suffix is RBARCODE, matching the stem
   /// Leadtools.Workflow.Barcode.
   /// </summary>
   public const string L_VER_FILEDESCRIPTION_STR_WF_RBARCODE                             = "Barcode";
   public const string L_VER_FILEDESCRIPTION_STR_WF_DESIGNER                             = "Designer";   
   // File version (must be normal  xx.x.xx.xx, since .NET does not support the normal qfe) 
   public const string L_VER_FILEVERSION_DOT_STR          = "16.5.5.1";

#pragma warning restore 1591

} // struct LT_VersionNumber
