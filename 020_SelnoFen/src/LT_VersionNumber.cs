   /// <summary>
   /// Structure that contains the version number of the LEADTOOLS assembly.
   /// </summary>
   internal struct LT_VersionNumber
   {
      /// <summary>Current version of LEADTOOLS assembly.</summary>
      public const string L_VER_PRODUCTVERSION_DOT_STR = "16.5.0.0";

      /// <summary>Name the LEADTOOLS assembly.</summary>
      public const string L_VER_PRODUCT = "LEADTOOLS® for .NET";

      /// <summary>Name the LEADTOOLS for Company.</summary>
      public const string L_VER_COMPANYNAME_STR = "LEAD Technologies, Inc.";

      /// <summary>LEADTOOLS For Win32 Legal Trade Marks.</summary>
      public const string L_VER_LEGALTRADEMARKS_STR = "LEADTOOLS® is a trademark of LEAD Technologies, Inc.";

      /// <summary>LEADTOOLS For Win32 Legal Copyright.</summary>
      public const string L_VER_LEGALCOPYRIGHT_STR = "© 1991-2009 LEAD Technologies, Inc.";

      /// <summary>Extension name for LEADTOOLS Win32 DLL.</summary>
      public const string L_VER_DLLEXT = ".dll";

      /// <summary>Platform name.</summary>
      public const string L_VER_PLATFORM = " (Win32)";

      /// <summary>Platform name.</summary>
      public const string L_VER_PLATFORM_FOR = " for Win32";

      /// <summary>Product name of LEADTOOLS for Win32.</summary>
      public const string L_VER_PRODUCTNAME_STR = "LEADTOOLS® for .NET (Win32)";


#region WinForms
      /// <summary>LEADTOOLS Win Forms Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WINFORMS = "Leadtools.WinForms.dll";

      /// <summary>LEADTOOLS Win Forms Assembly Description.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WINFORMS = "Windows Forms";
#endregion

#region WinForms design
      /// <summary>Leadtools Design Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_DESIGN = "Leadtools.WinForms.Design.dll";

      /// <summary>Leadtools Design Assembly Description.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_DESIGN = "Windows Forms Designers";
#endregion

#region WinForms CommonDialog Colors
      /// <summary>LEADTOOLS Win Forms CommonDialog Colors Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WINFORMS_COMMONDIALOGS_COLOR = "Leadtools.WinForms.CommonDialogs.Color.dll";

      /// <summary>LEADTOOLS Win Forms CommonDialog Colors Assembly Description.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WINFORMS_COMMONDIALOGS_COLOR = "Windows Forms Color Common Dialogs";
#endregion

#region Annotations
      /// <summary>LEADTOOLS Annotations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_ANNOTATIONS = "Leadtools.Annotations.dll";

      /// <summary>LEADTOOLS Annotations Assembly Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_ANNOTATIONS = "Annotations";
#endregion

#region Web
      /// <summary>LEADTOOLS Web Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WEB = "Leadtools.Web.dll";

      /// <summary>LEADTOOLS Web Assembly Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WEB = "Web Forms";
#endregion

#region Jpip
      /// <summary>LEADTOOLS Jpip Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_JPIP = "Leadtools.Jpip.dll";

      /// <summary>LEADTOOLS Jpip Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_JPIP = "JPIP";
#endregion

#region Jpip Server
      /// <summary>LEADTOOLS Jpip Server Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_JPIPSERVER = "Leadtools.Jpip.Server.dll";

      /// <summary>LEADTOOLS Jpip Server Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_JPIPSERVER = "JPIP Server";
#endregion

#region Jpip Client
      /// <summary>LEADTOOLS Jpip Client Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_JPIPCLIENT = "Leadtools.Jpip.Client.dll";

      /// <summary>LEADTOOLS Jpip Client Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_JPIPCLIENT = "JPIP Client";
#endregion

#region Jpip Client WinForms
      /// <summary>LEADTOOLS Jpip Client WinForms Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_JPIPWINFORMS = "Leadtools.Jpip.Client.WinForms.dll";

      /// <summary>LEADTOOLS Jpip Client WinForms Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_JPIPWINFORMS = "JPIP Client Windows Forms";
#endregion

#region Forms
      /// <summary>LEADTOOLS Forms Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMS = "Leadtools.Forms.dll";

      /// <summary>LEADTOOLS Forms Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMS = "Forms Library";
#endregion

#region Forms.Recognition
      /// <summary>LEADTOOLS Forms.Recognition Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION = "Leadtools.Forms.Recognition.dll";

      /// <summary>LEADTOOLS Forms.Recognition Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION = "Form Recognition Library";
#endregion

#region Forms.Recognition.Barcode
      /// <summary>LEADTOOLS Forms.Recognition.Barcode Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_BARCODE = "Leadtools.Forms.Recognition.Barcode.dll";

      /// <summary>LEADTOOLS Forms.Recognition.Barcode Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_BARCODE = "Barcode Form Recognition Library";
#endregion

#region Forms.Recognition.Ocr
      /// <summary>LEADTOOLS Forms.Recognition.Ocr Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMSRECOGNITION_OCR = "Leadtools.Forms.Recognition.Ocr.dll";

      /// <summary>LEADTOOLS Forms.Recognition.Ocr Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMSRECOGNITION_OCR = "Ocr Form Recognition Library";
#endregion

#region Forms.Processing
      /// <summary>LEADTOOLS Forms.Processing Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMSPROCESSING = "Leadtools.Forms.Processing.dll";

      /// <summary>LEADTOOLS Forms.Processing Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMSPROCESSING = "Form Processing Library";
#endregion

#region Forms.Ocr
      /// <summary>LEADTOOLS Forms.Ocr Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FORMSOCR = "Leadtools.Forms.Ocr.dll";

      /// <summary>LEADTOOLS Forms.Ocr Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FORMSOCR = "OCR Library";
#endregion

#region Dicom.Scu
      /// <summary>LEADTOOLS Dicom.Scu Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMSCU = "Leadtools.Dicom.Scu.dll";

      /// <summary>LEADTOOLS Dicom.Scu Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMSCU = "DICOM Scu Library";
#endregion

#region Dicom.Server
      /// <summary>LEADTOOLS Dicom.Server Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVER = "Leadtools.Dicom.Server.dll";

      /// <summary>LEADTOOLS Dicom.Server Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVER = "DICOM Server Service";
#endregion

#region Dicom.Server.Admin
      /// <summary>LEADTOOLS Dicom.Server.Admin Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMSERVERADMIN = "Leadtools.Dicom.Server.Admin.dll";

      /// <summary>DICOM Server Admin Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMSERVERADMIN = "DICOM Server Admin";
#endregion

#region Dicom.AddIn Common Library
      /// <summary>LEADTOOLS Dicom.Server Common Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMADDINCOMMON = "Leadtools.Dicom.AddIn.dll";

      /// <summary>LEADTOOLS Dicom.Server Common Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMADDINCOMMON = "DICOM Server AddIn Library";
#endregion

#region Dicom.Server C-STORE AddIn
      /// <summary>LEADTOOLS Dicom.Server C-STORE AddIn  Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMCSTORE = "Leadtools.AddIn.Store.dll";

      /// <summary>LEADTOOLS Dicom.Server C-STORE AddIn Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMCSTORE = "DICOM C-STORE AddIn Library";
#endregion

#region Dicom.Server Notify AddIn
      /// <summary>LEADTOOLS Dicom.Server Notify AddIn Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMNOTIFY = "Leadtools.AddIn.Notify.dll";

      /// <summary>LEADTOOLS Dicom.Server Notify AddIn Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMNOTIFY = "DICOM Notification AddIn Library";
#endregion

#region Dicom.Admin
      /// <summary>LEADTOOLS Dicom.Admin Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMADMIN = "Leadtools.Dicom.Server.Admin.dll";

      /// <summary>LEADTOOLS Dicom.Admin Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMADMIN = "DICOM Server Admin Library";
#endregion

#region Extensions
      /// <summary>LEADTOOLS Extensions Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_EXTENSIONS = "Leadtools.Extensions.dll";

      /// <summary>LEADTOOLS Extensions Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_EXTENSIONS = "Leadtools Extension Library";
#endregion

#region DICOM Common
      /// <summary>LEADTOOLS DICOM Common Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_DICOMCOMMON = "Leadtools.Dicom.Common.dll";

      /// <summary>LEADTOOLS DICOM Common Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_DICOMCOMMON = "Leadtools DICOM Common Library";
#endregion

#region Undo/Redo
      /// <summary>LEADTOOLS UndoRedo Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_UNDOREDO = "Leadtools.UndoRedo.dll";

      /// <summary>LEADTOOLS UndoRedo Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_UNDOREDO = "Leadtools Undo/Redo Library";
#endregion

#region CCOW
      /// <summary>LEADTOOLS CCOW Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_CCOW = "Leadtools.Ccow.dll";

      /// <summary>LEADTOOLS CCOW Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_CCOW = "Leadtools CCOW Library";
#endregion CCOW

#region Ccow.Server
      /// <summary>LEADTOOLS CCOW Server Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_CCOWSERVER = "Leadtools.Ccow.Server.dll";

      /// <summary>LEADTOOLS CCOW Server Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_CCOWSERVER = "Leadtools CCOW Server";
#endregion CCOW.Server

#region Medical Workstation AddIns Library
      /// <summary>Medical Workstation AddIns Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONADDINS = "Leadtools.Medical.Workstation.AddIns.dll";

      /// <summary>Medical Workstation AddIns Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONADDINS = "Medical Workstation AddIns";
#endregion Medical Workstation AddIns Library

#region Medical Workstation Client Library
      /// <summary>Medical Workstation Client Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONCLIENT = "Leadtools.Medical.Workstation.Client.dll";

      /// <summary>Medical Workstation Client Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONCLIENT = "Medical Workstation Client";
#endregion Medical Workstation Client Library

#region Workstation DataAccessLayer Library
      /// <summary>Medical Workstation DataAccessLayer Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDAL = "Leadtools.Medical.Workstation.DataAccessLayer.dll";

      /// <summary>Medical Workstation DataAccessLayer Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDAL = "Medical Workstation DataAccessLayer";
#endregion Workstation DataAccessLayer Library

#region Workstation Database Configuration
      /// <summary>Medical Workstation Database Configuration Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONDBCONFIG = "Leadtools.Medical.Workstation.DatabaseConfiguration.dll";
      /// <summary>Medical Workstation Database Configuration Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONDBCONFIG = "Medical Workstation Database Configuration";
#endregion Workstation Database Configuration

#region Workstation Loader
      /// <summary>Medical Workstation Loader Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATIONLOADER = "Leadtools.Medical.Workstation.Loader.dll";

      /// <summary>Medical Workstation Loader Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATIONLOADER = "Medical Workstation Database Loader";
#endregion Workstation Loader

#region Workstation
      /// <summary>LEADTOOLS Workstation Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WORKSTATION = "Leadtools.Medical.Workstation.dll";

      /// <summary>LEADTOOLS Workstation Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WORKSTATION = "Medical Workstation Controls";
#endregion

#region RalteRex
      /// <summary>LEADTOOLS Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_RALTEREX = "RalteRex16.dll";

      /// <summary>LEADTOOLS Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_RALTEREX = "RalteRex16";
#endregion

#region PelbeTix
      /// <summary>LEADTOOLS Codecs Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_PELBETIX = "PelbeTix16.dll";

      /// <summary>LEADTOOLS Codecs Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_PELBETIX = "PelbeTix16";
#endregion

#region SytaRio
      /// <summary>WinForms Interop Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SYTARIO = "SytaRio16.dll";

      /// <summary>WinForms Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SYTARIO = "SytaRio16";
#endregion

#region VALNODEXBarcodeInterop
      /// <summary>Barcode Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDBARCODEINTEROP = "VALNODEXBarcodeInterop16.dll";

      /// <summary>Barcode Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDBARCODEINTEROP = "VALNODEXBarcodeInterop16";
#endregion

#region VALNODEXDocumentInterop
      /// <summary>LEADTOOLS Document Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDDOCUMENTINTEROP = "VALNODEXDocumentInterop16.dll";

      /// <summary>LEADTOOLS Document Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDDOCUMENTINTEROP = "VALNODEXDocumentInterop16";
#endregion

#region LorraVan
      /// <summary>LEADTOOLS Annotations Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LORRAVAN = "LorraVan16.dll";

      /// <summary>LEADTOOLS Annotations Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LORRAVAN = "LorraVan16";
#endregion

#region FendeVio
      /// <summary>LEADTOOLS ColorConversion Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FENDEVIO = "FendeVio16.dll";

      /// <summary>LEADTOOLS ColorConversion Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FENDEVIO = "FendeVio16";
#endregion

#region VALNODEXDicomAnnotationInterop
      /// <summary>LEADTOOLS Dicom Annotation Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMANNOTATIONINTEROP = "VALNODEXDicomAnnotationInterop16.dll";

      /// <summary>LEADTOOLS Dicom Annotation Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMANNOTATIONINTEROP = "VALNODEXDicomAnnotationInterop16";
#endregion

#region VALNODEXDicomInterop
      /// <summary>LEADTOOLS Dicom Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDDICOMINTEROP = "VALNODEXDicomInterop16.dll";

      /// <summary>LEADTOOLS Dicom Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDDICOMINTEROP = "VALNODEXDicomInterop16";
#endregion

#region VALNODEXImageOptimizationInterop
      /// <summary>LEADTOOLS Image Optimization Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEOPTIMIZATIONINTEROP = "VALNODEXImageOptimizationInterop16.dll";

      /// <summary>LEADTOOLS Image Optimization Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEOPTIMIZATIONINTEROP = "VALNODEXImageOptimizationInterop16";
#endregion

#region AlvoRia
      /// <summary>LEADTOOLS Image Processing Color Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_ALVORIA = "AlvoRia16.dll";

      /// <summary>LEADTOOLS Image Processing Color Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_ALVORIA = "AlvoRia16";
#endregion

#region VALNODEXImageProcessingCoreInterop
      /// <summary>LEADTOOLS Image Processing Core Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGCOREINTEROP = "VALNODEXImageProcessingCoreInterop16.dll";

      /// <summary>LEADTOOLS Image Processing Core Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGCOREINTEROP = "VALNODEXImageProcessingCoreInterop16";
#endregion

#region VALNODEXImageProcessingEffectsInterop
      /// <summary>LEADTOOLS Image Processing Effects Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP = "VALNODEXImageProcessingEffectsInterop16.dll";

      /// <summary>LEADTOOLS Image Processing Effects Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGEFFECTSINTEROP = "VALNODEXImageProcessingEffectsInterop16";
#endregion

#region VALNODEXImageProcessingSpecialEffectsInterop
      /// <summary>LEADTOOLS Image Processing Special Effects Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP = "VALNODEXImageProcessingSpecialEffectsInterop16.dll";

      /// <summary>LEADTOOLS Image Processing Special Effects Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDIMAGEPROCESSINGSPECIALEFFECTSINTEROP = "VALNODEXImageProcessingSpecialEffectsInterop16";
#endregion

#region VALNODEXMrcInterop
      /// <summary>LEADTOOLS Mrc Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDMRCINTEROP = "VALNODEXMrcInterop16.dll";

      /// <summary>LEADTOOLS Mrc Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDMRCINTEROP = "VALNODEXMrcInterop16";
#endregion

#region RensaRel
      /// <summary>LEADTOOLS Pdf Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_RENSAREL = "RensaRel16.dll";

      /// <summary>LEADTOOLS Pdf Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_RENSAREL = "RensaRel16";
#endregion

#region FensaNia
      /// <summary>LEADTOOLS Screen Capture Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_FENSANIA = "FensaNia16.dll";

      /// <summary>LEADTOOLS Screen Capture Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_FENSANIA = "FensaNia16";
#endregion

#region VALNODEXSpecialEffectsInterop
      /// <summary>LEADTOOLS Special Effects Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDSPECIALEFFECTSINTEROP = "VALNODEXSpecialEffectsInterop16.dll";

      /// <summary>LEADTOOLS Special Effects Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDSPECIALEFFECTSINTEROP = "VALNODEXSpecialEffectsInterop16";
#endregion

#region VALNODEXTwainInterop
      /// <summary>LEADTOOLS Twain Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDTWAININTEROP = "VALNODEXTwainInterop16.dll";

      /// <summary>LEADTOOLS Twain Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDTWAININTEROP = "VALNODEXTwainInterop16";
#endregion

#region VALNODEXWebInterop
      /// <summary>LEADTOOLS Web Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDWEBINTEROP = "VALNODEXWebInterop16.dll";

      /// <summary>LEADTOOLS Web Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDWEBINTEROP = "VALNODEXWebInterop16";
#endregion

#region VALNODEXWinFormsCommonDialogsColorInterop
      /// <summary>LEADTOOLS WinForms CommonDialogs Color Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP = "VALNODEXWinFormsCommonDialogsColorInterop16.dll";

      /// <summary>LEADTOOLS WinForms CommonDialogs Color Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDWINFORMSCOMMONDIALOGSCOLORINTEROP = "VALNODEXWinFormsCommonDialogsColorInterop16";
#endregion

#region VelviBex
      /// <summary>LEADTOOLS WinForms CommonDialogs File Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_VELVIBEX = "VelviBex16.dll";

      /// <summary>LEADTOOLS WinForms CommonDialogs File Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_VELVIBEX = "VelviBex16";
#endregion

#region VALNODEXMedicalViewer
      /// <summary>LEADTOOLS Medical Viewer Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_LTDMEDICALVIEWERINTEROP = "VALNODEXMedicalViewerInterop16.dll";

      /// <summary>LEADTOOLS Medical Viewer Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_LTDMEDICALVIEWERINTEROP = "VALNODEXMedicalViewerInterop16";
#endregion

#region SelnoFen
      /// <summary>LEADTOOLS Jpeg2000 Interop Library Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SELNOFEN = "SelnoFen16.dll";

      /// <summary>LEADTOOLS Jpeg2000 Interop Library Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SELNOFEN = "SelnoFen16";
#endregion

#region Services.Base
      /// <summary>Leadtools.Services Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES = "Leadtools.Services.dll";

      /// <summary>Leadtools.Services FileDescription</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES = "LEADTOOLS WCF Base Service";
#endregion Services.Base

#region Services.Base.DataContracts
      /// <summary>Leadtools.Services.DataContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DATACONTRACTS = "Leadtools.Services.DataContracts.dll";
      /// <summary>Leadtools.Services.DataContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DATACONTRACTS = "LEADTOOLS WCF Base Service DataContracts";
#endregion Services.Base.DataContracts
 
#region Services.Raster.DataContracts
      /// <summary>Leadtools.Services.Raster.DataContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_DATACONTRACTS = "Leadtools.Services.Raster.DataContracts.dll";
      /// <summary>Leadtools.Services.Raster.DataContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_DATACONTRACTS = "LEADTOOLS WCF Raster Service DataContracts";
#endregion Services.Raster.DataContracts

#region Services.Raster.FaultContracts
      /// <summary>Leadtools.Services.Raster.FaultContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_FAULTCONTRACTS = "Leadtools.Services.Raster.FaultContracts.dll";
      /// <summary>Leadtools.Services.Raster.FaultContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_FAULTCONTRACTS = "LEADTOOLS WCF Raster Service FaultContracts";
#endregion Services.Raster.FaultContracts

#region Services.Raster.ServiceContracts
      /// <summary>Leadtools.Services.Raster.ServiceContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_SERVICECONTRACTS = "Leadtools.Services.Raster.ServiceContracts.dll";
      /// <summary>Leadtools.Services.Raster.ServiceContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_SERVICECONTRACTS = "LEADTOOLS WCF Raster Service ServiceContracts";
#endregion Services.Raster.ServiceContracts

#region Services.Raster.ServiceImplementations
      /// <summary>Leadtools.Services.Raster.ServiceImplementations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_RASTER_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Raster.ServiceImplementations.dll";
      /// <summary>Leadtools.Services.Raster.ServiceImplementations FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_RASTER_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Raster Service ServiceImplementations";
#endregion Services.Raster.ServiceImplementations

#region Services.ImageProcessing.DataContracts
      /// <summary>Leadtools.Services.ImageProcessing.DataContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_DATACONTRACTS = "Leadtools.Services.ImageProcessing.DataContracts.dll";
      /// <summary>Leadtools.Services.ImageProcessing.DataContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_DATACONTRACTS = "LEADTOOLS WCF ImageProcessing Service DataContracts";
#endregion Services.ImageProcessing.DataContracts

#region Services.ImageProcessing.ServiceContracts
      /// <summary>Leadtools.Services.ImageProcessing.ServiceContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_SERVICECONTRACTS = "Leadtools.Services.ImageProcessing.ServiceContracts.dll";
      /// <summary>Leadtools.Services.ImageProcessing.ServiceContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_SERVICECONTRACTS = "LEADTOOLS WCF ImageProcessing Service ServiceContracts";
#endregion Services.ImageProcessing.ServiceContracts

#region Services.ImageProcessing.ServiceImplementations
      /// <summary>Leadtools.Services.ImageProcessing.ServiceImplementations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_IMAGEPROCESSING_SERVICEIMPLEMENTATIONS = "Leadtools.Services.ImageProcessing.ServiceImplementations.dll";
      /// <summary>Leadtools.Services.ImageProcessing.ServiceImplementations FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_IMAGEPROCESSING_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF ImageProcessing Service ServiceImplementations";
#endregion Services.ImageProcessing.ServiceImplementations

#region Services.Document.DataContracts
      /// <summary>Leadtools.Services.Forms.DataContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_DATACONTRACTS = "Leadtools.Services.Forms.DataContracts.dll";
      /// <summary>Leadtools.Services.Forms.DataContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_DATACONTRACTS = "LEADTOOLS WCF Document Service DataContracts";
#endregion Services.Document.DataContracts

#region Services.Document.ServiceContracts
      /// <summary>Leadtools.Services.Forms.ServiceContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_SERVICECONTRACTS = "Leadtools.Services.Forms.ServiceContracts.dll";
      /// <summary>Leadtools.Services.Forms.ServiceContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_SERVICECONTRACTS = "LEADTOOLS WCF Document Service ServiceContracts";
#endregion Services.Document.ServiceContracts

#region Services.Document.ServiceImplementations
      /// <summary>Leadtools.Services.Forms.ServiceImplementations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_DOCUMENT_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Forms.ServiceImplementations.dll";
      /// <summary>Leadtools.Services.Forms.ServiceImplementations FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_DOCUMENT_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Document Service ServiceImplementations";
#endregion Services.Document.ServiceImplementations

#region Services.Barcode.DataContracts
      /// <summary>Leadtools.Services.Barcode.DataContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_DATACONTRACTS = "Leadtools.Services.Barcode.DataContracts.dll";
      /// <summary>Leadtools.Services.Barcode.DataContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_DATACONTRACTS = "LEADTOOLS WCF Barcode Service DataContracts";
#endregion Services.Barcode.DataContracts

#region Services.Barcode.ServiceContracts
      /// <summary>Leadtools.Services.Barcode.ServiceContracts Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_SERVICECONTRACTS = "Leadtools.Services.Barcode.ServiceContracts.dll";
      /// <summary>Leadtools.Services.Barcode.ServiceContracts FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_SERVICECONTRACTS = "LEADTOOLS WCF Barcode Service ServiceContracts";
#endregion Services.Barcode.ServiceContracts

#region Services.Barcode.ServiceImplementations
      /// <summary>Leadtools.Services.Barcode.ServiceImplementations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SERVICES_BARCODE_SERVICEIMPLEMENTATIONS = "Leadtools.Services.Barcode.ServiceImplementations.dll";
      /// <summary>Leadtools.Services.Barcode.ServiceImplementations FileDescription.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SERVICES_BARCODE_SERVICEIMPLEMENTATIONS = "LEADTOOLS WCF Barcode Service ServiceImplementations";
#endregion Services.Barcode.ServiceImplementations

#region WPF
#region WPF.Annotations
      /// <summary>LEADTOOLS WPF Annotations Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_ANNOTATIONS = "Leadtools.Windows.Annotations.dll";

      /// <summary>LEADTOOLS WPF Annotations Assembly Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_ANNOTATIONS = "Annotations";
#endregion WPF.Annotations

#region WPF.Controls
      /// <summary>LEADTOOLS WPFControls Assembly Name</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS = "Leadtools.Windows.Controls.dll";
      /// <summary>LEADTOOLS WPF Controls Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS = "WPF Controls";
#endregion WPF.Controls

#region WPF.Controls.Pro
      /// <summary>LEADTOOLS WPF Controls Pro Assembly Name</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_PRO = "Leadtools.Windows.Controls.Pro.dll";
      /// <summary>LEADTOOLS WPF Controls Pro Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_PRO = "WPF Pro Controls";
#endregion WPF.Controls.Pro

#region WPF.Controls.Express
      /// <summary>LEADTOOLS WPF Controls Express Assembly Name</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_CONTROLS_EXPRESS = "Leadtools.Windows.Controls.Express.dll";
      /// <summary>LEADTOOLS WPF Controls Express Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_CONTROLS_EXPRESS = "WPF Express Controls";
#endregion WPF.Controls.Express

#region WPF.Transitions
      /// <summary>LEADTOOLS WPF Transitions Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONS = "Leadtools.Windows.Media.Transitions.dll";

      /// <summary>LEADTOOLS WPF Transitions Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONS = "Transitions";
#endregion

#region WPF.TransitionBase
      /// <summary>LEADTOOLS WPF TransitionBase Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WPF_TRANSITIONBASE = "Leadtools.Windows.Media.TransitionBase.dll";

      /// <summary>LEADTOOLS WPF TransitionBase Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WPF_TRANSITIONBASE = "TransitionBase";
#endregion
#endregion

#region Workflow_Raster
      /// <summary>LEADTOOLS Raster Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_RASTER = "Leadtools.Workflow.Raster.dll";

      /// <summary>LEADTOOLS Raster Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_RASTER = "Raster";
#endregion

#region Workflow_ImageProcessing
      /// <summary>LEADTOOLS ImageProcessing Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_IMAGE_PROCESSING = "Leadtools.Workflow.ImageProcessing.dll";

      /// <summary>LEADTOOLS ImageProcessing Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_IMAGE_PROCESSING = "ImageProcessing";
#endregion

#region Workflow_Ocr
      /// <summary>LEADTOOLS Ocr Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_OCR = "Leadtools.Workflow.Ocr.dll";

      /// <summary>LEADTOOLS Ocr Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_OCR = "Ocr";
#endregion

#region Workflow_Scan
      /// <summary>LEADTOOLS Scan Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_SCAN = "Leadtools.Workflow.Scan.dll";

      /// <summary>LEADTOOLS Scan Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_SCAN = "Scan";
#endregion

#region Workflow_Rbarcode
      /// <summary>LEADTOOLS Barcode Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_RBARCODE = "Leadtools.Workflow.Barcode.dll";

      /// <summary>LEADTOOLS Barcode Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_RBARCODE = "Barcode";
#endregion

#region Workflow_Designer
      /// <summary>LEADTOOLS Designer Assembly Name.</summary>
      public const string L_VER_ORIGINALFILENAME_STR_WF_DESIGNER = "Leadtools.Workflow.Designer.dll";

      /// <summary>LEADTOOLS Designer Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_WF_DESIGNER = "Designer";
#endregion


#region Silverlight
      /// <summary>LEADTOOLS Silverlight Controls Name</summary>
      public const string L_VER_ORIGINALFILENAME_STR_SILVERLIGHT_CONTROLS = "Leadtools.Silverlight.Controls.dll";

      /// <summary>LEADTOOLS Silverlight Controls Product.</summary>
      public const string L_VER_FILEDESCRIPTION_STR_SILVERLIGHT_CONTROLS = "Silverlight Controls";
#endregion Silverlight

      /// <summary>FileVersion of LEADTOOLS assembly.</summary>
      public const string L_VER_FILEVERSION_DOT_STR = "16.5.5.1";
   }
