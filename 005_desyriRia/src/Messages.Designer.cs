namespace de.syriRia {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilderEx-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Messages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Von Eigenschaften verwendet, die von Dienstprogrammen wie ASP.Net über Reflektion aufgerufen w"+
            "erden.")]
        public Messages() {
        }

        /// <summary>
        ///  Gibt das interne Synchronisationsobjekt zurück, das von dieser Klasse verwendet wird.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if(_internalSyncObject == null) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("de.syriRia.Messages", typeof(Messages).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei: {0} kann nicht (richtig) konvertiert werden. SeriesUID im Dicomfile nicht vorhanden oder nicht lesbar ähnelt.
        /// </summary>
        public static string evtConverter18DicomImageWithoutSeriesUID {
            get {
                return ResourceManager.GetString("evtConverter18DicomImageWithoutSeriesUID", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild {0}: Die Datei ist bereits unter {1} importiert, die Datei wird nicht importiert. ähnelt.
        /// </summary>
        public static string evtConverter18DuplicateImage {
            get {
                return ResourceManager.GetString("evtConverter18DuplicateImage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei: {0} kann nicht (richtig) konvertiert werden, PatientID im Dicomfile nicht vorhanden oder nicht lesbar ähnelt.
        /// </summary>
        public static string evtConverter18ImageIdConversionNoPatientId {
            get {
                return ResourceManager.GetString("evtConverter18ImageIdConversionNoPatientId", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Stammdatenbilder für folgende Patienten gefunden: {0} ähnelt.
        /// </summary>
        public static string evtConverter18MissingDataForStammdatenBilder {
            get {
                return ResourceManager.GetString("evtConverter18MissingDataForStammdatenBilder", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Bilder zu dem Pfad {0} gefunden!, somit wird kein Dicom-Export durchgeführt. ähnelt.
        /// </summary>
        public static string evtConverter18MissingImages {
            get {
                return ResourceManager.GetString("evtConverter18MissingImages", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmstart (syriRiaServer Dienst) mit Befehlszeile: {0} ähnelt.
        /// </summary>
        public static string msg00010001 {
            get {
                return ResourceManager.GetString("msg00010001", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebsmodus: {0} ähnelt.
        /// </summary>
        public static string msg00010002 {
            get {
                return ResourceManager.GetString("msg00010002", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level der Detailinformationen (Verbose): {0} ähnelt.
        /// </summary>
        public static string msg00010003 {
            get {
                return ResourceManager.GetString("msg00010003", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MessageBox-Level: {0} ähnelt.
        /// </summary>
        public static string msg00010004 {
            get {
                return ResourceManager.GetString("msg00010004", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstzustand Information: {0} ähnelt.
        /// </summary>
        public static string msg00010005 {
            get {
                return ResourceManager.GetString("msg00010005", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei: {0} kann nicht (richtig) konvertiert werden. SeriesUID im Dicomfile nicht vorhanden oder nicht lesbar ähnelt.
        /// </summary>
        public static string evtConverter18DicomImageWithoutSeriesUIDFormat(object arg0) {
            return string.Format(_resourceCulture, evtConverter18DicomImageWithoutSeriesUID, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild {0}: Die Datei ist bereits unter {1} importiert, die Datei wird nicht importiert. ähnelt.
        /// </summary>
        public static string evtConverter18DuplicateImageFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, evtConverter18DuplicateImage, arg0, arg1);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei: {0} kann nicht (richtig) konvertiert werden, PatientID im Dicomfile nicht vorhanden oder nicht lesbar ähnelt.
        /// </summary>
        public static string evtConverter18ImageIdConversionNoPatientIdFormat(object arg0) {
            return string.Format(_resourceCulture, evtConverter18ImageIdConversionNoPatientId, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Stammdatenbilder für folgende Patienten gefunden: {0} ähnelt.
        /// </summary>
        public static string evtConverter18MissingDataForStammdatenBilderFormat(object arg0) {
            return string.Format(_resourceCulture, evtConverter18MissingDataForStammdatenBilder, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Bilder zu dem Pfad {0} gefunden!, somit wird kein Dicom-Export durchgeführt. ähnelt.
        /// </summary>
        public static string evtConverter18MissingImagesFormat(object arg0) {
            return string.Format(_resourceCulture, evtConverter18MissingImages, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmstart (syriRiaServer Dienst) mit Befehlszeile: {0} ähnelt.
        /// </summary>
        public static string msg00010001Format(object arg0) {
            return string.Format(_resourceCulture, msg00010001, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebsmodus: {0} ähnelt.
        /// </summary>
        public static string msg00010002Format(object arg0) {
            return string.Format(_resourceCulture, msg00010002, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Level der Detailinformationen (Verbose): {0} ähnelt.
        /// </summary>
        public static string msg00010003Format(object arg0) {
            return string.Format(_resourceCulture, msg00010003, arg0);
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MessageBox-Level: {0} ähnelt.
        /// </summary>
        public static string msg00010004Format(object arg0) {
            return string.Format(_resourceCulture, msg00010004, arg0);
        }
        
        /// <summary>Eine Klasse verwendet von der StronglyTypedResourceBuilderEx Klasse ResourceNames auf die Zeichenkettenkonstanten aller im Projekt enthaltenen Ressourcenboxen zuzugreifen, um sie auf leichte Weise zu verwenden.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Von Eigenschaften verwendet, die von Dienstprogrammen wie ASP.Net über Reflektion aufgerufen w"+
            "erden.")]
        public class ResourceNames {
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "evtConverter18DicomImageWithoutSeriesUID" von der .ResX-Datei.</summary>
            public const string evtConverter18DicomImageWithoutSeriesUID = "evtConverter18DicomImageWithoutSeriesUID";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "evtConverter18DuplicateImage" von der .ResX-Datei.</summary>
            public const string evtConverter18DuplicateImage = "evtConverter18DuplicateImage";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "evtConverter18ImageIdConversionNoPatientId" von der .ResX-Datei.</summary>
            public const string evtConverter18ImageIdConversionNoPatientId = "evtConverter18ImageIdConversionNoPatientId";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "evtConverter18MissingDataForStammdatenBilder" von der .ResX-Datei.</summary>
            public const string evtConverter18MissingDataForStammdatenBilder = "evtConverter18MissingDataForStammdatenBilder";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "evtConverter18MissingImages" von der .ResX-Datei.</summary>
            public const string evtConverter18MissingImages = "evtConverter18MissingImages";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "msg00010001" von der .ResX-Datei.</summary>
            public const string msg00010001 = "msg00010001";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "msg00010002" von der .ResX-Datei.</summary>
            public const string msg00010002 = "msg00010002";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "msg00010003" von der .ResX-Datei.</summary>
            public const string msg00010003 = "msg00010003";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "msg00010004" von der .ResX-Datei.</summary>
            public const string msg00010004 = "msg00010004";
            
            /// <summary>Konstante für die Zeichenfolge mit dem Namen "msg00010005" von der .ResX-Datei.</summary>
            public const string msg00010005 = "msg00010005";
        }
    }
}
