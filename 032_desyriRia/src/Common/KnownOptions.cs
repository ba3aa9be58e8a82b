/*
 * Builds, during type initialization, the fixed catalogue of functions and their options that
 * MdAccessControl checks against. Each region creates one function's options and passes them to
 * AddFunction, which constructs an MdFunction (linking every option back to it) and registers it
 * by code and by name. Static field initializers run in textual order, so an option must be
 * declared above the AddFunction call that uses it, and the registries fill one function at a
 * time. Function codes run without gaps from 1 to 29 because MdAccessControl sizes its mask array
 * by the registry count and indexes it by code minus one.
 */
using System.Collections.Generic;

namespace de.syriRia.Common {
    public static class KnownOptions {

        /// <summary>
        /// Neither code-0 option is handed to AddFunction, so no function's lookup table holds code
        /// 0 and CanAccess(code, 0) finds no option for any registered function.
        /// </summary>
        public static readonly MdOption NoOption = new MdOption(0, "None");
        public static readonly MdOption AlwaysTruePlaceholder = new MdOption(0, "AlwaysTruePlaceholder");

        #region AdminFunctions
        /// <summary>
        /// Option codes are bit flags inside one function's short mask in MdAccessControl, so
        /// within a function they should be distinct powers of two (1, 2, 4, ...), at most 16 of
        /// them; overlapping bits would let one granted option pass the check for another.
        /// </summary>
        public static readonly MdOption AdminCore = new MdOption(1, "Core");
        internal static readonly MdFunction Admin = AddFunction(1, "Admin",
            AdminCore);
        #endregion

        #region BaseFunctions
        /// <summary>
        /// With Scan and Video granted, Base's mask is 2 | 4 = 6, which passes CanAccess for both
        /// but not for Core, since 6 &amp; 1 = 0.
        /// </summary>
        public static readonly MdOption BaseCore = new MdOption(1, "Core");
        public static readonly MdOption BaseScan = new MdOption(2, "Scan", BaseScan);
        public static readonly MdOption BaseVideo = new MdOption(4, "Video", BaseScan);
        internal static readonly MdFunction Base = AddFunction(2, "Base",
            BaseCore,
            BaseScan,
            BaseVideo
        );
        #endregion

        #region AVIFunctions
        /// <summary>
        /// A leading zero means nothing in a C# integer literal: 01 and 02 are simply 1 and 2.
        /// </summary>
        public static readonly MdOption AVICore = new MdOption(01, "Core", BaseCore);
        public static readonly MdOption AVIRecord = new MdOption(02, "Record", BaseCore);
        internal static readonly MdFunction AVI = AddFunction(3, "AVI",
            AVICore,
            AVIRecord
        );
        #endregion

        #region CommunicationFunctions
        public static readonly MdOption CommunicationFax = new MdOption(01, "Fax", BaseCore);
        public static readonly MdOption CommunicationMail = new MdOption(02, "Mail", BaseCore);
        internal static readonly MdFunction Communication = AddFunction(4, "Communication",
            CommunicationFax,
            CommunicationMail
        );
        #endregion

        #region PatientCDImportFunctions
        public static readonly MdOption PatientCDImportCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction PatientCDImport = AddFunction(5, "PatientCDImport",
            PatientCDImportCore
        );
        #endregion

        #region PrinterFunctions
        public static readonly MdOption PrinterCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Printer = AddFunction(6, "Printer",
            PrinterCore
        );

        #endregion

        #region MSWordFunctions
        public static readonly MdOption MSWordCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction MSWord = AddFunction(7, "MSWord",
            MSWordCore
        );

        #endregion

        #region RemoteFunctions
        /// <summary>
        /// These reuse Base's names and bit values without clashing, because each option is
        /// registered only under its own function and masks are kept per function.
        /// </summary>
        public static readonly MdOption RemoteCore = new MdOption(1, "Core", BaseCore);
        public static readonly MdOption RemoteScan = new MdOption(2, "Scan", BaseCore);
        public static readonly MdOption RemoteVideo = new MdOption(4, "Video", BaseCore);
        /// <summary>
        /// The display name, not the field name, is the FunctionsByName key and the prefix in
        /// MdAccessControl.ToString, for example "Remote Functions.Scan"; lookups must use the
        /// exact spelling.
        /// </summary>
        internal static readonly MdFunction Remote = AddFunction(8, "Remote Functions",
            RemoteCore,
            RemoteScan,
            RemoteVideo
        );
        #endregion

        #region SatStationFunctions
        public static readonly MdOption SatStationCore = new MdOption(1, "Core", BaseCore);
        internal static readonly MdFunction SatStation = AddFunction(9, "Satellite Station",
            SatStationCore
        );
        #endregion

        #region MainStationFunctions
        public static readonly MdOption MainStationCore = new MdOption(1, "Core", BaseCore);
        internal static readonly MdFunction MainStation = AddFunction(10, "Main Station",
            MainStationCore
        );
        #endregion

        #region HTMLViewerFunctions
        public static readonly MdOption HTMLViewerCore = new MdOption(1, "Core", BaseCore);
        internal static readonly MdFunction HTMLViewer = AddFunction(11, "HTMLViewer",
            HTMLViewerCore
        );
        #endregion

        #region OCRFunctions
        public static readonly MdOption OCRCore = new MdOption(01, "Core", BaseCore);
        public static readonly MdOption OCRSendTo = new MdOption(02, "SendTo", BaseCore);
        internal static readonly MdFunction OCR = AddFunction(12, "OCR",
            OCRCore,
            OCRSendTo
        );
        #endregion

        #region IntegratedPDFFunctions
        public static readonly MdOption IntegratedPDFCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction IntPDF = AddFunction(13, "IntegratedPDF",
            IntegratedPDFCore
        );
        #endregion

        #region MediEXPFunctions
        public static readonly MdOption MediEXPCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction MediEXP = AddFunction(14, "MediEXP",
            MediEXPCore
        );
        #endregion

        #region RöntgenBuchFunctions
        public static readonly MdOption XRayJournalCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction XRayJournal = AddFunction(15, "Röntgenbuch",
            XRayJournalCore
        );
        #endregion

        #region DicomSend
        public static readonly MdOption DicomSendCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomSend = AddFunction(16, "Dicom Send",
            DicomSendCore
        );
        #endregion

        #region Rimage
        public static readonly MdOption RimageCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Rimage = AddFunction(17, "Rimage",
            RimageCore
        );
        #endregion

        #region DicomPatientCD
        public static readonly MdOption DicomPatientCDCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomPatientCD = AddFunction(18, "Dicom Patienten CD-Erstellung für PACS/RMS",
            DicomPatientCDCore
        );
        #endregion

        #region DicomImport
        public static readonly MdOption DicomImportCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomImport = AddFunction(19, "Patienten-CD-Import PACS/RMS",
            DicomImportCore
        );
        #endregion

        #region Worklist
        public static readonly MdOption WorklistCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Worklist = AddFunction(20, "Worklist erstellen",
            WorklistCore
        );
        #endregion

        #region DicomStorageSCU
        public static readonly MdOption DicomStorageSCUCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomStorageSCU = AddFunction(21, "Dicom Storage SCU",
            DicomStorageSCUCore
        );
        #endregion

        #region DicomWorklistSCU
        public static readonly MdOption DicomWorklistSCUCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomWorklistSCU = AddFunction(22, "Dicom Worklist SCU",
            DicomWorklistSCUCore
        );
        #endregion

        #region Pacs
        public static readonly MdOption PacsCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Pacs = AddFunction(23, "PACS",
            PacsCore
        );
        #endregion

        #region PacsBenutzer
        /// <summary>
        /// Option names only need to be unique within their function, so "Pacs Core" is shown by
        /// MdAccessControl.ToString as "PACS Benutzer.Pacs Core".
        /// </summary>
        public static readonly MdOption PacsBenutzerCore = new MdOption(01, "Pacs Core", BaseCore);
        internal static readonly MdFunction PacsBenutzer = AddFunction(24, "PACS Benutzer",
            PacsBenutzerCore
        );
        #endregion

        #region DicomQueryRetreiveSCU
        public static readonly MdOption DicomQueryRetreiveSCUCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomQueryRetreiveSCU = AddFunction(25, "Dicom Query Retreive SCU",
            DicomQueryRetreiveSCUCore
        );
        #endregion

        #region Voxar3D
        public static readonly MdOption Voxar3DCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Voxar3D = AddFunction(26, "VOXAR3D",
            Voxar3DCore
        );
        #endregion

        #region DicomPrintSCU
        public static readonly MdOption DicomPrintSCUCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction DicomPrintSCU = AddFunction(27, "Dicom Print SCU",
            DicomPrintSCUCore
        );
        #endregion

        #region Rms
        public static readonly MdOption RmsCore = new MdOption(01, "Core", BaseCore);
        internal static readonly MdFunction Rms = AddFunction(28, "Rms",
            RmsCore
        );
        #endregion

        #region RmsBenutzer
        public static readonly MdOption RmsBenutzerCore = new MdOption(01, "Rms Core", BaseCore);
        /// <summary>
        /// A new function should take the next code, 30, so that codes stay contiguous with the
        /// array slots MdAccessControl derives from them.
        /// </summary>
        internal static readonly MdFunction RmsBenutzer = AddFunction(29, "RMS Benutzer",
            RmsBenutzerCore
        );
        #endregion

        /// <summary>
        /// These must stay without initializers: they come after every AddFunction call above, so
        /// an initializer would run later and replace the filled dictionaries with empty ones; the
        /// properties below create them on first use instead.
        /// </summary>
        private static Dictionary<int, MdFunction> mFunctionsByCode;
        private static Dictionary<string, MdFunction> mFunctionsByName;

        public static Dictionary<string, MdFunction> FunctionsByName {
            get {
                if (mFunctionsByName == null) {
                    mFunctionsByName = new Dictionary<string, MdFunction>();
                }
                return mFunctionsByName;
            }
        }

        /// <summary>
        /// Its Count fixes the length of every new MdAccessControl mask array; any outside access
        /// to KnownOptions first completes type initialization, so callers always see all
        /// functions.
        /// </summary>
        public static Dictionary<int, MdFunction> FunctionsByCode {
            get {
                if (mFunctionsByCode == null) {
                    mFunctionsByCode = new Dictionary<int, MdFunction>();
                }
                return mFunctionsByCode;
            }
        }

        /// <summary>
        /// A repeated code or name makes Dictionary.Add throw ArgumentException, which surfaces as
        /// a TypeInitializationException on first use of KnownOptions.
        /// </summary>
        internal static MdFunction AddFunction(short code, string name, params MdOption[] options) {
            MdFunction fn = new MdFunction(code, name, options);
            FunctionsByCode.Add(fn.Code, fn);
            FunctionsByName.Add(fn.Name, fn);
            return fn;
        }

    }


}
