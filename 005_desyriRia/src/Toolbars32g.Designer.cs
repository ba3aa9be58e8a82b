#pragma warning disable 1591

namespace de.syriRia {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Toolbars32g {
        
        private static global::System.Resources.ResourceManager resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Ruft das zwischengespeicherte ResourceManager-Element, das von dieser Klasse verwendet wird, ab.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(Toolbars32g.InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref resourceManager, new global::System.Resources.ResourceManager("de.syriRia.Toolbars32g", typeof(Toolbars32g).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(Toolbars32g.InternalSyncObject);
                    }
                }
                return resourceManager;
            }
        }


        /// <summary>
        ///   Ruft ein internes Objekt ab, das über synchronisierten Zugriff auf statische
        ///   Membervariablen dieser Klasse verfügt.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (_internalSyncObject is null)
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, bei denen diese stark typisierte Ressourcenklasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _100__32x32 {
            get {
                object obj = ResourceManager.GetObject("_100__32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _100__32x321 {
            get {
                object obj = ResourceManager.GetObject("_100__32x321", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _1Way_32x32 {
            get {
                object obj = ResourceManager.GetObject("_1Way_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _2way_32x32 {
            get {
                object obj = ResourceManager.GetObject("_2way_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _90Links_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("_90Links_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _90Rechts_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("_90Rechts_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap A_32x32 {
            get {
                object obj = ResourceManager.GetObject("A_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_4Seiten_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("APG_4Seiten_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_Breite32x32 {
            get {
                object obj = ResourceManager.GetObject("APG_Breite32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_Hoehe32x32 {
            get {
                object obj = ResourceManager.GetObject("APG_Hoehe32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ausrichten_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ausrichten_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap B_32x32 {
            get {
                object obj = ResourceManager.GetObject("B_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap BefPatienten_32x32 {
            get {
                object obj = ResourceManager.GetObject("BefPatienten_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Bilderliste32x32 {
            get {
                object obj = ResourceManager.GetObject("Bilderliste32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Brightness1_32x32 {
            get {
                object obj = ResourceManager.GetObject("Brightness1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Brightness2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Brightness2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DB_32x32 {
            get {
                object obj = ResourceManager.GetObject("DB_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dicom_CD_32x32 {
            get {
                object obj = ResourceManager.GetObject("Dicom_CD_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DicomDIR_32x32 {
            get {
                object obj = ResourceManager.GetObject("DicomDIR_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dokument_Feder_32x32 {
            get {
                object obj = ResourceManager.GetObject("Dokument_Feder_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dokument_Feder_W_32x32 {
            get {
                object obj = ResourceManager.GetObject("Dokument_Feder_W_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Drucker_32x32 {
            get {
                object obj = ResourceManager.GetObject("Drucker_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Email_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Email_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FAX32x32 {
            get {
                object obj = ResourceManager.GetObject("FAX32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Film_32x32 {
            get {
                object obj = ResourceManager.GetObject("Film_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Film_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Film_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLAT_32x32 {
            get {
                object obj = ResourceManager.GetObject("FLAT_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR1_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlatNR1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR2_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlatNR2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR3_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlatNR3_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR4_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlatNR4_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FW__32x32 {
            get {
                object obj = ResourceManager.GetObject("FW__32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FW_32x32 {
            get {
                object obj = ResourceManager.GetObject("FW_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Gamma1_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gamma1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Gamma2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gamma2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Histo_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Histo_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Histogramm_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Histogramm_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_32x32 {
            get {
                object obj = ResourceManager.GetObject("I_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_gross_24x24 {
            get {
                object obj = ResourceManager.GetObject("I_gross_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_gross_32x32 {
            get {
                object obj = ResourceManager.GetObject("I_gross_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_klein_24x24 {
            get {
                object obj = ResourceManager.GetObject("I_klein_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_klein_32x32 {
            get {
                object obj = ResourceManager.GetObject("I_klein_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Invertieren_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Invertieren_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kamera32x32 {
            get {
                object obj = ResourceManager.GetObject("Kamera32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kanten_O_32x32 {
            get {
                object obj = ResourceManager.GetObject("Kanten_O_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kanten_raus_32x32 {
            get {
                object obj = ResourceManager.GetObject("Kanten_raus_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kanten_rein_32x32 {
            get {
                object obj = ResourceManager.GetObject("Kanten_rein_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kontrast_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Kontrast_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kontrast_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Kontrast_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_kategorie_32x32 {
            get {
                object obj = ResourceManager.GetObject("Liste_kategorie_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_studie_32x32 {
            get {
                object obj = ResourceManager.GetObject("Liste_studie_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_Typ_32x32 {
            get {
                object obj = ResourceManager.GetObject("Liste_Typ_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_uhr_32x32 {
            get {
                object obj = ResourceManager.GetObject("Liste_uhr_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_rad_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Lupe_rad_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_Rad32x32 {
            get {
                object obj = ResourceManager.GetObject("Lupe_Rad32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_zoom_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Lupe_zoom_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_zoom32x32 {
            get {
                object obj = ResourceManager.GetObject("Lupe_zoom32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe32x32 {
            get {
                object obj = ResourceManager.GetObject("Lupe32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap M_32x32 {
            get {
                object obj = ResourceManager.GetObject("M_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap SyriRia_20in32 {
            get {
                object obj = ResourceManager.GetObject("SyriRia_20in32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x2_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_1x2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x3_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_1x3_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x4_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_1x4_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x5_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_1x5_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_2x1_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_2x1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_2x2_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_2x2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_3x1_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_3x1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_3x3_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_3x3_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x1_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_4x1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x4_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_4x4_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x5_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_4x5_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_5x1_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_5x1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_5x4_32x32 {
            get {
                object obj = ResourceManager.GetObject("MO_5x4_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Monitor1x2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Monitor1x2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Odner_offen_Pfeil32x32 {
            get {
                object obj = ResourceManager.GetObject("Odner_offen_Pfeil32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_flach_offen_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ordner_flach_offen_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_Flach_zu_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ordner_Flach_zu_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_zu_Pfeil_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ordner_zu_Pfeil_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordnerbaum_32x32 {
            get {
                object obj = ResourceManager.GetObject("Ordnerbaum_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Play32x32 {
            get {
                object obj = ResourceManager.GetObject("Play32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Reset2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Reset2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Rund_32x32 {
            get {
                object obj = ResourceManager.GetObject("Rund_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Rund2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Rund2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RW__32x32 {
            get {
                object obj = ResourceManager.GetObject("RW__32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RW_32x32 {
            get {
                object obj = ResourceManager.GetObject("RW_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap S_32x32 {
            get {
                object obj = ResourceManager.GetObject("S_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scollen_ohne_32x32 {
            get {
                object obj = ResourceManager.GetObject("Scollen_ohne_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen1_32x32 {
            get {
                object obj = ResourceManager.GetObject("Scrollen1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Scrollen2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen3_32x32 {
            get {
                object obj = ResourceManager.GetObject("Scrollen3_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap SpiegelnH_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("SpiegelnH_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap SpiegelnV_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("SpiegelnV_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Stop32x32 {
            get {
                object obj = ResourceManager.GetObject("Stop32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap tonne_DU_32x32 {
            get {
                object obj = ResourceManager.GetObject("tonne_DU_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Vermessen_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Vermessen_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Vermessen_L_32x32 {
            get {
                object obj = ResourceManager.GetObject("Vermessen_L_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Verschieben_grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Verschieben_grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Video_32x32 {
            get {
                object obj = ResourceManager.GetObject("Video_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Word_Dokument_32x32 {
            get {
                object obj = ResourceManager.GetObject("Word_Dokument_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Word_Gus_32x32 {
            get {
                object obj = ResourceManager.GetObject("Word_Gus_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist1_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist1_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist2_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist3_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist3_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist4_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist4_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zentrieren_32x32 {
            get {
                object obj = ResourceManager.GetObject("Zentrieren_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zentrieren_Grade32x32 {
            get {
                object obj = ResourceManager.GetObject("Zentrieren_Grade32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zurueckneu_32x32 {
            get {
                object obj = ResourceManager.GetObject("Zurueckneu_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public class ResourceNames {
            public const string _100__32x32 = "_100__32x32";
            public const string _100__32x321 = "_100__32x321";
            public const string _1Way_32x32 = "_1Way_32x32";
            public const string _2way_32x32 = "_2way_32x32";
            public const string _90Links_Grade32x32 = "_90Links_Grade32x32";
            public const string _90Rechts_Grade32x32 = "_90Rechts_Grade32x32";
            public const string A_32x32 = "A_32x32";
            public const string APG_4Seiten_grade32x32 = "APG_4Seiten_grade32x32";
            public const string APG_Breite32x32 = "APG_Breite32x32";
            public const string APG_Hoehe32x32 = "APG_Hoehe32x32";
            public const string Ausrichten_32x32 = "Ausrichten_32x32";
            public const string B_32x32 = "B_32x32";
            public const string BefPatienten_32x32 = "BefPatienten_32x32";
            public const string Bilderliste32x32 = "Bilderliste32x32";
            public const string Brightness1_32x32 = "Brightness1_32x32";
            public const string Brightness2_32x32 = "Brightness2_32x32";
            public const string close = "close";
            public const string DB_32x32 = "DB_32x32";
            public const string Dicom_CD_32x32 = "Dicom_CD_32x32";
            public const string DicomDIR_32x32 = "DicomDIR_32x32";
            public const string Dokument_Feder_32x32 = "Dokument_Feder_32x32";
            public const string Dokument_Feder_W_32x32 = "Dokument_Feder_W_32x32";
            public const string Drucker_32x32 = "Drucker_32x32";
            public const string Email_grade32x32 = "Email_grade32x32";
            public const string FAX32x32 = "FAX32x32";
            public const string Film_32x32 = "Film_32x32";
            public const string Film_L_32x32 = "Film_L_32x32";
            public const string FLAT_32x32 = "FLAT_32x32";
            public const string FlatNR1_32x32 = "FlatNR1_32x32";
            public const string FlatNR2_32x32 = "FlatNR2_32x32";
            public const string FlatNR3_32x32 = "FlatNR3_32x32";
            public const string FlatNR4_32x32 = "FlatNR4_32x32";
            public const string FW__32x32 = "FW__32x32";
            public const string FW_32x32 = "FW_32x32";
            public const string Gamma1_32x32 = "Gamma1_32x32";
            public const string Gamma2_32x32 = "Gamma2_32x32";
            public const string Histo_L_32x32 = "Histo_L_32x32";
            public const string Histogramm_Grade32x32 = "Histogramm_Grade32x32";
            public const string I_32x32 = "I_32x32";
            public const string I_gross_24x24 = "I_gross_24x24";
            public const string I_gross_32x32 = "I_gross_32x32";
            public const string I_klein_24x24 = "I_klein_24x24";
            public const string I_klein_32x32 = "I_klein_32x32";
            public const string Invertieren_grade32x32 = "Invertieren_grade32x32";
            public const string Kamera32x32 = "Kamera32x32";
            public const string Kanten_O_32x32 = "Kanten_O_32x32";
            public const string Kanten_raus_32x32 = "Kanten_raus_32x32";
            public const string Kanten_rein_32x32 = "Kanten_rein_32x32";
            public const string Kontrast_grade32x32 = "Kontrast_grade32x32";
            public const string Kontrast_L_32x32 = "Kontrast_L_32x32";
            public const string Liste_kategorie_32x32 = "Liste_kategorie_32x32";
            public const string Liste_studie_32x32 = "Liste_studie_32x32";
            public const string Liste_Typ_32x32 = "Liste_Typ_32x32";
            public const string Liste_uhr_32x32 = "Liste_uhr_32x32";
            public const string Lupe_rad_L_32x32 = "Lupe_rad_L_32x32";
            public const string Lupe_Rad32x32 = "Lupe_Rad32x32";
            public const string Lupe_zoom_L_32x32 = "Lupe_zoom_L_32x32";
            public const string Lupe_zoom32x32 = "Lupe_zoom32x32";
            public const string Lupe32x32 = "Lupe32x32";
            public const string M_32x32 = "M_32x32";
            public const string SyriRia_20in32 = "SyriRia_20in32";
            public const string MO_1x2_32x32 = "MO_1x2_32x32";
            public const string MO_1x3_32x32 = "MO_1x3_32x32";
            public const string MO_1x4_32x32 = "MO_1x4_32x32";
            public const string MO_1x5_32x32 = "MO_1x5_32x32";
            public const string MO_2x1_32x32 = "MO_2x1_32x32";
            public const string MO_2x2_32x32 = "MO_2x2_32x32";
            public const string MO_32x32 = "MO_32x32";
            public const string MO_3x1_32x32 = "MO_3x1_32x32";
            public const string MO_3x3_32x32 = "MO_3x3_32x32";
            public const string MO_4x1_32x32 = "MO_4x1_32x32";
            public const string MO_4x4_32x32 = "MO_4x4_32x32";
            public const string MO_4x5_32x32 = "MO_4x5_32x32";
            public const string MO_5x1_32x32 = "MO_5x1_32x32";
            public const string MO_5x4_32x32 = "MO_5x4_32x32";
            public const string Monitor1x2_32x32 = "Monitor1x2_32x32";
            public const string Odner_offen_Pfeil32x32 = "Odner_offen_Pfeil32x32";
            public const string open = "open";
            public const string Ordner_flach_offen_32x32 = "Ordner_flach_offen_32x32";
            public const string Ordner_Flach_zu_32x32 = "Ordner_Flach_zu_32x32";
            public const string Ordner_zu_Pfeil_32x32 = "Ordner_zu_Pfeil_32x32";
            public const string Ordnerbaum_32x32 = "Ordnerbaum_32x32";
            public const string Play32x32 = "Play32x32";
            public const string Reset2_32x32 = "Reset2_32x32";
            public const string Rund_32x32 = "Rund_32x32";
            public const string Rund2_32x32 = "Rund2_32x32";
            public const string RW__32x32 = "RW__32x32";
            public const string RW_32x32 = "RW_32x32";
            public const string S_32x32 = "S_32x32";
            public const string Scollen_ohne_32x32 = "Scollen_ohne_32x32";
            public const string Scrollen1_32x32 = "Scrollen1_32x32";
            public const string Scrollen2_32x32 = "Scrollen2_32x32";
            public const string Scrollen3_32x32 = "Scrollen3_32x32";
            public const string SpiegelnH_Grade32x32 = "SpiegelnH_Grade32x32";
            public const string SpiegelnV_Grade32x32 = "SpiegelnV_Grade32x32";
            public const string Stop32x32 = "Stop32x32";
            public const string tonne_DU_32x32 = "tonne_DU_32x32";
            public const string Vermessen_grade32x32 = "Vermessen_grade32x32";
            public const string Vermessen_L_32x32 = "Vermessen_L_32x32";
            public const string Verschieben_grade32x32 = "Verschieben_grade32x32";
            public const string Video_32x32 = "Video_32x32";
            public const string Word_Dokument_32x32 = "Word_Dokument_32x32";
            public const string Word_Gus_32x32 = "Word_Gus_32x32";
            public const string Worklist1_32x32 = "Worklist1_32x32";
            public const string Worklist2_32x32 = "Worklist2_32x32";
            public const string Worklist3_32x32 = "Worklist3_32x32";
            public const string Worklist4_32x32 = "Worklist4_32x32";
            public const string Zentrieren_32x32 = "Zentrieren_32x32";
            public const string Zentrieren_Grade32x32 = "Zentrieren_Grade32x32";
            public const string Zurueckneu_32x32 = "Zurueckneu_32x32";
        }
    }
}

#pragma warning restore 1591
