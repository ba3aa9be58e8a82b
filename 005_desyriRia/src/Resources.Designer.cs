namespace de.syriRia {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {}
        
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    object objInfo = new object();
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, objInfo, null);
                }
                return _internalSyncObject;
            }
        }
        
        
        /// <summary>
        ///   Ruft den zwischengespeicherten ResourceManager dieser Klasse ab.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    lock (InternalSyncObject) {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            _resourceManager = new global::System.Resources.ResourceManager("de.syriRia.Resources", typeof(Resources).Assembly);
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit Hilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _1_syriRia_3d_16pix {
            get {
                object obj = ResourceManager.GetObject("_1_syriRia_3d_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon _1_syriria_3d_16pix1ico {
            get {
                object obj = ResourceManager.GetObject("_1_syriria_3d_16pix1ico", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AttachmentHS {
            get {
                object obj = ResourceManager.GetObject("AttachmentHS", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BreakpointHS1 {
            get {
                object obj = ResourceManager.GetObject("BreakpointHS1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Calendar {
            get {
                object obj = ResourceManager.GetObject("Calendar", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ChevronDown {
            get {
                object obj = ResourceManager.GetObject("ChevronDown", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ChevronUp {
            get {
                object obj = ResourceManager.GetObject("ChevronUp", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ChildFolder {
            get {
                object obj = ResourceManager.GetObject("ChildFolder", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ClosedFolder {
            get {
                object obj = ResourceManager.GetObject("ClosedFolder", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon DocIn {
            get {
                object obj = ResourceManager.GetObject("DocIn", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DocumentHS1 {
            get {
                object obj = ResourceManager.GetObject("DocumentHS1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap down8 {
            get {
                object obj = ResourceManager.GetObject("down8", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Heftklammer {
            get {
                object obj = ResourceManager.GetObject("Heftklammer", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Host {
            get {
                object obj = ResourceManager.GetObject("Host", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Icon1 {
            get {
                object obj = ResourceManager.GetObject("Icon1", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Input {
            get {
                object obj = ResourceManager.GetObject("Input", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Input1 {
            get {
                object obj = ResourceManager.GetObject("Input1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Input2 {
            get {
                object obj = ResourceManager.GetObject("Input2", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap k_talkd_48x48 {
            get {
                object obj = ResourceManager.GetObject("k_talkd_48x48", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Kette_16x16 {
            get {
                object obj = ResourceManager.GetObject("Kette_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Key {
            get {
                object obj = ResourceManager.GetObject("Key", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon link {
            get {
                object obj = ResourceManager.GetObject("link", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon link2 {
            get {
                object obj = ResourceManager.GetObject("link2", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap My_Computer {
            get {
                object obj = ResourceManager.GetObject("My_Computer", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap my_computer_48x48 {
            get {
                object obj = ResourceManager.GetObject("my_computer_48x48", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon none {
            get {
                object obj = ResourceManager.GetObject("none", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap none1 {
            get {
                object obj = ResourceManager.GetObject("none1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon offline {
            get {
                object obj = ResourceManager.GetObject("offline", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon OpenFolder {
            get {
                object obj = ResourceManager.GetObject("OpenFolder", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Pin1c_24 {
            get {
                object obj = ResourceManager.GetObject("Pin1c_24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Pin2c_24 {
            get {
                object obj = ResourceManager.GetObject("Pin2c_24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap proxy_server_48x48 {
            get {
                object obj = ResourceManager.GetObject("proxy_server_48x48", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon RemoteHS {
            get {
                object obj = ResourceManager.GetObject("RemoteHS", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rose3 {
            get {
                object obj = ResourceManager.GetObject("rose3", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap samba_mount_48x48 {
            get {
                object obj = ResourceManager.GetObject("samba_mount_48x48", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Satelite {
            get {
                object obj = ResourceManager.GetObject("Satelite", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status4_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status4_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status5_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status5_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status6_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status6_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string strAbgeschlossenerVorgang {
            get {
                return ResourceManager.GetString("strAbgeschlossenerVorgang", _resourceCulture);
            }
        }
        
        public static string strActive {
            get {
                return ResourceManager.GetString("strActive", _resourceCulture);
            }
        }
        
        public static string strAddRoleFailed {
            get {
                return ResourceManager.GetString("strAddRoleFailed", _resourceCulture);
            }
        }
        
        public static string strAktiv {
            get {
                return ResourceManager.GetString("strAktiv", _resourceCulture);
            }
        }
        
        public static string strAlle {
            get {
                return ResourceManager.GetString("strAlle", _resourceCulture);
            }
        }
        
        public static string strAlleDokumente {
            get {
                return ResourceManager.GetString("strAlleDokumente", _resourceCulture);
            }
        }
        
        public static string strAlreadyExists {
            get {
                return ResourceManager.GetString("strAlreadyExists", _resourceCulture);
            }
        }
        
        public static string strAltdatenIsGettingPrepared {
            get {
                return ResourceManager.GetString("strAltdatenIsGettingPrepared", _resourceCulture);
            }
        }
        
        public static string strAltdatenNotFinished {
            get {
                return ResourceManager.GetString("strAltdatenNotFinished", _resourceCulture);
            }
        }
        
        public static string strAn {
            get {
                return ResourceManager.GetString("strAn", _resourceCulture);
            }
        }
        
        public static string strAnrufer {
            get {
                return ResourceManager.GetString("strAnrufer", _resourceCulture);
            }
        }
        
        public static string strAnzSeiten {
            get {
                return ResourceManager.GetString("strAnzSeiten", _resourceCulture);
            }
        }
        
        public static string strApplyChanges {
            get {
                return ResourceManager.GetString("strApplyChanges", _resourceCulture);
            }
        }
        
        public static string strÄrzte {
            get {
                return ResourceManager.GetString("strÄrzte", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsAutoDownloadDescription {
            get {
                return ResourceManager.GetString("strAttBittsSetingsAutoDownloadDescription", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsAutoDownloadDisplayName {
            get {
                return ResourceManager.GetString("strAttBittsSetingsAutoDownloadDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsDestinationsPathDescription {
            get {
                return ResourceManager.GetString("strAttBittsSetingsDestinationsPathDescription", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsDestinationsPathDisplayName {
            get {
                return ResourceManager.GetString("strAttBittsSetingsDestinationsPathDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsScheduleDisplayName {
            get {
                return ResourceManager.GetString("strAttBittsSetingsScheduleDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsSourcePathDescription {
            get {
                return ResourceManager.GetString("strAttBittsSetingsSourcePathDescription", _resourceCulture);
            }
        }
        
        public static string strAttBittsSetingsSourcePathDisplayName {
            get {
                return ResourceManager.GetString("strAttBittsSetingsSourcePathDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttCategoryAnnotations {
            get {
                return ResourceManager.GetString("strAttCategoryAnnotations", _resourceCulture);
            }
        }
        
        public static string strAttCategoryArchive {
            get {
                return ResourceManager.GetString("strAttCategoryArchive", _resourceCulture);
            }
        }
        
        public static string strAttCategoryBehaviour {
            get {
                return ResourceManager.GetString("strAttCategoryBehaviour", _resourceCulture);
            }
        }
        
        public static string strAttCategoryBorders {
            get {
                return ResourceManager.GetString("strAttCategoryBorders", _resourceCulture);
            }
        }
        
        public static string strAttCategoryCommunication {
            get {
                return ResourceManager.GetString("strAttCategoryCommunication", _resourceCulture);
            }
        }
        
        public static string strAttCategoryDefinition {
            get {
                return ResourceManager.GetString("strAttCategoryDefinition", _resourceCulture);
            }
        }
        
        public static string strAttCategoryDescription {
            get {
                return ResourceManager.GetString("strAttCategoryDescription", _resourceCulture);
            }
        }
        
        public static string strAttCategoryGrid {
            get {
                return ResourceManager.GetString("strAttCategoryGrid", _resourceCulture);
            }
        }
        
        public static string strAttCategoryImage {
            get {
                return ResourceManager.GetString("strAttCategoryImage", _resourceCulture);
            }
        }
        
        public static string strAttCategoryImages {
            get {
                return ResourceManager.GetString("strAttCategoryImages", _resourceCulture);
            }
        }
        
        public static string strAttCategoryMagnifier {
            get {
                return ResourceManager.GetString("strAttCategoryMagnifier", _resourceCulture);
            }
        }
        
        public static string strAttCategoryOLE {
            get {
                return ResourceManager.GetString("strAttCategoryOLE", _resourceCulture);
            }
        }
        
        public static string strAttCategoryOverlays {
            get {
                return ResourceManager.GetString("strAttCategoryOverlays", _resourceCulture);
            }
        }
        
        public static string strAttCategoryPatientOrientation {
            get {
                return ResourceManager.GetString("strAttCategoryPatientOrientation", _resourceCulture);
            }
        }
        
        public static string strAttCategoryPresentation {
            get {
                return ResourceManager.GetString("strAttCategoryPresentation", _resourceCulture);
            }
        }
        
        public static string strAttCategoryReferences {
            get {
                return ResourceManager.GetString("strAttCategoryReferences", _resourceCulture);
            }
        }
        
        public static string strAttCategoryScale {
            get {
                return ResourceManager.GetString("strAttCategoryScale", _resourceCulture);
            }
        }
        
        public static string strAttCategorySecurityFolder {
            get {
                return ResourceManager.GetString("strAttCategorySecurityFolder", _resourceCulture);
            }
        }
        
        public static string strAttCategorySeries {
            get {
                return ResourceManager.GetString("strAttCategorySeries", _resourceCulture);
            }
        }
        
        public static string strAttCategorySettings {
            get {
                return ResourceManager.GetString("strAttCategorySettings", _resourceCulture);
            }
        }
        
        public static string strAttCategoryShortReport {
            get {
                return ResourceManager.GetString("strAttCategoryShortReport", _resourceCulture);
            }
        }
        
        public static string strAttCategoryShuuters {
            get {
                return ResourceManager.GetString("strAttCategoryShuuters", _resourceCulture);
            }
        }
        
        public static string strAttCategorySmoothig {
            get {
                return ResourceManager.GetString("strAttCategorySmoothig", _resourceCulture);
            }
        }
        
        public static string strAttCategoryWatchedFolder {
            get {
                return ResourceManager.GetString("strAttCategoryWatchedFolder", _resourceCulture);
            }
        }
        
        public static string strAttCategoryWTS {
            get {
                return ResourceManager.GetString("strAttCategoryWTS", _resourceCulture);
            }
        }
        
        public static string strAttCloseImportDialogDesc {
            get {
                return ResourceManager.GetString("strAttCloseImportDialogDesc", _resourceCulture);
            }
        }
        
        public static string strAttCloseImportDialogName {
            get {
                return ResourceManager.GetString("strAttCloseImportDialogName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsExistSOPInstUIDDescription {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsExistSOPInstUIDDescription", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsExistSOPInstUIDDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsExistSOPInstUIDDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsMaxSecFolderSizeDescription {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsMaxSecFolderSizeDescription", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsMaxSecFolderSizeDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsMaxSecFolderSizeDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsSecurityFolderDescription {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsSecurityFolderDescription", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsSecurityFolderDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsSecurityFolderDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsSecurityFolderLocation {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsSecurityFolderLocation", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsStoreSettingsDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsStoreSettingsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsWatcheSubFoldersDescription {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsWatcheSubFoldersDescription", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsWatcheSubFoldersDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsWatcheSubFoldersDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsWatchingFolderDescription {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsWatchingFolderDescription", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsWatchingFolderDisplayName {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsWatchingFolderDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDicomStoreSettingsWatchingFolderLocation {
            get {
                return ResourceManager.GetString("strAttDicomStoreSettingsWatchingFolderLocation", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingBorderColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingBorderColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingEmptyBorderColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingEmptyBorderColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingFocusBorderColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingFocusBorderColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingFocusBorderWidthDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingFocusBorderWidthDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsAnnotationBackColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsAnnotationBackColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsAnnotationForeColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsAnnotationForeColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsBackColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsBackColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsBorderWidthDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsBorderWidthDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsCellBackgroundFontDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsCellBackgroundFontDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsCellBackgroundTextColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsCellBackgroundTextColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingSelectBorderColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingSelectBorderColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingSelectBorderWidthDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingSelectBorderWidthDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsGridBackgroundColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsGridBackgroundColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsGridBackgroundFontDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsGridBackgroundFontDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsMagnifierSizeDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsMagnifierSizeDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsMagnifierZoomDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsMagnifierZoomDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsNoBorderAtGridBorderDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsNoBorderAtGridBorderDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsOverlayColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsOverlayColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsPatientOrientationBackColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsPatientOrientationBackColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsPatientOrientationFontDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsPatientOrientationFontDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsPatientOrientationForeColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsPatientOrientationForeColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsReferencedSerieUIDDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsReferencedSerieUIDDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsReferenceImageAsImagePartDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsReferenceImageAsImagePartDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsReferenceImagePositionDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsReferenceImagePositionDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsReferenceImageSizeInPercentDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsReferenceImageSizeInPercentDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsScaleColoryDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsScaleColoryDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsScaleDisplayDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsScaleDisplayDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowCellBackgroundTextDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowCellBackgroundTextDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowGridBackgroundTextDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowGridBackgroundTextDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowImageCountDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowImageCountDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowMagnifierDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowMagnifierDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowOverlaysDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowOverlaysDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowPatientOrientationrDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowPatientOrientationrDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowRefrenceImageDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowRefrenceImageDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowRefrenceImageWithoutRedrawDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowRefrenceImageWithoutRedrawDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowRefrenceListDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowRefrenceListDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowShutterInPreviewDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowShutterInPreviewDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowShuttersDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowShuttersDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShowShutterTextDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShowShutterTextDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsShutterColorDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsShutterColorDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDisplaySettingsUserSelectDisplayName {
            get {
                return ResourceManager.GetString("strAttDisplaySettingsUserSelectDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingDontFitOnLargeSpaceDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingDontFitOnLargeSpaceDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsAllwaysSmoothDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsAllwaysSmoothDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsArrangeSeriesOnPatientLoadDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsArrangeSeriesOnPatientLoadDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsArrangeWorkspaceOnPatientLoadDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsArrangeWorkspaceOnPatientLoadDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDefaultSeriesColumnsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDefaultSeriesColumnsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDefaultSeriesRowsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDefaultSeriesRowsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDefaultWorkspaceColumnsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDefaultWorkspaceColumnsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDefaultWorkspaceRowsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDefaultWorkspaceRowsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDynamicArrangeSeriesDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDynamicArrangeSeriesDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsDynamicArrangeWorspaceDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsDynamicArrangeWorspaceDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsFitToHeightDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsFitToHeightDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsFitToWidthDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsFitToWidthDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsShow100PercentDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsShow100PercentDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsShowAnnotationsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsShowAnnotationsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsShowImageTextDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsShowImageTextDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingsSmoothingDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingsSmoothingDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingTextsDisplayName {
            get {
                return ResourceManager.GetString("strAttDocPresSettingTextsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttDocPresSettingToString {
            get {
                return ResourceManager.GetString("strAttDocPresSettingToString", _resourceCulture);
            }
        }
        
        public static string strAttLoadImageListOnJumpBackDesc {
            get {
                return ResourceManager.GetString("strAttLoadImageListOnJumpBackDesc", _resourceCulture);
            }
        }
        
        public static string strAttLoadImageListOnJumpBackName {
            get {
                return ResourceManager.GetString("strAttLoadImageListOnJumpBackName", _resourceCulture);
            }
        }
        
        public static string strAttMinimizeImportDialogDesc {
            get {
                return ResourceManager.GetString("strAttMinimizeImportDialogDesc", _resourceCulture);
            }
        }
        
        public static string strAttMinimizeImportDialogName {
            get {
                return ResourceManager.GetString("strAttMinimizeImportDialogName", _resourceCulture);
            }
        }
        
        public static string strAttSplitMultipageImagesName {
            get {
                return ResourceManager.GetString("strAttSplitMultipageImagesName", _resourceCulture);
            }
        }
        
        public static string strAttStoragePerTypeSettingsContainerSizeDisplayName {
            get {
                return ResourceManager.GetString("strAttStoragePerTypeSettingsContainerSizeDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStoragePerTypeSettingsDataTypeDisplayName {
            get {
                return ResourceManager.GetString("strAttStoragePerTypeSettingsDataTypeDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStoragePerTypeSettingsNumberOfContainerDisplayName {
            get {
                return ResourceManager.GetString("strAttStoragePerTypeSettingsNumberOfContainerDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStorageSettingsFileTranferLocationDisplayName {
            get {
                return ResourceManager.GetString("strAttStorageSettingsFileTranferLocationDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStorageSettingsFileTranferLocationLocation {
            get {
                return ResourceManager.GetString("strAttStorageSettingsFileTranferLocationLocation", _resourceCulture);
            }
        }
        
        public static string strAttStorageSettingsTypesDescription {
            get {
                return ResourceManager.GetString("strAttStorageSettingsTypesDescription", _resourceCulture);
            }
        }
        
        public static string strAttStorageSettingsTypesDisplayName {
            get {
                return ResourceManager.GetString("strAttStorageSettingsTypesDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsCreateThumbnailDescription {
            get {
                return ResourceManager.GetString("strAttStoreSettingsCreateThumbnailDescription", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsCreateThumbnailDisplayName {
            get {
                return ResourceManager.GetString("strAttStoreSettingsCreateThumbnailDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsPatientComparisonDescription {
            get {
                return ResourceManager.GetString("strAttStoreSettingsPatientComparisonDescription", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsPatientComparisonDisplayName {
            get {
                return ResourceManager.GetString("strAttStoreSettingsPatientComparisonDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsThumnailSizeDescription {
            get {
                return ResourceManager.GetString("strAttStoreSettingsThumnailSizeDescription", _resourceCulture);
            }
        }
        
        public static string strAttStoreSettingsThumnailSizeDisplayName {
            get {
                return ResourceManager.GetString("strAttStoreSettingsThumnailSizeDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsClientCommandLineDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsClientCommandLineDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsClientCommandLineDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsClientCommandLineDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsDelayWriteDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsDelayWriteDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsDelayWriteDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsDelayWriteDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsDeleteAfterReadDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsDeleteAfterReadDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsDeleteAfterReadDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsDeleteAfterReadDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsExportFileDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsExportFileDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsExportFileDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsExportFileDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsExportFileLocation {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsExportFileLocation", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsFirmaDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsFirmaDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsFirmaDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsFirmaDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsImportFileLocation {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsImportFileLocation", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsSessionUserDescription {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsSessionUserDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsSessionUserDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsSessionUserDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessionSettingsWLExportFileDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessionSettingsWLExportFileDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsImportFileDescription {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsImportFileDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsImportFileDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsImportFileDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsIsOleInterfaceDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsIsOleInterfaceDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsIsOleInterfaceName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsIsOleInterfaceName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsMaxLineLengthDescriptionDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsMaxLineLengthDescriptionDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsMaxLineLengthDescriptionName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsMaxLineLengthDescriptionName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsMaxLineLengthShortReportDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsMaxLineLengthShortReportDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsMaxLineLengthShortReportName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsMaxLineLengthShortReportName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWrapLinesDescriptionDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWrapLinesDescriptionDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWrapLinesDescriptionName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWrapLinesDescriptionName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWrapLinesShortReportDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWrapLinesShortReportDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWrapLinesShortReportName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWrapLinesShortReportName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWriteImageDescriptionDescription {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWriteImageDescriptionDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWriteImageDescriptionName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWriteImageDescriptionName", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWriteShortRepDesc {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWriteShortRepDesc", _resourceCulture);
            }
        }
        
        public static string strAttToolSessonSettingsWriteShortRepName {
            get {
                return ResourceManager.GetString("strAttToolSessonSettingsWriteShortRepName", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsOfflinePathDescription {
            get {
                return ResourceManager.GetString("strAttToolSettingsOfflinePathDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsOfflinePathDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSettingsOfflinePathDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsOfflineWorkstationDescription {
            get {
                return ResourceManager.GetString("strAttToolSettingsOfflineWorkstationDescription", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsOfflineWorkstationDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSettingsOfflineWorkstationDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsSessionSettingsDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSettingsSessionSettingsDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsToolRequestUDPAddressDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSettingsToolRequestUDPAddressDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttToolSettingsToolRequestUDPPortDisplayName {
            get {
                return ResourceManager.GetString("strAttToolSettingsToolRequestUDPPortDisplayName", _resourceCulture);
            }
        }
        
        public static string strAttUserSettingsBildschirmeinstellungenName {
            get {
                return ResourceManager.GetString("strAttUserSettingsBildschirmeinstellungenName", _resourceCulture);
            }
        }
        
        public static string strAttUserSettingsDokumentendarstellungName {
            get {
                return ResourceManager.GetString("strAttUserSettingsDokumentendarstellungName", _resourceCulture);
            }
        }
        
        public static string strAttUserSettingsUISettingsName {
            get {
                return ResourceManager.GetString("strAttUserSettingsUISettingsName", _resourceCulture);
            }
        }
        
        public static string strAusgeblendet {
            get {
                return ResourceManager.GetString("strAusgeblendet", _resourceCulture);
            }
        }
        
        public static string strAuslöser {
            get {
                return ResourceManager.GetString("strAuslöser", _resourceCulture);
            }
        }
        
        public static string strAußenstellenArbeitsplatz {
            get {
                return ResourceManager.GetString("strAußenstellenArbeitsplatz", _resourceCulture);
            }
        }
        
        public static string strBearbeiter {
            get {
                return ResourceManager.GetString("strBearbeiter", _resourceCulture);
            }
        }
        
        public static string strBemerkung {
            get {
                return ResourceManager.GetString("strBemerkung", _resourceCulture);
            }
        }
        
        public static string strBenutzerVerzeichnis {
            get {
                return ResourceManager.GetString("strBenutzerVerzeichnis", _resourceCulture);
            }
        }
        
        public static string strBeschreibung {
            get {
                return ResourceManager.GetString("strBeschreibung", _resourceCulture);
            }
        }
        
        public static string strBetreff {
            get {
                return ResourceManager.GetString("strBetreff", _resourceCulture);
            }
        }
        
        public static string strBetrifft {
            get {
                return ResourceManager.GetString("strBetrifft", _resourceCulture);
            }
        }
        
        public static string strBetrifftProdukt {
            get {
                return ResourceManager.GetString("strBetrifftProdukt", _resourceCulture);
            }
        }
        
        public static string strBildbeschreibungLöschen {
            get {
                return ResourceManager.GetString("strBildbeschreibungLöschen", _resourceCulture);
            }
        }
        
        public static string strBildnummern {
            get {
                return ResourceManager.GetString("strBildnummern", _resourceCulture);
            }
        }
        
        public static string strCantShowDocument {
            get {
                return ResourceManager.GetString("strCantShowDocument", _resourceCulture);
            }
        }
        
        public static string strCategory {
            get {
                return ResourceManager.GetString("strCategory", _resourceCulture);
            }
        }
        
        public static string strChooseArchive {
            get {
                return ResourceManager.GetString("strChooseArchive", _resourceCulture);
            }
        }
        
        public static string strCommandNoConfirmed {
            get {
                return ResourceManager.GetString("strCommandNoConfirmed", _resourceCulture);
            }
        }
        
        public static string strCommon {
            get {
                return ResourceManager.GetString("strCommon", _resourceCulture);
            }
        }
        
        public static string strConnectingTo {
            get {
                return ResourceManager.GetString("strConnectingTo", _resourceCulture);
            }
        }
        
        public static string strDataAdoptionOnlyOnServer {
            get {
                return ResourceManager.GetString("strDataAdoptionOnlyOnServer", _resourceCulture);
            }
        }
        
        public static string strDateFrom {
            get {
                return ResourceManager.GetString("strDateFrom", _resourceCulture);
            }
        }
        
        public static string strDateiWurdeImArchivGespeichert {
            get {
                return ResourceManager.GetString("strDateiWurdeImArchivGespeichert", _resourceCulture);
            }
        }
        
        public static string strDatenfpadExistiertNicht {
            get {
                return ResourceManager.GetString("strDatenfpadExistiertNicht", _resourceCulture);
            }
        }
        
        public static string strDateTo {
            get {
                return ResourceManager.GetString("strDateTo", _resourceCulture);
            }
        }
        
        public static string strDatum {
            get {
                return ResourceManager.GetString("strDatum", _resourceCulture);
            }
        }
        
        public static string strDeleteModalityQ {
            get {
                return ResourceManager.GetString("strDeleteModalityQ", _resourceCulture);
            }
        }
        
        public static string strDeleteQ {
            get {
                return ResourceManager.GetString("strDeleteQ", _resourceCulture);
            }
        }
        
        public static string strDeleteWorklistSCPQ {
            get {
                return ResourceManager.GetString("strDeleteWorklistSCPQ", _resourceCulture);
            }
        }
        
        public static string strDescription {
            get {
                return ResourceManager.GetString("strDescription", _resourceCulture);
            }
        }
        
        public static string strDeviceNotFound {
            get {
                return ResourceManager.GetString("strDeviceNotFound", _resourceCulture);
            }
        }
        
        public static string strDirectory {
            get {
                return ResourceManager.GetString("strDirectory", _resourceCulture);
            }
        }
        
        public static string strDiscardChanges {
            get {
                return ResourceManager.GetString("strDiscardChanges", _resourceCulture);
            }
        }
        
        public static string strDisconnected {
            get {
                return ResourceManager.GetString("strDisconnected", _resourceCulture);
            }
        }
        
        public static string strDokumentXVonY {
            get {
                return ResourceManager.GetString("strDokumentXVonY", _resourceCulture);
            }
        }
        
        public static string strDongleRemoved {
            get {
                return ResourceManager.GetString("strDongleRemoved", _resourceCulture);
            }
        }
        
        public static string strDVD_MPEG2Kompression {
            get {
                return ResourceManager.GetString("strDVD_MPEG2Kompression", _resourceCulture);
            }
        }
        
        public static string strEbeneN {
            get {
                return ResourceManager.GetString("strEbeneN", _resourceCulture);
            }
        }
        
        public static string strEin {
            get {
                return ResourceManager.GetString("strEin", _resourceCulture);
            }
        }
        
        public static string strEine {
            get {
                return ResourceManager.GetString("strEine", _resourceCulture);
            }
        }
        
        public static string strEintragNichtErkannt {
            get {
                return ResourceManager.GetString("strEintragNichtErkannt", _resourceCulture);
            }
        }
        
        public static string strEMailDokumente {
            get {
                return ResourceManager.GetString("strEMailDokumente", _resourceCulture);
            }
        }
        
        public static string strEmptyString {
            get {
                return ResourceManager.GetString("strEmptyString", _resourceCulture);
            }
        }
        
        public static string strEntwürfe {
            get {
                return ResourceManager.GetString("strEntwürfe", _resourceCulture);
            }
        }
        
        public static string strEreignisprotokoll {
            get {
                return ResourceManager.GetString("strEreignisprotokoll", _resourceCulture);
            }
        }
        
        public static string strError {
            get {
                return ResourceManager.GetString("strError", _resourceCulture);
            }
        }
        
        public static string strEventLogCaption1 {
            get {
                return ResourceManager.GetString("strEventLogCaption1", _resourceCulture);
            }
        }
        
        public static string strEventLogCaption2 {
            get {
                return ResourceManager.GetString("strEventLogCaption2", _resourceCulture);
            }
        }
        
        public static string strEventLogCaption3 {
            get {
                return ResourceManager.GetString("strEventLogCaption3", _resourceCulture);
            }
        }
        
        public static string strEventLogText1 {
            get {
                return ResourceManager.GetString("strEventLogText1", _resourceCulture);
            }
        }
        
        public static string strEventLogText2 {
            get {
                return ResourceManager.GetString("strEventLogText2", _resourceCulture);
            }
        }
        
        public static string strEventLogText3 {
            get {
                return ResourceManager.GetString("strEventLogText3", _resourceCulture);
            }
        }
        
        public static string strException1 {
            get {
                return ResourceManager.GetString("strException1", _resourceCulture);
            }
        }
        
        public static string strExeNotFound {
            get {
                return ResourceManager.GetString("strExeNotFound", _resourceCulture);
            }
        }
        
        public static string strExterneID {
            get {
                return ResourceManager.GetString("strExterneID", _resourceCulture);
            }
        }
        
        public static string strExtId {
            get {
                return ResourceManager.GetString("strExtId", _resourceCulture);
            }
        }
        
        public static string strFailedLoadingDocuments {
            get {
                return ResourceManager.GetString("strFailedLoadingDocuments", _resourceCulture);
            }
        }
        
        public static string strFailedRetrieveInformations {
            get {
                return ResourceManager.GetString("strFailedRetrieveInformations", _resourceCulture);
            }
        }
        
        public static string strFaxBox {
            get {
                return ResourceManager.GetString("strFaxBox", _resourceCulture);
            }
        }
        
        public static string strFaxDokumente {
            get {
                return ResourceManager.GetString("strFaxDokumente", _resourceCulture);
            }
        }
        
        public static string strFaxWurdeErfolgreichVersendet {
            get {
                return ResourceManager.GetString("strFaxWurdeErfolgreichVersendet", _resourceCulture);
            }
        }
        
        public static string strFehler {
            get {
                return ResourceManager.GetString("strFehler", _resourceCulture);
            }
        }
        
        public static string strFehlers {
            get {
                return ResourceManager.GetString("strFehlers", _resourceCulture);
            }
        }
        
        public static string strFilter {
            get {
                return ResourceManager.GetString("strFilter", _resourceCulture);
            }
        }
        
        public static string strFr {
            get {
                return ResourceManager.GetString("strFr", _resourceCulture);
            }
        }
        
        public static string strFreespace {
            get {
                return ResourceManager.GetString("strFreespace", _resourceCulture);
            }
        }
        
        public static string strGeb {
            get {
                return ResourceManager.GetString("strGeb", _resourceCulture);
            }
        }
        
        public static string strGeburtsdatum {
            get {
                return ResourceManager.GetString("strGeburtsdatum", _resourceCulture);
            }
        }
        
        public static string strGeöffneteDokumente {
            get {
                return ResourceManager.GetString("strGeöffneteDokumente", _resourceCulture);
            }
        }
        
        public static string strGerät {
            get {
                return ResourceManager.GetString("strGerät", _resourceCulture);
            }
        }
        
        public static string strHauptverzeichnis {
            get {
                return ResourceManager.GetString("strHauptverzeichnis", _resourceCulture);
            }
        }
        
        public static string strHohePriorität {
            get {
                return ResourceManager.GetString("strHohePriorität", _resourceCulture);
            }
        }
        
        public static string strHostInfoFailed {
            get {
                return ResourceManager.GetString("strHostInfoFailed", _resourceCulture);
            }
        }
        
        public static string strHr {
            get {
                return ResourceManager.GetString("strHr", _resourceCulture);
            }
        }
        
        public static string strID {
            get {
                return ResourceManager.GetString("strID", _resourceCulture);
            }
        }
        
        public static string strInaktiv {
            get {
                return ResourceManager.GetString("strInaktiv", _resourceCulture);
            }
        }
        
        public static string strInDays {
            get {
                return ResourceManager.GetString("strInDays", _resourceCulture);
            }
        }
        
        public static string strInitialisiereKomponenten {
            get {
                return ResourceManager.GetString("strInitialisiereKomponenten", _resourceCulture);
            }
        }
        
        public static string strInvalidDicomTag {
            get {
                return ResourceManager.GetString("strInvalidDicomTag", _resourceCulture);
            }
        }
        
        public static string strInvalidInput {
            get {
                return ResourceManager.GetString("strInvalidInput", _resourceCulture);
            }
        }
        
        public static string strKategorie {
            get {
                return ResourceManager.GetString("strKategorie", _resourceCulture);
            }
        }
        
        public static string strKategorieWirklichLöschen {
            get {
                return ResourceManager.GetString("strKategorieWirklichLöschen", _resourceCulture);
            }
        }
        
        public static string strKategorieWirklichLöschen2 {
            get {
                return ResourceManager.GetString("strKategorieWirklichLöschen2", _resourceCulture);
            }
        }
        
        public static string strKeineKategorienDefiniert {
            get {
                return ResourceManager.GetString("strKeineKategorienDefiniert", _resourceCulture);
            }
        }
        
        public static string strKeineKompression {
            get {
                return ResourceManager.GetString("strKeineKompression", _resourceCulture);
            }
        }
        
        public static string strKeineVorschauMöglich {
            get {
                return ResourceManager.GetString("strKeineVorschauMöglich", _resourceCulture);
            }
        }
        
        public static string strKeineWorklistSCUsBekannt {
            get {
                return ResourceManager.GetString("strKeineWorklistSCUsBekannt", _resourceCulture);
            }
        }
        
        public static string strKeinPatient {
            get {
                return ResourceManager.GetString("strKeinPatient", _resourceCulture);
            }
        }
        
        public static string strKind_er {
            get {
                return ResourceManager.GetString("strKind_er", _resourceCulture);
            }
        }
        
        public static string strKVAndPACS {
            get {
                return ResourceManager.GetString("strKVAndPACS", _resourceCulture);
            }
        }
        
        public static string strLblAufnahme {
            get {
                return ResourceManager.GetString("strLblAufnahme", _resourceCulture);
            }
        }
        
        public static string strLicenseExpired {
            get {
                return ResourceManager.GetString("strLicenseExpired", _resourceCulture);
            }
        }
        
        public static string strLicenseExpiring {
            get {
                return ResourceManager.GetString("strLicenseExpiring", _resourceCulture);
            }
        }
        
        public static string strLoading {
            get {
                return ResourceManager.GetString("strLoading", _resourceCulture);
            }
        }
        
        public static string strLoadSeriesExceptionMsg {
            get {
                return ResourceManager.GetString("strLoadSeriesExceptionMsg", _resourceCulture);
            }
        }
        
        public static string strLogin {
            get {
                return ResourceManager.GetString("strLogin", _resourceCulture);
            }
        }
        
        public static string strLokaleArbeitsplatzumgebung {
            get {
                return ResourceManager.GetString("strLokaleArbeitsplatzumgebung", _resourceCulture);
            }
        }
        
        public static string strMdXnlFileMissing {
            get {
                return ResourceManager.GetString("strMdXnlFileMissing", _resourceCulture);
            }
        }
        
        public static string strMemoryMB {
            get {
                return ResourceManager.GetString("strMemoryMB", _resourceCulture);
            }
        }
        
        public static string strMessage {
            get {
                return ResourceManager.GetString("strMessage", _resourceCulture);
            }
        }
        
        public static string strMittlerePriorität {
            get {
                return ResourceManager.GetString("strMittlerePriorität", _resourceCulture);
            }
        }
        
        public static string strModalitaetUnbekannt {
            get {
                return ResourceManager.GetString("strModalitaetUnbekannt", _resourceCulture);
            }
        }
        
        public static string strMultiDocsOWNotAllowed {
            get {
                return ResourceManager.GetString("strMultiDocsOWNotAllowed", _resourceCulture);
            }
        }
        
        public static string strName {
            get {
                return ResourceManager.GetString("strName", _resourceCulture);
            }
        }
        
        public static string strNetCannotContactSatellite {
            get {
                return ResourceManager.GetString("strNetCannotContactSatellite", _resourceCulture);
            }
        }
        
        public static string strNetConnectionFailed {
            get {
                return ResourceManager.GetString("strNetConnectionFailed", _resourceCulture);
            }
        }
        
        public static string strNetRemoteConnectionNotEstablished {
            get {
                return ResourceManager.GetString("strNetRemoteConnectionNotEstablished", _resourceCulture);
            }
        }
        
        public static string strNetWorkstationNotConnectedToSatellite {
            get {
                return ResourceManager.GetString("strNetWorkstationNotConnectedToSatellite", _resourceCulture);
            }
        }
        
        public static string strNetWorkstationNotFoundAtAnySatellite {
            get {
                return ResourceManager.GetString("strNetWorkstationNotFoundAtAnySatellite", _resourceCulture);
            }
        }
        
        public static string strNeueBildbeschreibung {
            get {
                return ResourceManager.GetString("strNeueBildbeschreibung", _resourceCulture);
            }
        }
        
        public static string strNeueKategorie {
            get {
                return ResourceManager.GetString("strNeueKategorie", _resourceCulture);
            }
        }
        
        public static string strNeuerProcedureCode {
            get {
                return ResourceManager.GetString("strNeuerProcedureCode", _resourceCulture);
            }
        }
        
        public static string strNewCategory {
            get {
                return ResourceManager.GetString("strNewCategory", _resourceCulture);
            }
        }
        
        public static string strNiedrigePriorität {
            get {
                return ResourceManager.GetString("strNiedrigePriorität", _resourceCulture);
            }
        }
        
        public static string strNixSelektiertFürExport {
            get {
                return ResourceManager.GetString("strNixSelektiertFürExport", _resourceCulture);
            }
        }
        
        public static string strNoDatabaseConnection {
            get {
                return ResourceManager.GetString("strNoDatabaseConnection", _resourceCulture);
            }
        }
        
        public static string strNoDevice {
            get {
                return ResourceManager.GetString("strNoDevice", _resourceCulture);
            }
        }
        
        public static string strNoDeviceFound {
            get {
                return ResourceManager.GetString("strNoDeviceFound", _resourceCulture);
            }
        }
        
        public static string strNoDongle {
            get {
                return ResourceManager.GetString("strNoDongle", _resourceCulture);
            }
        }
        
        public static string strNoOrInvalidCallParameters {
            get {
                return ResourceManager.GetString("strNoOrInvalidCallParameters", _resourceCulture);
            }
        }
        
        public static string strNoPatientInfosFound {
            get {
                return ResourceManager.GetString("strNoPatientInfosFound", _resourceCulture);
            }
        }
        
        public static string strNoSerieSelected {
            get {
                return ResourceManager.GetString("strNoSerieSelected", _resourceCulture);
            }
        }
        
        public static string strNotConnected {
            get {
                return ResourceManager.GetString("strNotConnected", _resourceCulture);
            }
        }
        
        public static string strNoValidDevice {
            get {
                return ResourceManager.GetString("strNoValidDevice", _resourceCulture);
            }
        }
        
        public static string strOffenerVorgang {
            get {
                return ResourceManager.GetString("strOffenerVorgang", _resourceCulture);
            }
        }
        
        public static string strOhne {
            get {
                return ResourceManager.GetString("strOhne", _resourceCulture);
            }
        }
        
        public static string strOK {
            get {
                return ResourceManager.GetString("strOK", _resourceCulture);
            }
        }
        
        public static string strOldAnnotationMsg {
            get {
                return ResourceManager.GetString("strOldAnnotationMsg", _resourceCulture);
            }
        }
        
        public static string strPatAge {
            get {
                return ResourceManager.GetString("strPatAge", _resourceCulture);
            }
        }
        
        public static string strPatBirthdate {
            get {
                return ResourceManager.GetString("strPatBirthdate", _resourceCulture);
            }
        }
        
        public static string strPatientCouldNotBeSavedL {
            get {
                return ResourceManager.GetString("strPatientCouldNotBeSavedL", _resourceCulture);
            }
        }
        
        public static string strPatientCouldNotBeSavedR {
            get {
                return ResourceManager.GetString("strPatientCouldNotBeSavedR", _resourceCulture);
            }
        }
        
        public static string strPatientDataChosePatSex {
            get {
                return ResourceManager.GetString("strPatientDataChosePatSex", _resourceCulture);
            }
        }
        
        public static string strPatientDataExtIDEmpty {
            get {
                return ResourceManager.GetString("strPatientDataExtIDEmpty", _resourceCulture);
            }
        }
        
        public static string strPatientDataForeNameEmpty {
            get {
                return ResourceManager.GetString("strPatientDataForeNameEmpty", _resourceCulture);
            }
        }
        
        public static string strPatientDataNameEmpty {
            get {
                return ResourceManager.GetString("strPatientDataNameEmpty", _resourceCulture);
            }
        }
        
        public static string strPatientDataTitleNewPatFromCard {
            get {
                return ResourceManager.GetString("strPatientDataTitleNewPatFromCard", _resourceCulture);
            }
        }
        
        public static string strPatientDataTitlePatFromDB {
            get {
                return ResourceManager.GetString("strPatientDataTitlePatFromDB", _resourceCulture);
            }
        }
        
        public static string strPatientDiscCanceled {
            get {
                return ResourceManager.GetString("strPatientDiscCanceled", _resourceCulture);
            }
        }
        
        public static string strPatientenID {
            get {
                return ResourceManager.GetString("strPatientenID", _resourceCulture);
            }
        }
        
        public static string strPatientenname {
            get {
                return ResourceManager.GetString("strPatientenname", _resourceCulture);
            }
        }
        
        public static string strPatientKonnteNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("strPatientKonnteNichtGespeichertWerden", _resourceCulture);
            }
        }
        
        public static string strPatientKonnteNichtImportiertWerden {
            get {
                return ResourceManager.GetString("strPatientKonnteNichtImportiertWerden", _resourceCulture);
            }
        }
        
        public static string strPatnameLong {
            get {
                return ResourceManager.GetString("strPatnameLong", _resourceCulture);
            }
        }
        
        public static string strPatnameShort {
            get {
                return ResourceManager.GetString("strPatnameShort", _resourceCulture);
            }
        }
        
        public static string strPatStreet {
            get {
                return ResourceManager.GetString("strPatStreet", _resourceCulture);
            }
        }
        
        public static string strPause {
            get {
                return ResourceManager.GetString("strPause", _resourceCulture);
            }
        }
        
        public static string strPersönlich {
            get {
                return ResourceManager.GetString("strPersönlich", _resourceCulture);
            }
        }
        
        public static string strPersönlicherAusgang {
            get {
                return ResourceManager.GetString("strPersönlicherAusgang", _resourceCulture);
            }
        }
        
        public static string strPersönlicherEingang {
            get {
                return ResourceManager.GetString("strPersönlicherEingang", _resourceCulture);
            }
        }
        
        public static string strPinned {
            get {
                return ResourceManager.GetString("strPinned", _resourceCulture);
            }
        }
        
        public static string strPlatzhalter {
            get {
                return ResourceManager.GetString("strPlatzhalter", _resourceCulture);
            }
        }
        
        public static string strPraxen {
            get {
                return ResourceManager.GetString("strPraxen", _resourceCulture);
            }
        }
        
        public static string strPraxisname {
            get {
                return ResourceManager.GetString("strPraxisname", _resourceCulture);
            }
        }
        
        public static string strProcCodeNotValid {
            get {
                return ResourceManager.GetString("strProcCodeNotValid", _resourceCulture);
            }
        }
        
        public static string strProcedureCodesAllerKategorien {
            get {
                return ResourceManager.GetString("strProcedureCodesAllerKategorien", _resourceCulture);
            }
        }
        
        public static string strQuestion {
            get {
                return ResourceManager.GetString("strQuestion", _resourceCulture);
            }
        }
        
        public static string strRank {
            get {
                return ResourceManager.GetString("strRank", _resourceCulture);
            }
        }
        
        public static string strRemoveRoleQ {
            get {
                return ResourceManager.GetString("strRemoveRoleQ", _resourceCulture);
            }
        }
        
        public static string strRequiredFreeSpace {
            get {
                return ResourceManager.GetString("strRequiredFreeSpace", _resourceCulture);
            }
        }
        
        public static string strSaveDataFailed {
            get {
                return ResourceManager.GetString("strSaveDataFailed", _resourceCulture);
            }
        }
        
        public static string strSaveQ {
            get {
                return ResourceManager.GetString("strSaveQ", _resourceCulture);
            }
        }
        
        public static string strScanDocs {
            get {
                return ResourceManager.GetString("strScanDocs", _resourceCulture);
            }
        }
        
        public static string strScnNotAvailable {
            get {
                return ResourceManager.GetString("strScnNotAvailable", _resourceCulture);
            }
        }
        
        public static string strSeachItem {
            get {
                return ResourceManager.GetString("strSeachItem", _resourceCulture);
            }
        }
        
        public static string strSelectLoadContinueText {
            get {
                return ResourceManager.GetString("strSelectLoadContinueText", _resourceCulture);
            }
        }
        
        public static string strSelectLoadContinueTitle {
            get {
                return ResourceManager.GetString("strSelectLoadContinueTitle", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsCanMultiDocuments {
            get {
                return ResourceManager.GetString("strSendToSettingsCanMultiDocuments", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsCanMultiDocumentsDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsCanMultiDocumentsDesc", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsDisplayName {
            get {
                return ResourceManager.GetString("strSendToSettingsDisplayName", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsDisplayNameDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsDisplayNameDesc", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsDocSep {
            get {
                return ResourceManager.GetString("strSendToSettingsDocSep", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsDocSepDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsDocSepDesc", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsExecutableIcon {
            get {
                return ResourceManager.GetString("strSendToSettingsExecutableIcon", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsExecutableIconDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsExecutableIconDesc", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsExePath {
            get {
                return ResourceManager.GetString("strSendToSettingsExePath", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsExePathDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsExePathDesc", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsParameters {
            get {
                return ResourceManager.GetString("strSendToSettingsParameters", _resourceCulture);
            }
        }
        
        public static string strSendToSettingsParametersDesc {
            get {
                return ResourceManager.GetString("strSendToSettingsParametersDesc", _resourceCulture);
            }
        }
        
        public static string strSendXXXFilesToQ {
            get {
                return ResourceManager.GetString("strSendXXXFilesToQ", _resourceCulture);
            }
        }
        
        public static string strSerieSendJobName {
            get {
                return ResourceManager.GetString("strSerieSendJobName", _resourceCulture);
            }
        }
        
        public static string strServerNotFound {
            get {
                return ResourceManager.GetString("strServerNotFound", _resourceCulture);
            }
        }
        
        public static string strSonstigeDokumente {
            get {
                return ResourceManager.GetString("strSonstigeDokumente", _resourceCulture);
            }
        }
        
        public static string strSpecificArchiveNotFound {
            get {
                return ResourceManager.GetString("strSpecificArchiveNotFound", _resourceCulture);
            }
        }
        
        public static string strStandard {
            get {
                return ResourceManager.GetString("strStandard", _resourceCulture);
            }
        }
        
        public static string strStartApp {
            get {
                return ResourceManager.GetString("strStartApp", _resourceCulture);
            }
        }
        
        public static string strStartCallingApp {
            get {
                return ResourceManager.GetString("strStartCallingApp", _resourceCulture);
            }
        }
        
        public static string strStarten {
            get {
                return ResourceManager.GetString("strStarten", _resourceCulture);
            }
        }
        
        public static string strTitleNewPat {
            get {
                return ResourceManager.GetString("strTitleNewPat", _resourceCulture);
            }
        }
        
        public static string strTitleNewPatFromCard {
            get {
                return ResourceManager.GetString("strTitleNewPatFromCard", _resourceCulture);
            }
        }
        
        public static string strTitlePatFromDB {
            get {
                return ResourceManager.GetString("strTitlePatFromDB", _resourceCulture);
            }
        }
        
        public static string strTokenFindings {
            get {
                return ResourceManager.GetString("strTokenFindings", _resourceCulture);
            }
        }
        
        public static string strTokenPagecount {
            get {
                return ResourceManager.GetString("strTokenPagecount", _resourceCulture);
            }
        }
        
        public static string strTokenPagenum {
            get {
                return ResourceManager.GetString("strTokenPagenum", _resourceCulture);
            }
        }
        
        public static string strTomorrow {
            get {
                return ResourceManager.GetString("strTomorrow", _resourceCulture);
            }
        }
        
        public static string strTyp {
            get {
                return ResourceManager.GetString("strTyp", _resourceCulture);
            }
        }
        
        public static string strType {
            get {
                return ResourceManager.GetString("strType", _resourceCulture);
            }
        }
        
        public static string strTypeFile {
            get {
                return ResourceManager.GetString("strTypeFile", _resourceCulture);
            }
        }
        
        public static string strTypeFileList {
            get {
                return ResourceManager.GetString("strTypeFileList", _resourceCulture);
            }
        }
        
        public static string strTypeGraphic {
            get {
                return ResourceManager.GetString("strTypeGraphic", _resourceCulture);
            }
        }
        
        public static string strTypeText {
            get {
                return ResourceManager.GetString("strTypeText", _resourceCulture);
            }
        }
        
        public static string strUDPRegisterFailed {
            get {
                return ResourceManager.GetString("strUDPRegisterFailed", _resourceCulture);
            }
        }
        
        public static string strUnableToSave {
            get {
                return ResourceManager.GetString("strUnableToSave", _resourceCulture);
            }
        }
        
        public static string strUnnamed {
            get {
                return ResourceManager.GetString("strUnnamed", _resourceCulture);
            }
        }
        
        public static string strUnsavedDocs {
            get {
                return ResourceManager.GetString("strUnsavedDocs", _resourceCulture);
            }
        }
        
        public static string strUnsavedDocsCommonMessage {
            get {
                return ResourceManager.GetString("strUnsavedDocsCommonMessage", _resourceCulture);
            }
        }
        
        public static string strUnsavedDocumentsAvailable {
            get {
                return ResourceManager.GetString("strUnsavedDocumentsAvailable", _resourceCulture);
            }
        }
        
        public static string strValidationFailed {
            get {
                return ResourceManager.GetString("strValidationFailed", _resourceCulture);
            }
        }
        
        public static string strVideoDocs {
            get {
                return ResourceManager.GetString("strVideoDocs", _resourceCulture);
            }
        }
        
        public static string strViewerMode {
            get {
                return ResourceManager.GetString("strViewerMode", _resourceCulture);
            }
        }
        
        public static string strVon {
            get {
                return ResourceManager.GetString("strVon", _resourceCulture);
            }
        }
        
        public static string strVorgangstyp {
            get {
                return ResourceManager.GetString("strVorgangstyp", _resourceCulture);
            }
        }
        
        public static string strVorlagen {
            get {
                return ResourceManager.GetString("strVorlagen", _resourceCulture);
            }
        }
        
        public static string strVorname {
            get {
                return ResourceManager.GetString("strVorname", _resourceCulture);
            }
        }
        
        public static string strWaitForCalledApp {
            get {
                return ResourceManager.GetString("strWaitForCalledApp", _resourceCulture);
            }
        }
        
        public static string strWaitForUpdate {
            get {
                return ResourceManager.GetString("strWaitForUpdate", _resourceCulture);
            }
        }
        
        public static string strWarnung {
            get {
                return ResourceManager.GetString("strWarnung", _resourceCulture);
            }
        }
        
        public static string strWarnungen {
            get {
                return ResourceManager.GetString("strWarnungen", _resourceCulture);
            }
        }
        
        public static string strWert {
            get {
                return ResourceManager.GetString("strWert", _resourceCulture);
            }
        }
        
        public static string strWriteAccess {
            get {
                return ResourceManager.GetString("strWriteAccess", _resourceCulture);
            }
        }
        
        public static string strWTSArbeitsplatzumgebung {
            get {
                return ResourceManager.GetString("strWTSArbeitsplatzumgebung", _resourceCulture);
            }
        }
        
        public static string strXVonY {
            get {
                return ResourceManager.GetString("strXVonY", _resourceCulture);
            }
        }
        
        public static string strZeit {
            get {
                return ResourceManager.GetString("strZeit", _resourceCulture);
            }
        }
        
        public static string strZoomFactor {
            get {
                return ResourceManager.GetString("strZoomFactor", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon textdoc {
            get {
                object obj = ResourceManager.GetObject("textdoc", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap up8 {
            get {
                object obj = ResourceManager.GetObject("up8", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", _resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string strAlreadyExistsFormat(object arg0) {
            return string.Format(_resourceCulture, strAlreadyExists, arg0);
        }
        
        public static string strConnectingToFormat(object arg0) {
            return string.Format(_resourceCulture, strConnectingTo, arg0);
        }
        
        public static string strDatenfpadExistiertNichtFormat(object arg0) {
            return string.Format(_resourceCulture, strDatenfpadExistiertNicht, arg0);
        }
        
        public static string strDokumentXVonYFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strDokumentXVonY, arg0, arg1);
        }
        
        public static string strDongleRemovedFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strDongleRemoved, arg0, arg1);
        }
        
        public static string strEbeneNFormat(object arg0) {
            return string.Format(_resourceCulture, strEbeneN, arg0);
        }
        
        public static string strException1Format(object arg0, object arg1) {
            return string.Format(_resourceCulture, strException1, arg0, arg1);
        }
        
        public static string strInDaysFormat(object arg0) {
            return string.Format(_resourceCulture, strInDays, arg0);
        }
        
        public static string strInvalidDicomTagFormat(object arg0) {
            return string.Format(_resourceCulture, strInvalidDicomTag, arg0);
        }
        
        public static string strKVAndPACSFormat(object arg0) {
            return string.Format(_resourceCulture, strKVAndPACS, arg0);
        }
        
        public static string strLblAufnahmeFormat(object arg0) {
            return string.Format(_resourceCulture, strLblAufnahme, arg0);
        }
        
        public static string strLicenseExpiredFormat(object arg0) {
            return string.Format(_resourceCulture, strLicenseExpired, arg0);
        }
        
        public static string strLicenseExpiringFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strLicenseExpiring, arg0, arg1);
        }
        
        public static string strLoadSeriesExceptionMsgFormat(object arg0) {
            return string.Format(_resourceCulture, strLoadSeriesExceptionMsg, arg0);
        }
        
        public static string strMdXnlFileMissingFormat(object arg0) {
            return string.Format(_resourceCulture, strMdXnlFileMissing, arg0);
        }
        
        public static string strNetCannotContactSatelliteFormat(object arg0) {
            return string.Format(_resourceCulture, strNetCannotContactSatellite, arg0);
        }
        
        public static string strNetConnectionFailedFormat(object arg0) {
            return string.Format(_resourceCulture, strNetConnectionFailed, arg0);
        }
        
        public static string strNetRemoteConnectionNotEstablishedFormat(object arg0) {
            return string.Format(_resourceCulture, strNetRemoteConnectionNotEstablished, arg0);
        }
        
        public static string strNetWorkstationNotConnectedToSatelliteFormat(object arg0) {
            return string.Format(_resourceCulture, strNetWorkstationNotConnectedToSatellite, arg0);
        }
        
        public static string strNoDongleFormat(object arg0) {
            return string.Format(_resourceCulture, strNoDongle, arg0);
        }
        
        public static string strSendXXXFilesToQFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strSendXXXFilesToQ, arg0, arg1);
        }
        
        public static string strSpecificArchiveNotFoundFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strSpecificArchiveNotFound, arg0, arg1);
        }
        
        public static string strUnableToSaveFormat(object arg0) {
            return string.Format(_resourceCulture, strUnableToSave, arg0);
        }
        
        public static string strUnsavedDocsCommonMessageFormat(object arg0) {
            return string.Format(_resourceCulture, strUnsavedDocsCommonMessage, arg0);
        }
        
        public static string strXVonYFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, strXVonY, arg0, arg1);
        }
        
        public class ResourceNames {
            
            public const string _1_syriRia_3d_16pix = "_1_syriRia_3d_16pix";
            
            public const string _1_syriria_3d_16pix1ico = "_1_syriria_3d_16pix1ico";
            
            public const string AttachmentHS = "AttachmentHS";
            
            public const string BreakpointHS1 = "BreakpointHS1";
            
            public const string Calendar = "Calendar";
            
            public const string ChevronDown = "ChevronDown";
            
            public const string ChevronUp = "ChevronUp";
            
            public const string ChildFolder = "ChildFolder";
            
            public const string ClosedFolder = "ClosedFolder";
            
            public const string DocIn = "DocIn";
            
            public const string DocumentHS1 = "DocumentHS1";
            
            public const string down8 = "down8";
            
            public const string Heftklammer = "Heftklammer";
            
            public const string Host = "Host";
            
            public const string Icon1 = "Icon1";
            
            public const string Input = "Input";
            
            public const string Input1 = "Input1";
            
            public const string Input2 = "Input2";
            
            public const string k_talkd_48x48 = "k_talkd_48x48";
            
            public const string Kette_16x16 = "Kette_16x16";
            
            public const string Key = "Key";
            
            public const string link = "link";
            
            public const string link2 = "link2";
            
            public const string My_Computer = "My_Computer";
            
            public const string my_computer_48x48 = "my_computer_48x48";
            
            public const string none = "none";
            
            public const string none1 = "none1";
            
            public const string offline = "offline";
            
            public const string OpenFolder = "OpenFolder";
            
            public const string Pin1c_24 = "Pin1c_24";
            
            public const string Pin2c_24 = "Pin2c_24";
            
            public const string proxy_server_48x48 = "proxy_server_48x48";
            
            public const string RemoteHS = "RemoteHS";
            
            public const string rose3 = "rose3";
            
            public const string samba_mount_48x48 = "samba_mount_48x48";
            
            public const string Satelite = "Satelite";
            
            public const string Status4_24x24 = "Status4_24x24";
            
            public const string Status5_24x24 = "Status5_24x24";
            
            public const string Status6_24x24 = "Status6_24x24";
            
            public const string strAbgeschlossenerVorgang = "strAbgeschlossenerVorgang";
            
            public const string strActive = "strActive";
            
            public const string strAddRoleFailed = "strAddRoleFailed";
            
            public const string strAktiv = "strAktiv";
            
            public const string strAlle = "strAlle";
            
            public const string strAlleDokumente = "strAlleDokumente";
            
            public const string strAlreadyExists = "strAlreadyExists";
            
            public const string strAltdatenIsGettingPrepared = "strAltdatenIsGettingPrepared";
            
            public const string strAltdatenNotFinished = "strAltdatenNotFinished";
            
            public const string strAn = "strAn";
            
            public const string strAnrufer = "strAnrufer";
            
            public const string strAnzSeiten = "strAnzSeiten";
            
            public const string strApplyChanges = "strApplyChanges";
            
            public const string strÄrzte = "strÄrzte";
            
            public const string strAttBittsSetingsAutoDownloadDescription = "strAttBittsSetingsAutoDownloadDescription";
            
            public const string strAttBittsSetingsAutoDownloadDisplayName = "strAttBittsSetingsAutoDownloadDisplayName";
            
            public const string strAttBittsSetingsDestinationsPathDescription = "strAttBittsSetingsDestinationsPathDescription";
            
            public const string strAttBittsSetingsDestinationsPathDisplayName = "strAttBittsSetingsDestinationsPathDisplayName";
            
            public const string strAttBittsSetingsScheduleDisplayName = "strAttBittsSetingsScheduleDisplayName";
            
            public const string strAttBittsSetingsSourcePathDescription = "strAttBittsSetingsSourcePathDescription";
            
            public const string strAttBittsSetingsSourcePathDisplayName = "strAttBittsSetingsSourcePathDisplayName";
            
            public const string strAttCategoryAnnotations = "strAttCategoryAnnotations";
            
            public const string strAttCategoryArchive = "strAttCategoryArchive";
            
            public const string strAttCategoryBehaviour = "strAttCategoryBehaviour";
            
            public const string strAttCategoryBorders = "strAttCategoryBorders";
            
            public const string strAttCategoryCommunication = "strAttCategoryCommunication";
            
            public const string strAttCategoryDefinition = "strAttCategoryDefinition";
            
            public const string strAttCategoryDescription = "strAttCategoryDescription";
            
            public const string strAttCategoryGrid = "strAttCategoryGrid";
            
            public const string strAttCategoryImage = "strAttCategoryImage";
            
            public const string strAttCategoryImages = "strAttCategoryImages";
            
            public const string strAttCategoryMagnifier = "strAttCategoryMagnifier";
            
            public const string strAttCategoryOLE = "strAttCategoryOLE";
            
            public const string strAttCategoryOverlays = "strAttCategoryOverlays";
            
            public const string strAttCategoryPatientOrientation = "strAttCategoryPatientOrientation";
            
            public const string strAttCategoryPresentation = "strAttCategoryPresentation";
            
            public const string strAttCategoryReferences = "strAttCategoryReferences";
            
            public const string strAttCategoryScale = "strAttCategoryScale";
            
            public const string strAttCategorySecurityFolder = "strAttCategorySecurityFolder";
            
            public const string strAttCategorySeries = "strAttCategorySeries";
            
            public const string strAttCategorySettings = "strAttCategorySettings";
            
            public const string strAttCategoryShortReport = "strAttCategoryShortReport";
            
            public const string strAttCategoryShuuters = "strAttCategoryShuuters";
            
            public const string strAttCategorySmoothig = "strAttCategorySmoothig";
            
            public const string strAttCategoryWatchedFolder = "strAttCategoryWatchedFolder";
            
            public const string strAttCategoryWTS = "strAttCategoryWTS";
            
            public const string strAttCloseImportDialogDesc = "strAttCloseImportDialogDesc";
            
            public const string strAttCloseImportDialogName = "strAttCloseImportDialogName";
            
            public const string strAttDicomStoreSettingsExistSOPInstUIDDescription = "strAttDicomStoreSettingsExistSOPInstUIDDescription";
            
            public const string strAttDicomStoreSettingsExistSOPInstUIDDisplayName = "strAttDicomStoreSettingsExistSOPInstUIDDisplayName";
            
            public const string strAttDicomStoreSettingsMaxSecFolderSizeDescription = "strAttDicomStoreSettingsMaxSecFolderSizeDescription";
            
            public const string strAttDicomStoreSettingsMaxSecFolderSizeDisplayName = "strAttDicomStoreSettingsMaxSecFolderSizeDisplayName";
            
            public const string strAttDicomStoreSettingsSecurityFolderDescription = "strAttDicomStoreSettingsSecurityFolderDescription";
            
            public const string strAttDicomStoreSettingsSecurityFolderDisplayName = "strAttDicomStoreSettingsSecurityFolderDisplayName";
            
            public const string strAttDicomStoreSettingsSecurityFolderLocation = "strAttDicomStoreSettingsSecurityFolderLocation";
            
            public const string strAttDicomStoreSettingsStoreSettingsDisplayName = "strAttDicomStoreSettingsStoreSettingsDisplayName";
            
            public const string strAttDicomStoreSettingsWatcheSubFoldersDescription = "strAttDicomStoreSettingsWatcheSubFoldersDescription";
            
            public const string strAttDicomStoreSettingsWatcheSubFoldersDisplayName = "strAttDicomStoreSettingsWatcheSubFoldersDisplayName";
            
            public const string strAttDicomStoreSettingsWatchingFolderDescription = "strAttDicomStoreSettingsWatchingFolderDescription";
            
            public const string strAttDicomStoreSettingsWatchingFolderDisplayName = "strAttDicomStoreSettingsWatchingFolderDisplayName";
            
            public const string strAttDicomStoreSettingsWatchingFolderLocation = "strAttDicomStoreSettingsWatchingFolderLocation";
            
            public const string strAttDisplaySettingBorderColorDisplayName = "strAttDisplaySettingBorderColorDisplayName";
            
            public const string strAttDisplaySettingEmptyBorderColorDisplayName = "strAttDisplaySettingEmptyBorderColorDisplayName";
            
            public const string strAttDisplaySettingFocusBorderColorDisplayName = "strAttDisplaySettingFocusBorderColorDisplayName";
            
            public const string strAttDisplaySettingFocusBorderWidthDisplayName = "strAttDisplaySettingFocusBorderWidthDisplayName";
            
            public const string strAttDisplaySettingsAnnotationBackColorDisplayName = "strAttDisplaySettingsAnnotationBackColorDisplayName";
            
            public const string strAttDisplaySettingsAnnotationForeColorDisplayName = "strAttDisplaySettingsAnnotationForeColorDisplayName";
            
            public const string strAttDisplaySettingsBackColorDisplayName = "strAttDisplaySettingsBackColorDisplayName";
            
            public const string strAttDisplaySettingsBorderWidthDisplayName = "strAttDisplaySettingsBorderWidthDisplayName";
            
            public const string strAttDisplaySettingsCellBackgroundFontDisplayName = "strAttDisplaySettingsCellBackgroundFontDisplayName";
            
            public const string strAttDisplaySettingsCellBackgroundTextColorDisplayName = "strAttDisplaySettingsCellBackgroundTextColorDisplayName";
            
            public const string strAttDisplaySettingSelectBorderColorDisplayName = "strAttDisplaySettingSelectBorderColorDisplayName";
            
            public const string strAttDisplaySettingSelectBorderWidthDisplayName = "strAttDisplaySettingSelectBorderWidthDisplayName";
            
            public const string strAttDisplaySettingsGridBackgroundColorDisplayName = "strAttDisplaySettingsGridBackgroundColorDisplayName";
            
            public const string strAttDisplaySettingsGridBackgroundFontDisplayName = "strAttDisplaySettingsGridBackgroundFontDisplayName";
            
            public const string strAttDisplaySettingsMagnifierSizeDisplayName = "strAttDisplaySettingsMagnifierSizeDisplayName";
            
            public const string strAttDisplaySettingsMagnifierZoomDisplayName = "strAttDisplaySettingsMagnifierZoomDisplayName";
            
            public const string strAttDisplaySettingsNoBorderAtGridBorderDisplayName = "strAttDisplaySettingsNoBorderAtGridBorderDisplayName";
            
            public const string strAttDisplaySettingsOverlayColorDisplayName = "strAttDisplaySettingsOverlayColorDisplayName";
            
            public const string strAttDisplaySettingsPatientOrientationBackColorDisplayName = "strAttDisplaySettingsPatientOrientationBackColorDisplayName";
            
            public const string strAttDisplaySettingsPatientOrientationFontDisplayName = "strAttDisplaySettingsPatientOrientationFontDisplayName";
            
            public const string strAttDisplaySettingsPatientOrientationForeColorDisplayName = "strAttDisplaySettingsPatientOrientationForeColorDisplayName";
            
            public const string strAttDisplaySettingsReferencedSerieUIDDisplayName = "strAttDisplaySettingsReferencedSerieUIDDisplayName";
            
            public const string strAttDisplaySettingsReferenceImageAsImagePartDisplayName = "strAttDisplaySettingsReferenceImageAsImagePartDisplayName";
            
            public const string strAttDisplaySettingsReferenceImagePositionDisplayName = "strAttDisplaySettingsReferenceImagePositionDisplayName";
            
            public const string strAttDisplaySettingsReferenceImageSizeInPercentDisplayName = "strAttDisplaySettingsReferenceImageSizeInPercentDisplayName";
            
            public const string strAttDisplaySettingsScaleColoryDisplayName = "strAttDisplaySettingsScaleColoryDisplayName";
            
            public const string strAttDisplaySettingsScaleDisplayDisplayName = "strAttDisplaySettingsScaleDisplayDisplayName";
            
            public const string strAttDisplaySettingsShowCellBackgroundTextDisplayName = "strAttDisplaySettingsShowCellBackgroundTextDisplayName";
            
            public const string strAttDisplaySettingsShowGridBackgroundTextDisplayName = "strAttDisplaySettingsShowGridBackgroundTextDisplayName";
            
            public const string strAttDisplaySettingsShowImageCountDisplayName = "strAttDisplaySettingsShowImageCountDisplayName";
            
            public const string strAttDisplaySettingsShowMagnifierDisplayName = "strAttDisplaySettingsShowMagnifierDisplayName";
            
            public const string strAttDisplaySettingsShowOverlaysDisplayName = "strAttDisplaySettingsShowOverlaysDisplayName";
            
            public const string strAttDisplaySettingsShowPatientOrientationrDisplayName = "strAttDisplaySettingsShowPatientOrientationrDisplayName";
            
            public const string strAttDisplaySettingsShowRefrenceImageDisplayName = "strAttDisplaySettingsShowRefrenceImageDisplayName";
            
            public const string strAttDisplaySettingsShowRefrenceImageWithoutRedrawDisplayName = "strAttDisplaySettingsShowRefrenceImageWithoutRedrawDisplayName";
            
            public const string strAttDisplaySettingsShowRefrenceListDisplayName = "strAttDisplaySettingsShowRefrenceListDisplayName";
            
            public const string strAttDisplaySettingsShowShutterInPreviewDisplayName = "strAttDisplaySettingsShowShutterInPreviewDisplayName";
            
            public const string strAttDisplaySettingsShowShuttersDisplayName = "strAttDisplaySettingsShowShuttersDisplayName";
            
            public const string strAttDisplaySettingsShowShutterTextDisplayName = "strAttDisplaySettingsShowShutterTextDisplayName";
            
            public const string strAttDisplaySettingsShutterColorDisplayName = "strAttDisplaySettingsShutterColorDisplayName";
            
            public const string strAttDisplaySettingsUserSelectDisplayName = "strAttDisplaySettingsUserSelectDisplayName";
            
            public const string strAttDocPresSettingDontFitOnLargeSpaceDisplayName = "strAttDocPresSettingDontFitOnLargeSpaceDisplayName";
            
            public const string strAttDocPresSettingsAllwaysSmoothDisplayName = "strAttDocPresSettingsAllwaysSmoothDisplayName";
            
            public const string strAttDocPresSettingsArrangeSeriesOnPatientLoadDisplayName = "strAttDocPresSettingsArrangeSeriesOnPatientLoadDisplayName";
            
            public const string strAttDocPresSettingsArrangeWorkspaceOnPatientLoadDisplayName = "strAttDocPresSettingsArrangeWorkspaceOnPatientLoadDisplayName";
            
            public const string strAttDocPresSettingsDefaultSeriesColumnsDisplayName = "strAttDocPresSettingsDefaultSeriesColumnsDisplayName";
            
            public const string strAttDocPresSettingsDefaultSeriesRowsDisplayName = "strAttDocPresSettingsDefaultSeriesRowsDisplayName";
            
            public const string strAttDocPresSettingsDefaultWorkspaceColumnsDisplayName = "strAttDocPresSettingsDefaultWorkspaceColumnsDisplayName";
            
            public const string strAttDocPresSettingsDefaultWorkspaceRowsDisplayName = "strAttDocPresSettingsDefaultWorkspaceRowsDisplayName";
            
            public const string strAttDocPresSettingsDynamicArrangeSeriesDisplayName = "strAttDocPresSettingsDynamicArrangeSeriesDisplayName";
            
            public const string strAttDocPresSettingsDynamicArrangeWorspaceDisplayName = "strAttDocPresSettingsDynamicArrangeWorspaceDisplayName";
            
            public const string strAttDocPresSettingsFitToHeightDisplayName = "strAttDocPresSettingsFitToHeightDisplayName";
            
            public const string strAttDocPresSettingsFitToWidthDisplayName = "strAttDocPresSettingsFitToWidthDisplayName";
            
            public const string strAttDocPresSettingsShow100PercentDisplayName = "strAttDocPresSettingsShow100PercentDisplayName";
            
            public const string strAttDocPresSettingsShowAnnotationsDisplayName = "strAttDocPresSettingsShowAnnotationsDisplayName";
            
            public const string strAttDocPresSettingsShowImageTextDisplayName = "strAttDocPresSettingsShowImageTextDisplayName";
            
            public const string strAttDocPresSettingsSmoothingDisplayName = "strAttDocPresSettingsSmoothingDisplayName";
            
            public const string strAttDocPresSettingTextsDisplayName = "strAttDocPresSettingTextsDisplayName";
            
            public const string strAttDocPresSettingToString = "strAttDocPresSettingToString";
            
            public const string strAttLoadImageListOnJumpBackDesc = "strAttLoadImageListOnJumpBackDesc";
            
            public const string strAttLoadImageListOnJumpBackName = "strAttLoadImageListOnJumpBackName";
            
            public const string strAttMinimizeImportDialogDesc = "strAttMinimizeImportDialogDesc";
            
            public const string strAttMinimizeImportDialogName = "strAttMinimizeImportDialogName";
            
            public const string strAttSplitMultipageImagesName = "strAttSplitMultipageImagesName";
            
            public const string strAttStoragePerTypeSettingsContainerSizeDisplayName = "strAttStoragePerTypeSettingsContainerSizeDisplayName";
            
            public const string strAttStoragePerTypeSettingsDataTypeDisplayName = "strAttStoragePerTypeSettingsDataTypeDisplayName";
            
            public const string strAttStoragePerTypeSettingsNumberOfContainerDisplayName = "strAttStoragePerTypeSettingsNumberOfContainerDisplayName";
            
            public const string strAttStorageSettingsFileTranferLocationDisplayName = "strAttStorageSettingsFileTranferLocationDisplayName";
            
            public const string strAttStorageSettingsFileTranferLocationLocation = "strAttStorageSettingsFileTranferLocationLocation";
            
            public const string strAttStorageSettingsTypesDescription = "strAttStorageSettingsTypesDescription";
            
            public const string strAttStorageSettingsTypesDisplayName = "strAttStorageSettingsTypesDisplayName";
            
            public const string strAttStoreSettingsCreateThumbnailDescription = "strAttStoreSettingsCreateThumbnailDescription";
            
            public const string strAttStoreSettingsCreateThumbnailDisplayName = "strAttStoreSettingsCreateThumbnailDisplayName";
            
            public const string strAttStoreSettingsPatientComparisonDescription = "strAttStoreSettingsPatientComparisonDescription";
            
            public const string strAttStoreSettingsPatientComparisonDisplayName = "strAttStoreSettingsPatientComparisonDisplayName";
            
            public const string strAttStoreSettingsThumnailSizeDescription = "strAttStoreSettingsThumnailSizeDescription";
            
            public const string strAttStoreSettingsThumnailSizeDisplayName = "strAttStoreSettingsThumnailSizeDisplayName";
            
            public const string strAttToolSessionSettingsClientCommandLineDescription = "strAttToolSessionSettingsClientCommandLineDescription";
            
            public const string strAttToolSessionSettingsClientCommandLineDisplayName = "strAttToolSessionSettingsClientCommandLineDisplayName";
            
            public const string strAttToolSessionSettingsDelayWriteDescription = "strAttToolSessionSettingsDelayWriteDescription";
            
            public const string strAttToolSessionSettingsDelayWriteDisplayName = "strAttToolSessionSettingsDelayWriteDisplayName";
            
            public const string strAttToolSessionSettingsDeleteAfterReadDescription = "strAttToolSessionSettingsDeleteAfterReadDescription";
            
            public const string strAttToolSessionSettingsDeleteAfterReadDisplayName = "strAttToolSessionSettingsDeleteAfterReadDisplayName";
            
            public const string strAttToolSessionSettingsExportFileDescription = "strAttToolSessionSettingsExportFileDescription";
            
            public const string strAttToolSessionSettingsExportFileDisplayName = "strAttToolSessionSettingsExportFileDisplayName";
            
            public const string strAttToolSessionSettingsExportFileLocation = "strAttToolSessionSettingsExportFileLocation";
            
            public const string strAttToolSessionSettingsFirmaDescription = "strAttToolSessionSettingsFirmaDescription";
            
            public const string strAttToolSessionSettingsFirmaDisplayName = "strAttToolSessionSettingsFirmaDisplayName";
            
            public const string strAttToolSessionSettingsImportFileLocation = "strAttToolSessionSettingsImportFileLocation";
            
            public const string strAttToolSessionSettingsSessionUserDescription = "strAttToolSessionSettingsSessionUserDescription";
            
            public const string strAttToolSessionSettingsSessionUserDisplayName = "strAttToolSessionSettingsSessionUserDisplayName";
            
            public const string strAttToolSessionSettingsWLExportFileDisplayName = "strAttToolSessionSettingsWLExportFileDisplayName";
            
            public const string strAttToolSessonSettingsImportFileDescription = "strAttToolSessonSettingsImportFileDescription";
            
            public const string strAttToolSessonSettingsImportFileDisplayName = "strAttToolSessonSettingsImportFileDisplayName";
            
            public const string strAttToolSessonSettingsIsOleInterfaceDesc = "strAttToolSessonSettingsIsOleInterfaceDesc";
            
            public const string strAttToolSessonSettingsIsOleInterfaceName = "strAttToolSessonSettingsIsOleInterfaceName";
            
            public const string strAttToolSessonSettingsMaxLineLengthDescriptionDesc = "strAttToolSessonSettingsMaxLineLengthDescriptionDesc";
            
            public const string strAttToolSessonSettingsMaxLineLengthDescriptionName = "strAttToolSessonSettingsMaxLineLengthDescriptionName";
            
            public const string strAttToolSessonSettingsMaxLineLengthShortReportDesc = "strAttToolSessonSettingsMaxLineLengthShortReportDesc";
            
            public const string strAttToolSessonSettingsMaxLineLengthShortReportName = "strAttToolSessonSettingsMaxLineLengthShortReportName";
            
            public const string strAttToolSessonSettingsWrapLinesDescriptionDesc = "strAttToolSessonSettingsWrapLinesDescriptionDesc";
            
            public const string strAttToolSessonSettingsWrapLinesDescriptionName = "strAttToolSessonSettingsWrapLinesDescriptionName";
            
            public const string strAttToolSessonSettingsWrapLinesShortReportDesc = "strAttToolSessonSettingsWrapLinesShortReportDesc";
            
            public const string strAttToolSessonSettingsWrapLinesShortReportName = "strAttToolSessonSettingsWrapLinesShortReportName";
            
            public const string strAttToolSessonSettingsWriteImageDescriptionDescription = "strAttToolSessonSettingsWriteImageDescriptionDescription";
            
            public const string strAttToolSessonSettingsWriteImageDescriptionName = "strAttToolSessonSettingsWriteImageDescriptionName";
            
            public const string strAttToolSessonSettingsWriteShortRepDesc = "strAttToolSessonSettingsWriteShortRepDesc";
            
            public const string strAttToolSessonSettingsWriteShortRepName = "strAttToolSessonSettingsWriteShortRepName";
            
            public const string strAttToolSettingsOfflinePathDescription = "strAttToolSettingsOfflinePathDescription";
            
            public const string strAttToolSettingsOfflinePathDisplayName = "strAttToolSettingsOfflinePathDisplayName";
            
            public const string strAttToolSettingsOfflineWorkstationDescription = "strAttToolSettingsOfflineWorkstationDescription";
            
            public const string strAttToolSettingsOfflineWorkstationDisplayName = "strAttToolSettingsOfflineWorkstationDisplayName";
            
            public const string strAttToolSettingsSessionSettingsDisplayName = "strAttToolSettingsSessionSettingsDisplayName";
            
            public const string strAttToolSettingsToolRequestUDPAddressDisplayName = "strAttToolSettingsToolRequestUDPAddressDisplayName";
            
            public const string strAttToolSettingsToolRequestUDPPortDisplayName = "strAttToolSettingsToolRequestUDPPortDisplayName";
            
            public const string strAttUserSettingsBildschirmeinstellungenName = "strAttUserSettingsBildschirmeinstellungenName";
            
            public const string strAttUserSettingsDokumentendarstellungName = "strAttUserSettingsDokumentendarstellungName";
            
            public const string strAttUserSettingsUISettingsName = "strAttUserSettingsUISettingsName";
            
            public const string strAusgeblendet = "strAusgeblendet";
            
            public const string strAuslöser = "strAuslöser";
            
            public const string strAußenstellenArbeitsplatz = "strAußenstellenArbeitsplatz";
            
            public const string strBearbeiter = "strBearbeiter";
            
            public const string strBemerkung = "strBemerkung";
            
            public const string strBenutzerVerzeichnis = "strBenutzerVerzeichnis";
            
            public const string strBeschreibung = "strBeschreibung";
            
            public const string strBetreff = "strBetreff";
            
            public const string strBetrifft = "strBetrifft";
            
            public const string strBetrifftProdukt = "strBetrifftProdukt";
            
            public const string strBildbeschreibungLöschen = "strBildbeschreibungLöschen";
            
            public const string strBildnummern = "strBildnummern";
            
            public const string strCantShowDocument = "strCantShowDocument";
            
            public const string strCategory = "strCategory";
            
            public const string strChooseArchive = "strChooseArchive";
            
            public const string strCommandNoConfirmed = "strCommandNoConfirmed";
            
            public const string strCommon = "strCommon";
            
            public const string strConnectingTo = "strConnectingTo";
            
            public const string strDataAdoptionOnlyOnServer = "strDataAdoptionOnlyOnServer";
            
            public const string strDateFrom = "strDateFrom";
            
            public const string strDateiWurdeImArchivGespeichert = "strDateiWurdeImArchivGespeichert";
            
            public const string strDatenfpadExistiertNicht = "strDatenfpadExistiertNicht";
            
            public const string strDateTo = "strDateTo";
            
            public const string strDatum = "strDatum";
            
            public const string strDeleteModalityQ = "strDeleteModalityQ";
            
            public const string strDeleteQ = "strDeleteQ";
            
            public const string strDeleteWorklistSCPQ = "strDeleteWorklistSCPQ";
            
            public const string strDescription = "strDescription";
            
            public const string strDeviceNotFound = "strDeviceNotFound";
            
            public const string strDirectory = "strDirectory";
            
            public const string strDiscardChanges = "strDiscardChanges";
            
            public const string strDisconnected = "strDisconnected";
            
            public const string strDokumentXVonY = "strDokumentXVonY";
            
            public const string strDongleRemoved = "strDongleRemoved";
            
            public const string strDVD_MPEG2Kompression = "strDVD_MPEG2Kompression";
            
            public const string strEbeneN = "strEbeneN";
            
            public const string strEin = "strEin";
            
            public const string strEine = "strEine";
            
            public const string strEintragNichtErkannt = "strEintragNichtErkannt";
            
            public const string strEMailDokumente = "strEMailDokumente";
            
            public const string strEmptyString = "strEmptyString";
            
            public const string strEntwürfe = "strEntwürfe";
            
            public const string strEreignisprotokoll = "strEreignisprotokoll";
            
            public const string strError = "strError";
            
            public const string strEventLogCaption1 = "strEventLogCaption1";
            
            public const string strEventLogCaption2 = "strEventLogCaption2";
            
            public const string strEventLogCaption3 = "strEventLogCaption3";
            
            public const string strEventLogText1 = "strEventLogText1";
            
            public const string strEventLogText2 = "strEventLogText2";
            
            public const string strEventLogText3 = "strEventLogText3";
            
            public const string strException1 = "strException1";
            
            public const string strExeNotFound = "strExeNotFound";
            
            public const string strExterneID = "strExterneID";
            
            public const string strExtId = "strExtId";
            
            public const string strFailedLoadingDocuments = "strFailedLoadingDocuments";
            
            public const string strFailedRetrieveInformations = "strFailedRetrieveInformations";
            
            public const string strFaxBox = "strFaxBox";
            
            public const string strFaxDokumente = "strFaxDokumente";
            
            public const string strFaxWurdeErfolgreichVersendet = "strFaxWurdeErfolgreichVersendet";
            
            public const string strFehler = "strFehler";
            
            public const string strFehlers = "strFehlers";
            
            public const string strFilter = "strFilter";
            
            public const string strFr = "strFr";
            
            public const string strFreespace = "strFreespace";
            
            public const string strGeb = "strGeb";
            
            public const string strGeburtsdatum = "strGeburtsdatum";
            
            public const string strGeöffneteDokumente = "strGeöffneteDokumente";
            
            public const string strGerät = "strGerät";
            
            public const string strHauptverzeichnis = "strHauptverzeichnis";
            
            public const string strHohePriorität = "strHohePriorität";
            
            public const string strHostInfoFailed = "strHostInfoFailed";
            
            public const string strHr = "strHr";
            
            public const string strID = "strID";
            
            public const string strInaktiv = "strInaktiv";
            
            public const string strInDays = "strInDays";
            
            public const string strInitialisiereKomponenten = "strInitialisiereKomponenten";
            
            public const string strInvalidDicomTag = "strInvalidDicomTag";
            
            public const string strInvalidInput = "strInvalidInput";
            
            public const string strKategorie = "strKategorie";
            
            public const string strKategorieWirklichLöschen = "strKategorieWirklichLöschen";
            
            public const string strKategorieWirklichLöschen2 = "strKategorieWirklichLöschen2";
            
            public const string strKeineKategorienDefiniert = "strKeineKategorienDefiniert";
            
            public const string strKeineKompression = "strKeineKompression";
            
            public const string strKeineVorschauMöglich = "strKeineVorschauMöglich";
            
            public const string strKeineWorklistSCUsBekannt = "strKeineWorklistSCUsBekannt";
            
            public const string strKeinPatient = "strKeinPatient";
            
            public const string strKind_er = "strKind_er";
            
            public const string strKVAndPACS = "strKVAndPACS";
            
            public const string strLblAufnahme = "strLblAufnahme";
            
            public const string strLicenseExpired = "strLicenseExpired";
            
            public const string strLicenseExpiring = "strLicenseExpiring";
            
            public const string strLoading = "strLoading";
            
            public const string strLoadSeriesExceptionMsg = "strLoadSeriesExceptionMsg";
            
            public const string strLogin = "strLogin";
            
            public const string strLokaleArbeitsplatzumgebung = "strLokaleArbeitsplatzumgebung";
            
            public const string strMdXnlFileMissing = "strMdXnlFileMissing";
            
            public const string strMemoryMB = "strMemoryMB";
            
            public const string strMessage = "strMessage";
            
            public const string strMittlerePriorität = "strMittlerePriorität";
            
            public const string strModalitaetUnbekannt = "strModalitaetUnbekannt";
            
            public const string strMultiDocsOWNotAllowed = "strMultiDocsOWNotAllowed";
            
            public const string strName = "strName";
            
            public const string strNetCannotContactSatellite = "strNetCannotContactSatellite";
            
            public const string strNetConnectionFailed = "strNetConnectionFailed";
            
            public const string strNetRemoteConnectionNotEstablished = "strNetRemoteConnectionNotEstablished";
            
            public const string strNetWorkstationNotConnectedToSatellite = "strNetWorkstationNotConnectedToSatellite";
            
            public const string strNetWorkstationNotFoundAtAnySatellite = "strNetWorkstationNotFoundAtAnySatellite";
            
            public const string strNeueBildbeschreibung = "strNeueBildbeschreibung";
            
            public const string strNeueKategorie = "strNeueKategorie";
            
            public const string strNeuerProcedureCode = "strNeuerProcedureCode";
            
            public const string strNewCategory = "strNewCategory";
            
            public const string strNiedrigePriorität = "strNiedrigePriorität";
            
            public const string strNixSelektiertFürExport = "strNixSelektiertFürExport";
            
            public const string strNoDatabaseConnection = "strNoDatabaseConnection";
            
            public const string strNoDevice = "strNoDevice";
            
            public const string strNoDeviceFound = "strNoDeviceFound";
            
            public const string strNoDongle = "strNoDongle";
            
            public const string strNoOrInvalidCallParameters = "strNoOrInvalidCallParameters";
            
            public const string strNoPatientInfosFound = "strNoPatientInfosFound";
            
            public const string strNoSerieSelected = "strNoSerieSelected";
            
            public const string strNotConnected = "strNotConnected";
            
            public const string strNoValidDevice = "strNoValidDevice";
            
            public const string strOffenerVorgang = "strOffenerVorgang";
            
            public const string strOhne = "strOhne";
            
            public const string strOK = "strOK";
            
            public const string strOldAnnotationMsg = "strOldAnnotationMsg";
            
            public const string strPatAge = "strPatAge";
            
            public const string strPatBirthdate = "strPatBirthdate";
            
            public const string strPatientCouldNotBeSavedL = "strPatientCouldNotBeSavedL";
            
            public const string strPatientCouldNotBeSavedR = "strPatientCouldNotBeSavedR";
            
            public const string strPatientDataChosePatSex = "strPatientDataChosePatSex";
            
            public const string strPatientDataExtIDEmpty = "strPatientDataExtIDEmpty";
            
            public const string strPatientDataForeNameEmpty = "strPatientDataForeNameEmpty";
            
            public const string strPatientDataNameEmpty = "strPatientDataNameEmpty";
            
            public const string strPatientDataTitleNewPatFromCard = "strPatientDataTitleNewPatFromCard";
            
            public const string strPatientDataTitlePatFromDB = "strPatientDataTitlePatFromDB";
            
            public const string strPatientDiscCanceled = "strPatientDiscCanceled";
            
            public const string strPatientenID = "strPatientenID";
            
            public const string strPatientenname = "strPatientenname";
            
            public const string strPatientKonnteNichtGespeichertWerden = "strPatientKonnteNichtGespeichertWerden";
            
            public const string strPatientKonnteNichtImportiertWerden = "strPatientKonnteNichtImportiertWerden";
            
            public const string strPatnameLong = "strPatnameLong";
            
            public const string strPatnameShort = "strPatnameShort";
            
            public const string strPatStreet = "strPatStreet";
            
            public const string strPause = "strPause";
            
            public const string strPersönlich = "strPersönlich";
            
            public const string strPersönlicherAusgang = "strPersönlicherAusgang";
            
            public const string strPersönlicherEingang = "strPersönlicherEingang";
            
            public const string strPinned = "strPinned";
            
            public const string strPlatzhalter = "strPlatzhalter";
            
            public const string strPraxen = "strPraxen";
            
            public const string strPraxisname = "strPraxisname";
            
            public const string strProcCodeNotValid = "strProcCodeNotValid";
            
            public const string strProcedureCodesAllerKategorien = "strProcedureCodesAllerKategorien";
            
            public const string strQuestion = "strQuestion";
            
            public const string strRank = "strRank";
            
            public const string strRemoveRoleQ = "strRemoveRoleQ";
            
            public const string strRequiredFreeSpace = "strRequiredFreeSpace";
            
            public const string strSaveDataFailed = "strSaveDataFailed";
            
            public const string strSaveQ = "strSaveQ";
            
            public const string strScanDocs = "strScanDocs";
            
            public const string strScnNotAvailable = "strScnNotAvailable";
            
            public const string strSeachItem = "strSeachItem";
            
            public const string strSelectLoadContinueText = "strSelectLoadContinueText";
            
            public const string strSelectLoadContinueTitle = "strSelectLoadContinueTitle";
            
            public const string strSendToSettingsCanMultiDocuments = "strSendToSettingsCanMultiDocuments";
            
            public const string strSendToSettingsCanMultiDocumentsDesc = "strSendToSettingsCanMultiDocumentsDesc";
            
            public const string strSendToSettingsDisplayName = "strSendToSettingsDisplayName";
            
            public const string strSendToSettingsDisplayNameDesc = "strSendToSettingsDisplayNameDesc";
            
            public const string strSendToSettingsDocSep = "strSendToSettingsDocSep";
            
            public const string strSendToSettingsDocSepDesc = "strSendToSettingsDocSepDesc";
            
            public const string strSendToSettingsExecutableIcon = "strSendToSettingsExecutableIcon";
            
            public const string strSendToSettingsExecutableIconDesc = "strSendToSettingsExecutableIconDesc";
            
            public const string strSendToSettingsExePath = "strSendToSettingsExePath";
            
            public const string strSendToSettingsExePathDesc = "strSendToSettingsExePathDesc";
            
            public const string strSendToSettingsParameters = "strSendToSettingsParameters";
            
            public const string strSendToSettingsParametersDesc = "strSendToSettingsParametersDesc";
            
            public const string strSendXXXFilesToQ = "strSendXXXFilesToQ";
            
            public const string strSerieSendJobName = "strSerieSendJobName";
            
            public const string strServerNotFound = "strServerNotFound";
            
            public const string strSonstigeDokumente = "strSonstigeDokumente";
            
            public const string strSpecificArchiveNotFound = "strSpecificArchiveNotFound";
            
            public const string strStandard = "strStandard";
            
            public const string strStartApp = "strStartApp";
            
            public const string strStartCallingApp = "strStartCallingApp";
            
            public const string strStarten = "strStarten";
            
            public const string strTitleNewPat = "strTitleNewPat";
            
            public const string strTitleNewPatFromCard = "strTitleNewPatFromCard";
            
            public const string strTitlePatFromDB = "strTitlePatFromDB";
            
            public const string strTokenFindings = "strTokenFindings";
            
            public const string strTokenPagecount = "strTokenPagecount";
            
            public const string strTokenPagenum = "strTokenPagenum";
            
            public const string strTomorrow = "strTomorrow";
            
            public const string strTyp = "strTyp";
            
            public const string strType = "strType";
            
            public const string strTypeFile = "strTypeFile";
            
            public const string strTypeFileList = "strTypeFileList";
            
            public const string strTypeGraphic = "strTypeGraphic";
            
            public const string strTypeText = "strTypeText";
            
            public const string strUDPRegisterFailed = "strUDPRegisterFailed";
            
            public const string strUnableToSave = "strUnableToSave";
            
            public const string strUnnamed = "strUnnamed";
            
            public const string strUnsavedDocs = "strUnsavedDocs";
            
            public const string strUnsavedDocsCommonMessage = "strUnsavedDocsCommonMessage";
            
            public const string strUnsavedDocumentsAvailable = "strUnsavedDocumentsAvailable";
            
            public const string strValidationFailed = "strValidationFailed";
            
            public const string strVideoDocs = "strVideoDocs";
            
            public const string strViewerMode = "strViewerMode";
            
            public const string strVon = "strVon";
            
            public const string strVorgangstyp = "strVorgangstyp";
            
            public const string strVorlagen = "strVorlagen";
            
            public const string strVorname = "strVorname";
            
            public const string strWaitForCalledApp = "strWaitForCalledApp";
            
            public const string strWaitForUpdate = "strWaitForUpdate";
            
            public const string strWarnung = "strWarnung";
            
            public const string strWarnungen = "strWarnungen";
            
            public const string strWert = "strWert";
            
            public const string strWriteAccess = "strWriteAccess";
            
            public const string strWTSArbeitsplatzumgebung = "strWTSArbeitsplatzumgebung";
            
            public const string strXVonY = "strXVonY";
            
            public const string strZeit = "strZeit";
            
            public const string strZoomFactor = "strZoomFactor";
            
            public const string textdoc = "textdoc";
            
            public const string up8 = "up8";
            
            public const string Warning = "Warning";
            
            public ResourceNames() {
            }
        }
    }
}
