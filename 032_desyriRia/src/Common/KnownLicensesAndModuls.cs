/*
 * Declares the fixed catalogue of license roots and product modules as static read-only fields.
 * KnownLicenses creates one MdLicenseRoot per license name and two arrays that group some of them.
 * KnownModules builds each MdModule through AddModule, which also stores it in a dictionary keyed
 * by its numeric code, so GetDisplayName and GetShortDisplayName can resolve any module declared
 * here. All of this runs in static field initializers, which C# executes in textual order. Inside
 * KnownModules, a module can therefore only refer to modules declared above it. The dictionary is
 * created lazily, so it exists no matter which field's initializer calls AddModule first.
 */
using System.Collections.Generic;

namespace de.syriRia.Common {
    /// <summary>
    /// Enthält alle von syriRia anerkannten Lizenzen
    /// </summary>
    public static class KnownLicenses {
        /// <summary>
        /// Each license root wraps only a license name string. Modules below refer to these objects
        /// either as their own licenseRoot or inside an MdOptionDependency, so one root can be
        /// shared by several modules; Base, for example, is used by codes 1 to 5.
        /// </summary>
        public static readonly MdLicenseRoot Base = new MdLicenseRoot("mdBasis");
        public static readonly MdLicenseRoot AVI = new MdLicenseRoot("mdAVI");
        public static readonly MdLicenseRoot OCR = new MdLicenseRoot("mdOCR");
        public static readonly MdLicenseRoot RemoteScan = new MdLicenseRoot("mdRemoteScan");
        public static readonly MdLicenseRoot RemoteVideo = new MdLicenseRoot("mdRemoteVideo");
        /// <summary>
        /// The module SatStationScanXHS (code 82) uses this root as its licenseRoot, and it is also
        /// part of the AnyConnection group below.
        /// </summary>
        public static readonly MdLicenseRoot SatStationScanConnect = new MdLicenseRoot("mdSatStationScanXHS");
        public static readonly MdLicenseRoot SatStationVideoConnect = new MdLicenseRoot("mdSatStationVideoXHS");
        public static readonly MdLicenseRoot Pacs = new MdLicenseRoot("mdPacs");
        /// <summary>
        /// The module PacsBenutzer (code 250) uses this field as its licenseRoot. Its dependency,
        /// by contrast, names the Pacs and Base roots.
        /// </summary>
        public static readonly MdLicenseRoot PacsBentuzer = new MdLicenseRoot("mdPacsBenutzer");
        public static readonly MdLicenseRoot Rms = new MdLicenseRoot("mdRms");
        public static readonly MdLicenseRoot RmsBenutzer = new MdLicenseRoot("mdRmsBenutzer");
        public static readonly MdLicenseRoot DicomStorageSCU = new MdLicenseRoot("mdDicomStorageSCU");
        public static readonly MdLicenseRoot DicomWorklistSCU = new MdLicenseRoot("mdDicomWorklistSCU");
        public static readonly MdLicenseRoot DicomPrintSCU = new MdLicenseRoot("mdDicomPrintSCU");


        // Alle Lizenzen, die zum Basis-Modul passen (einem Verbindungsbeseigen)
        public static readonly MdLicenseRoot[] AnyConnection = new MdLicenseRoot[] {Base, SatStationScanConnect, SatStationVideoConnect};

        // Alle Lizenzen, die zur Verbndung am PACSServer passen
        public static readonly MdLicenseRoot[] PacsConnection = new MdLicenseRoot[] {Rms, Pacs, Base};    
    }

    /// <summary>
    /// Enhält alle Module, die dem Programm bekannt sind
    /// </summary>
    public static class KnownModules {
        /// <summary>
        /// As a const, this value is compiled into every assembly that reads it, so changing it
        /// only reaches callers once they are recompiled.
        /// </summary>
        public const int LicenseVersion = 1;

        
        /// <summary>
        /// This field has no initializer and is reached only through ModulesByCode. That way it
        /// never depends on where it sits relative to the module fields whose initializers fill it.
        /// </summary>
        private static Dictionary<int, MdModule> mModulesByCode;
        /// <summary>
        /// Die Liste sämtlicher bekannten Mdoduel, 
        /// </summary>
        public static Dictionary<int, MdModule> ModulesByCode {
            // Lazy creation is required because the first static module initializer calls
            // AddModule, and through it this getter, while the class is still being initialized.
            // An initializer on the backing field placed after the modules would replace the
            // filled dictionary with an empty one.
            get {
                if (mModulesByCode == null)
                    mModulesByCode = new Dictionary<int,MdModule>();
                // The same dictionary instance is returned on every call, so entries added by
                // AddModule stay visible to all later lookups.
                return KnownModules.mModulesByCode;
            }
        }


        /// <summary>
        /// DisplayName des Moduls zum übergebenen Code
        /// </summary>
        public static string GetDisplayName(short code) {
            // The unknown-module text is fetched first as the default and is replaced only when
            // the code is registered. For example, code 3 resolves through the Video entry, while
            // an unused code such as 999 returns the str179UnknownMod resource.
            string ret = ResourceManager.GetResourceString("str179UnknownMod");
            // The short argument widens implicitly to the dictionary's int key, so every short
            // value can be looked up and negative codes simply miss.
            if (ModulesByCode.ContainsKey(code))
                ret = ModulesByCode[code].DisplayName;
            return ret;
        }


        /// <summary>
        /// ShortDisplayName des Moduls zum übergebenen Code
        /// </summary>
        public static string GetShortDisplayName(short code) {
            // This uses the same default-then-override pattern as GetDisplayName and the same
            // unknown-module resource, but reads ShortDisplayName from the registered module.
            string ret = ResourceManager.GetResourceString("str179UnknownMod");
            if (ModulesByCode.ContainsKey(code))
                ret = ModulesByCode[code].ShortDisplayName;
            return ret;
        }


        /// <summary>
        /// Every module field below goes through this helper, so each one is registered under its
        /// code before its field is assigned. The parts array receives the trailing
        /// MdOptionDependency arguments, or an empty array when none are given, as for
        /// LicenseAddition.
        /// </summary>
        private static MdModule AddModule(MdLicenseType type, short code, bool selectable, string shortDisplayName, string displayName, string selectionName, MdLicenseRoot licenseRoot, string client, params MdOptionDependency[] parts) {
            // All arguments are forwarded unchanged, and the dictionary key is taken from the
            // constructed module's Code rather than from the code parameter.
            MdModule ret = new MdModule(type, code, selectable, shortDisplayName, displayName, selectionName, licenseRoot, client, parts);
            // Dictionary.Add throws ArgumentException on a duplicate key. Two modules with the
            // same code would therefore make the static initialization of KnownModules fail, and
            // with it every use of the class, so each new module needs an unused code.
            ModulesByCode.Add(ret.Code, ret);
            return ret;
        }

        // Die Moduldefinitionen:
        
        public static readonly MdModule Base = AddModule(MdLicenseType.AllowConnection, (short)1, true, ResourceManager.GetResourceString("str69shDispBasis"), ResourceManager.GetResourceString("str70DispBasis"), ResourceManager.GetResourceString("str71SelectBasis"), KnownLicenses.Base, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore),
            new MdOptionDependency(KnownOptions.BaseScan),
            new MdOptionDependency(KnownOptions.BaseVideo));

        /// <summary>
        /// Scan shares the Base license root with the Base module (code 1) but depends only on the
        /// BaseCore and BaseScan options, not on BaseVideo.
        /// </summary>
        public static readonly MdModule Scan = AddModule(MdLicenseType.AllowConnection, 2, true, ResourceManager.GetResourceString("str72shDispScan"), ResourceManager.GetResourceString("str73DispScan"), ResourceManager.GetResourceString("str74SelectScan"), KnownLicenses.Base, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore),
            new MdOptionDependency(KnownOptions.BaseScan));

        /// <summary>
        /// Unlike its neighbours, this module passes literal strings as its three names instead of
        /// resource strings, so they are not looked up through ResourceManager.
        /// </summary>
        public static readonly MdModule Video = AddModule(MdLicenseType.AllowConnection, 3, true, "Video", "Video", "Video Modul", KnownLicenses.Base, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore),
            new MdOptionDependency(KnownOptions.BaseVideo));

        /// <summary>
        /// No dependencies follow the client argument, so the params array passed to the MdModule
        /// constructor is empty rather than null.
        /// </summary>
        public static readonly MdModule LicenseAddition = AddModule(MdLicenseType.ConnectionExtension, 4, true, ResourceManager.GetResourceString("str75shDispZus"), ResourceManager.GetResourceString("str76DispZus"), ResourceManager.GetResourceString("str77SelectZus"), KnownLicenses.Base, "syriRia");

        /// <summary>
        /// This reuses the short and display strings of the Base module (str69, str70) and the same
        /// three option dependencies, but uses its own code 5, the ConnectionUpgrade type and a
        /// separate selection string.
        /// </summary>
        public static readonly MdModule UpdateScanVideoToBase = AddModule(MdLicenseType.ConnectionUpgrade, 5, true, ResourceManager.GetResourceString("str69shDispBasis"), ResourceManager.GetResourceString("str70DispBasis"), ResourceManager.GetResourceString("str78SelectBasisUp"), KnownLicenses.Base, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore),
            new MdOptionDependency(KnownOptions.BaseScan),
            new MdOptionDependency(KnownOptions.BaseVideo));

        /// <summary>
        /// Only the first dependency carries a license group (AnyConnection); the second,
        /// AVIRecord, is given as an option alone.
        /// </summary>
        public static readonly MdModule AVI = AddModule(MdLicenseType.CountingStrictlyBound, 10, true, ResourceManager.GetResourceString("str79shDispAVI"), ResourceManager.GetResourceString("str80DispAVI"), ResourceManager.GetResourceString("str81SelectAVI"), KnownLicenses.AVI, "syriRia",
            new MdOptionDependency(KnownOptions.AVICore, KnownLicenses.AnyConnection),
            new MdOptionDependency(KnownOptions.AVIRecord));


        /// <summary>
        /// Modules of type Default such as this one pass null as licenseRoot, whereas the counting
        /// and connection modules above name a root.
        /// </summary>
        public static readonly MdModule FaxEMail = AddModule(MdLicenseType.Default, 20, true, ResourceManager.GetResourceString("str82shDispFax"), ResourceManager.GetResourceString("str83DispFax"), ResourceManager.GetResourceString("str84SelectFax"), null, "syriRia",
            new MdOptionDependency(KnownOptions.CommunicationFax, KnownLicenses.AnyConnection),
            new MdOptionDependency(KnownOptions.CommunicationMail, KnownLicenses.AnyConnection));

        public static readonly MdModule PatientCDImport = AddModule(MdLicenseType.Default, 30, true, ResourceManager.GetResourceString("str85shDispPatCD"), ResourceManager.GetResourceString("str86DispPatCD"), ResourceManager.GetResourceString("str87SelectPatCD"), null, "syriRia",
            new MdOptionDependency(KnownOptions.PatientCDImportCore, KnownLicenses.AnyConnection));

        public static readonly MdModule Print = AddModule(MdLicenseType.Default, 40, true, ResourceManager.GetResourceString("str88shDispPrint"), ResourceManager.GetResourceString("str89DispPrint"), ResourceManager.GetResourceString("str90SelectPrint"), null, "syriRia",
            new MdOptionDependency(KnownOptions.PrinterCore, KnownLicenses.AnyConnection));

        public static readonly MdModule Word = AddModule(MdLicenseType.Default, 50, true, ResourceManager.GetResourceString("str91shDispWord"), ResourceManager.GetResourceString("str92DispWord"), ResourceManager.GetResourceString("str93SelectWord"), null, "syriRia",
            new MdOptionDependency(KnownOptions.MSWordCore, KnownLicenses.AnyConnection));


        public static readonly MdModule RemoteScan = AddModule(MdLicenseType.CountingStrictlyBound, 60, true, ResourceManager.GetResourceString("str94shDispRemSc"), ResourceManager.GetResourceString("str95DispRemSc"), ResourceManager.GetResourceString("str96SelectRemSc"), KnownLicenses.RemoteScan, "syriRia",
            new MdOptionDependency(KnownOptions.RemoteCore, KnownLicenses.AnyConnection),
            new MdOptionDependency(KnownOptions.RemoteScan));

        public static readonly MdModule RemoteVideo = AddModule(MdLicenseType.CountingStrictlyBound, 70, true, ResourceManager.GetResourceString("str97shDispRemVid"), ResourceManager.GetResourceString("str98DispRemVid"), ResourceManager.GetResourceString("str99SelectRemVid"), KnownLicenses.RemoteVideo, "syriRia",
            new MdOptionDependency(KnownOptions.RemoteCore, KnownLicenses.AnyConnection),
            new MdOptionDependency(KnownOptions.RemoteVideo));

        /// <summary>
        /// The dependency here names the single Base root rather than the AnyConnection group used
        /// by most Default modules.
        /// </summary>
        public static readonly MdModule SatelliteHS = AddModule(MdLicenseType.DefaultSatellite, 80, true, ResourceManager.GetResourceString("str100shDispSat"), ResourceManager.GetResourceString("str101DispSat"), ResourceManager.GetResourceString("str102SelectSat"), null, "syriRia",
            new MdOptionDependency(KnownOptions.MainStationCore, KnownLicenses.Base));

        /// <summary>
        /// This has the same shape as SatelliteHS (code 80) but uses code 81 and the SatStationCore
        /// option instead of MainStationCore.
        /// </summary>
        public static readonly MdModule SatelliteAS = AddModule(MdLicenseType.DefaultSatellite, 81, true, ResourceManager.GetResourceString("str102shDispSat"), ResourceManager.GetResourceString("str103DispSat"), ResourceManager.GetResourceString("str104SelectSat"), null, "syriRia",
            new MdOptionDependency(KnownOptions.SatStationCore, KnownLicenses.Base));

        /// <summary>
        /// The selectable argument is false here, in contrast to the satellite modules at codes 80
        /// and 81. Its license root is the one named "mdSatStationScanXHS" in KnownLicenses.
        /// </summary>
        public static readonly MdModule SatStationScanXHS = AddModule(MdLicenseType.SatelliteConnection, 82, false, ResourceManager.GetResourceString("str105shDispScanHS"), ResourceManager.GetResourceString("str106DispScanHS"), ResourceManager.GetResourceString("str107SelectScanHS"), KnownLicenses.SatStationScanConnect, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore, KnownLicenses.Base),
            new MdOptionDependency(KnownOptions.BaseScan));

        /// <summary>
        /// This mirrors SatStationScanXHS (code 82) with the video option and the
        /// SatStationVideoConnect root, and is also not selectable.
        /// </summary>
        public static readonly MdModule SatStationVideoXHS = AddModule(MdLicenseType.SatelliteConnection, 83, false, ResourceManager.GetResourceString("str108shDispVidHS"), ResourceManager.GetResourceString("str109DispVidHS"), ResourceManager.GetResourceString("str110SelectVidHS"), KnownLicenses.SatStationVideoConnect, "syriRia",
            new MdOptionDependency(KnownOptions.BaseCore, KnownLicenses.Base),
            new MdOptionDependency(KnownOptions.BaseVideo));

        public static readonly MdModule HTMLViewer = AddModule(MdLicenseType.Default, 100, true, ResourceManager.GetResourceString("str111shDispHtml"), ResourceManager.GetResourceString("str112DispHtml"), ResourceManager.GetResourceString("str113SelectHtml"), null, "syriRia",
            new MdOptionDependency(KnownOptions.HTMLViewerCore, KnownLicenses.AnyConnection));

        public static readonly MdModule OCR = AddModule(MdLicenseType.CountingStrictlyBound, 120, true, ResourceManager.GetResourceString("str114shDispOcr"), ResourceManager.GetResourceString("str115DispOcr"), ResourceManager.GetResourceString("str116SelectOcr"), KnownLicenses.OCR, "syriRia",
            new MdOptionDependency(KnownOptions.OCRCore, KnownLicenses.AnyConnection),
            new MdOptionDependency(KnownOptions.OCRSendTo));

        public static readonly MdModule IntegratedPDF = AddModule(MdLicenseType.Default, 130, true, ResourceManager.GetResourceString("str117shDispPdf"), ResourceManager.GetResourceString("str118DispPdf"), ResourceManager.GetResourceString("str119SelectPdf"), null, "syriRia",
            new MdOptionDependency(KnownOptions.IntegratedPDFCore, KnownLicenses.AnyConnection));

        public static readonly MdModule MediEXP = AddModule(MdLicenseType.Default, 140, true, ResourceManager.GetResourceString("str120shDispExp"), ResourceManager.GetResourceString("str121DispExp"), ResourceManager.GetResourceString("str122SelectExp"), null, "syriRia",
            new MdOptionDependency(KnownOptions.MediEXPCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// This module's dependency uses the PacsConnection group (Rms, Pacs, Base) instead of
        /// AnyConnection, as do the other DefaultModuleDepended modules at codes 160, 180, 190 and
        /// 230.
        /// </summary>
        public static readonly MdModule XRayJournal = AddModule(MdLicenseType.DefaultModuleDepended, 150, true, ResourceManager.GetResourceString("str123shDispRoent"), ResourceManager.GetResourceString("str124DispRoent"), ResourceManager.GetResourceString("str125SelectRoent"), null, "syriRia", 
            new MdOptionDependency(KnownOptions.XRayJournalCore, KnownLicenses.PacsConnection));

        public static readonly MdModule DicomSend = AddModule(MdLicenseType.DefaultModuleDepended, 160, true, ResourceManager.GetResourceString("str126shDispDS"), ResourceManager.GetResourceString("str127DispDS"), ResourceManager.GetResourceString("str128SelectDS"), null, "syriRia",
            new MdOptionDependency(KnownOptions.DicomSendCore, KnownLicenses.PacsConnection));

        public static readonly MdModule Rimage = AddModule(MdLicenseType.Default, 170, true, ResourceManager.GetResourceString("str129shDispRI"), ResourceManager.GetResourceString("str130DispRi"), ResourceManager.GetResourceString("str131SelectRi"), null, "syriRia",
            new MdOptionDependency(KnownOptions.RimageCore, KnownLicenses.AnyConnection));

        public static readonly MdModule DicomPatientCD = AddModule(MdLicenseType.DefaultModuleDepended, 180, true, ResourceManager.GetResourceString("str132shDispDPat"), ResourceManager.GetResourceString("str133DispDPat"), ResourceManager.GetResourceString("str134SelectDPat"), null, "syriRia",
            new MdOptionDependency(KnownOptions.DicomPatientCDCore, KnownLicenses.PacsConnection));

        public static readonly MdModule DicomImport = AddModule(MdLicenseType.DefaultModuleDepended, 190, true, ResourceManager.GetResourceString("str135shDispPatIm"), ResourceManager.GetResourceString("str136DispPatIm"), ResourceManager.GetResourceString("str137SelectPatIm"), null, "syriRia",
            new MdOptionDependency(KnownOptions.DicomImportCore, KnownLicenses.PacsConnection));

        public static readonly MdModule Worklist = AddModule(MdLicenseType.Default, 200, true, ResourceManager.GetResourceString("str138shDispWorkl"), ResourceManager.GetResourceString("str139DispWorkl"), ResourceManager.GetResourceString("str140SelectWorkl"), null, "syriRia",
            new MdOptionDependency(KnownOptions.WorklistCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// The client string "dicom" differs from the "syriRia" used by most modules.
        /// </summary>
        public static readonly MdModule DicomStorageSCU = AddModule(MdLicenseType.DicomDeviceCountingModuleDependedAbsolute, 210, true, ResourceManager.GetResourceString("str141shDispDSScu"), ResourceManager.GetResourceString("str142DispDSScu"), ResourceManager.GetResourceString("str143SelectDSScu"), KnownLicenses.DicomStorageSCU, "dicom", 
            new MdOptionDependency(KnownOptions.DicomStorageSCUCore, KnownLicenses.PacsConnection));

        /// <summary>
        /// This uses the "dicom" client like DicomStorageSCU, but its dependency takes the
        /// AnyConnection group rather than PacsConnection.
        /// </summary>
        public static readonly MdModule DicomWorklistSCU = AddModule(MdLicenseType.DicomDeviceCountingAbsoulte, 220, true, ResourceManager.GetResourceString("str143shDispDWScu"), ResourceManager.GetResourceString("str144DispDWScu"), ResourceManager.GetResourceString("str145SelectDWScu"), KnownLicenses.DicomWorklistSCU, "dicom", 
            new MdOptionDependency(KnownOptions.DicomWorklistSCUCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// AddModule(DicomSend, 0) is applied to the module that the helper has just registered,
        /// and its return value is what the field holds. DicomSend is declared above, so it is
        /// already initialized here; a module declared further down would still be null at this
        /// point.
        /// </summary>
        public static readonly MdModule DicomQueryRetreiveSCU = AddModule(MdLicenseType.DefaultModuleDepended, 230, true, ResourceManager.GetResourceString("str146shDispDQScu"), ResourceManager.GetResourceString("str147DispDQScu"), ResourceManager.GetResourceString("str148SelectDQScu"), null, "syriRia",
            new MdOptionDependency(KnownOptions.DicomQueryRetreiveSCUCore, KnownLicenses.PacsConnection)).AddModule(DicomSend, 0);

        /// <summary>
        /// The single null argument is passed as the params array itself, so this module is
        /// constructed with a null parts array rather than an empty one. DicomStorageSCU and
        /// DicomWorklistSCU, which are chained in here, are both declared above.
        /// </summary>
        public static readonly MdModule DicomKnoten = AddModule(MdLicenseType.CountingCombiningAbsolute, 240, true, ResourceManager.GetResourceString("str149shDispDK"), ResourceManager.GetResourceString("str150DispDK"), ResourceManager.GetResourceString("str151SelectDK"), null, "syriRia", null).AddModule(DicomStorageSCU).AddModule(DicomWorklistSCU);

       
        /// <summary>
        /// This module requires both the Pacs and Base licences in one dependency. It uses the
        /// "syriRiaFloating" client.
        /// </summary>
        public static readonly MdModule PacsBenutzer = AddModule(MdLicenseType.AllowConnectionNoBasisAbsolute, 250, true, ResourceManager.GetResourceString("str152shDispPacsU"), ResourceManager.GetResourceString("str153DispPacsU"), ResourceManager.GetResourceString("str154SelectPacsU"), KnownLicenses.PacsBentuzer, "syriRiaFloating",
            new MdOptionDependency(KnownOptions.PacsBenutzerCore, KnownLicenses.Pacs, KnownLicenses.Base));

        /// <summary>
        /// Pacs is declared after PacsBenutzer (code 250), whose dependency refers to the Pacs
        /// license root in KnownLicenses, not to this module field, so the order is not a problem.
        /// </summary>
        public static readonly MdModule Pacs = AddModule(MdLicenseType.Default, 260, true, ResourceManager.GetResourceString("str155shDispPacs"), ResourceManager.GetResourceString("str156DispPacs"), ResourceManager.GetResourceString("str157SelectPacs"), KnownLicenses.Pacs, "syriRia",
            new MdOptionDependency(KnownOptions.PacsCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// This combines Pacs, PacsBenutzer, DicomKnoten and Worklist, and all four must appear
        /// above this line. DicomKnoten is itself a combination of two DICOM SCU modules, so
        /// combinations nest.
        /// </summary>
        public static readonly MdModule PacsPaket = AddModule(MdLicenseType.CountingCombiningAbsolute, 270, true, ResourceManager.GetResourceString("str158shDispPacsM"), ResourceManager.GetResourceString("str159DispPacsM"), ResourceManager.GetResourceString("str160SelectPacsM"), null, "syriRia", null).AddModule(Pacs, 0).AddModule(PacsBenutzer).AddModule(DicomKnoten).AddModule(Worklist, 0);

        
        /// <summary>
        /// This follows the same pattern as PacsBenutzer: a floating client with one dependency
        /// requiring both the Rms and Base license roots.
        /// </summary>
        public static readonly MdModule RmsBenutzer = AddModule(MdLicenseType.AllowConnectionNoBasisAbsolute, 280, true, ResourceManager.GetResourceString("str161shDispRmsu"), ResourceManager.GetResourceString("str162DispRsmu"), ResourceManager.GetResourceString("str163SelectRsmu"), KnownLicenses.RmsBenutzer, "syriRiaFloating",
            new MdOptionDependency(KnownOptions.RmsBenutzerCore, KnownLicenses.Rms, KnownLicenses.Base));

        public static readonly MdModule Rms = AddModule(MdLicenseType.Default, 290, true, ResourceManager.GetResourceString("str164shDispRms"), ResourceManager.GetResourceString("str165DispRms"), ResourceManager.GetResourceString("str166SelectRms"), KnownLicenses.Rms, "syriRia",
            new MdOptionDependency(KnownOptions.RmsCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// This has the same structure as PacsPaket with the Rms modules in place of the Pacs ones,
        /// plus DicomQueryRetreiveSCU. That module is declared at code 230 above, so it is already
        /// initialized.
        /// </summary>
        public static readonly MdModule RmsPaket = AddModule(MdLicenseType.CountingCombiningAbsolute, 300, true, ResourceManager.GetResourceString("str167shDispRmsm"), ResourceManager.GetResourceString("str168DispRmsm"), ResourceManager.GetResourceString("str169SelectRmsm"), null, "syriRia", null).AddModule(Rms, 0).AddModule(RmsBenutzer).AddModule(DicomKnoten).AddModule(Worklist, 0).AddModule(DicomQueryRetreiveSCU, 0);


        /// <summary>
        /// This combination reuses Worklist and DicomWorklistSCU, which are also part of PacsPaket,
        /// RmsPaket and DicomKnoten, so one module instance can belong to several combinations.
        /// </summary>
        public static readonly MdModule WorklistKnoten = AddModule(MdLicenseType.CountingCombiningAbsolute, 310, true, ResourceManager.GetResourceString("str170shDispWorklk"), ResourceManager.GetResourceString("str171DispWorklk"), ResourceManager.GetResourceString("str172SelectWorklk"), null, "syriRia", null).AddModule(Worklist, 0).AddModule(DicomWorklistSCU);

        /// <summary>
        /// Codes do not have to be contiguous; there is no module at 320. Only uniqueness matters
        /// for the dictionary.
        /// </summary>
        public static readonly MdModule Voxar3D = AddModule(MdLicenseType.Default, 330, true, ResourceManager.GetResourceString("str173shDispV3d"), ResourceManager.GetResourceString("str174DispV3d"), ResourceManager.GetResourceString("str175SelectV3d"), null, "syriRia",
            new MdOptionDependency(KnownOptions.Voxar3DCore, KnownLicenses.AnyConnection));

        /// <summary>
        /// Like codes 82 and 83 it is not selectable, and unlike the other two DicomDevice counting
        /// modules it uses the "syriRia" client instead of "dicom". Because it is declared last, no
        /// combination above can chain it in.
        /// </summary>
        public static readonly MdModule DicomPrintSCU = AddModule(MdLicenseType.DicomDeviceCountingAbsoulte, 340, false, ResourceManager.GetResourceString("str176shDispDPScu"), ResourceManager.GetResourceString("str177DispDPScu"), ResourceManager.GetResourceString("str178SelectDPScu"), KnownLicenses.DicomPrintSCU, "syriRia",
            new MdOptionDependency(KnownOptions.DicomPrintSCUCore, KnownLicenses.AnyConnection));
    }
}
