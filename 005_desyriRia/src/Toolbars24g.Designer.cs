namespace de.syriRia {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie anschließend ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Toolbars24g
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static object resourceManLock;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        public class ResourceNames
        {
            public const string _100__24x24 = "_100__24x24";
            public const string _100__24x241 = "_100__24x241";
            public const string _1Way_24x24 = "_1Way_24x24";
            public const string _2way_24x24 = "_2way_24x24";
            public const string _90Links_Grade24x24 = "_90Links_Grade24x24";
            public const string _90Rechts_Grade24x24 = "_90Rechts_Grade24x24";
            public const string A_24x24 = "A_24x24";
            public const string APG_4Seiten_grade24x24 = "APG_4Seiten_grade24x24";
            public const string APG_Breite24x24 = "APG_Breite24x24";
            public const string APG_Hoehe24x24 = "APG_Hoehe24x24";
            public const string Ausrichten_24x24 = "Ausrichten_24x24";
            public const string B_24x24 = "B_24x24";
            public const string BefPatienten_24x24 = "BefPatienten_24x24";
            public const string Bilderliste24x24 = "Bilderliste24x24";
            public const string Brightness1_24x24 = "Brightness1_24x24";
            public const string Brightness2_24x24 = "Brightness2_24x24";
            public const string DB_24x24 = "DB_24x24";
            public const string Dicom_cd_24x24 = "Dicom_cd_24x24";
            public const string DicomDIR_24x24 = "DicomDIR_24x24";
            public const string Dokument_Feder_24x24 = "Dokument_Feder_24x24";
            public const string Dokument_Feder_W_24x24 = "Dokument_Feder_W_24x24";
            public const string Drucker_24x24 = "Drucker_24x24";
            public const string Email_grade24x24 = "Email_grade24x24";
            public const string FAX24x24 = "FAX24x24";
            public const string Film_24x24 = "Film_24x24";
            public const string Film_L_24x24 = "Film_L_24x24";
            public const string FLAT_24x24 = "FLAT_24x24";
            public const string FlatNR1_24x24 = "FlatNR1_24x24";
            public const string FlatNR2_24x24 = "FlatNR2_24x24";
            public const string FlatNR3_24x24 = "FlatNR3_24x24";
            public const string FlatNR4_24x24 = "FlatNR4_24x24";
            public const string FW__24x24 = "FW__24x24";
            public const string FW_24x24 = "FW_24x24";
            public const string Gamma1_24x24 = "Gamma1_24x24";
            public const string Gamma2_24x24 = "Gamma2_24x24";
            public const string Histo_L_24x24 = "Histo_L_24x24";
            public const string Histogramm_Grade24x24 = "Histogramm_Grade24x24";
            public const string I_24x24 = "I_24x24";
            public const string I_gross_24x24 = "I_gross_24x24";
            public const string I_klein_24x24 = "I_klein_24x24";
            public const string Invertieren_grade24x24 = "Invertieren_grade24x24";
            public const string Kamera24x24 = "Kamera24x24";
            public const string Kante_raus_24x24 = "Kante_raus_24x24";
            public const string Kanten_O_24x24 = "Kanten_O_24x24";
            public const string Kanten_rein_24x24 = "Kanten_rein_24x24";
            public const string Kontrast_grade24x24 = "Kontrast_grade24x24";
            public const string Kontrast_L_24x24 = "Kontrast_L_24x24";
            public const string Liste_kategorie_24x24 = "Liste_kategorie_24x24";
            public const string Liste_studie_24x24 = "Liste_studie_24x24";
            public const string Liste_Typ_24x24 = "Liste_Typ_24x24";
            public const string Liste_uhr_24x24 = "Liste_uhr_24x24";
            public const string Lupe_rad_L_24x24 = "Lupe_rad_L_24x24";
            public const string Lupe_Rad24x24 = "Lupe_Rad24x24";
            public const string Lupe_zoom_L_24x24 = "Lupe_zoom_L_24x24";
            public const string Lupe_zoom24x24 = "Lupe_zoom24x24";
            public const string Lupe24x24 = "Lupe24x24";
            public const string M_24x24 = "M_24x24";
            public const string MO_1x2_24x24 = "MO_1x2_24x24";
            public const string MO_1x3_24x24 = "MO_1x3_24x24";
            public const string MO_1x4_24x24 = "MO_1x4_24x24";
            public const string MO_1x5_24x24 = "MO_1x5_24x24";
            public const string MO_24x24 = "MO_24x24";
            public const string MO_2x1_24x24 = "MO_2x1_24x24";
            public const string MO_2x2_24x24 = "MO_2x2_24x24";
            public const string MO_3x1_24x24 = "MO_3x1_24x24";
            public const string MO_3x3_24x24 = "MO_3x3_24x24";
            public const string MO_4x1_24x24 = "MO_4x1_24x24";
            public const string MO_4x4_24x24 = "MO_4x4_24x24";
            public const string MO_4x5_24x24 = "MO_4x5_24x24";
            public const string MO_5x1_24x24 = "MO_5x1_24x24";
            public const string MO_5x4_24x24 = "MO_5x4_24x24";
            public const string Monitor1x2_24x24 = "Monitor1x2_24x24";
            public const string Ordner_flach_offen_24x24 = "Ordner_flach_offen_24x24";
            public const string Ordner_Flach_zu_24x24 = "Ordner_Flach_zu_24x24";
            public const string Ordner_offen_Pfeil_24x24 = "Ordner_offen_Pfeil_24x24";
            public const string Ordner_zu_Pfeil_24x24 = "Ordner_zu_Pfeil_24x24";
            public const string Ordnerbaum_24x24 = "Ordnerbaum_24x24";
            public const string Play24x24 = "Play24x24";
            public const string Reset2_24x24 = "Reset2_24x24";
            public const string Rund_24x24 = "Rund_24x24";
            public const string Rund2_24x24 = "Rund2_24x24";
            public const string RW__24x24 = "RW__24x24";
            public const string RW_24x24 = "RW_24x24";
            public const string S_24x24 = "S_24x24";
            public const string Scrollen_ohne_24x24 = "Scrollen_ohne_24x24";
            public const string Scrollen1_24x24 = "Scrollen1_24x24";
            public const string Scrollen2_24x24 = "Scrollen2_24x24";
            public const string Scrollen3_24x24 = "Scrollen3_24x24";
            public const string SpiegelnH_Grade24x24 = "SpiegelnH_Grade24x24";
            public const string SpiegelnV_Grade24x24 = "SpiegelnV_Grade24x24";
            public const string Stop24x24 = "Stop24x24";
            public const string tonne_DU_24x24 = "tonne_DU_24x24";
            public const string Vermessen_grade24x24 = "Vermessen_grade24x24";
            public const string Vermessen_L_24x24 = "Vermessen_L_24x24";
            public const string Verschieben_grade24x24 = "Verschieben_grade24x24";
            public const string Video_24x24 = "Video_24x24";
            public const string Word_Dokument_24x24 = "Word_Dokument_24x24";
            public const string Word_Gus_24x24 = "Word_Gus_24x24";
            public const string Worklist1_24x24 = "Worklist1_24x24";
            public const string Worklist2_24x24 = "Worklist2_24x24";
            public const string Worklist3_24x24 = "Worklist3_24x24";
            public const string Worklist4_24x24 = "Worklist4_24x24";
            public const string Zentrieren_24x24 = "Zentrieren_24x24";
            public const string Zentrieren_grade24x24 = "Zentrieren_grade24x24";
            public const string Zurueckneu_24x24 = "Zurueckneu_24x24";
        }

        public Toolbars24g() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((resourceManLock == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref resourceManLock, new object(), null);
                }
                return resourceManLock;
            }
        }

        /// <summary>
        ///   Die für diese Klasse zwischengespeicherte ResourceManager-Instanz wird zurückgegeben.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(resourceMan, null)) {
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("de.syriRia.Toolbars24g", typeof(Toolbars24g).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _100__24x24 {
            get {
                object obj = ResourceManager.GetObject("_100__24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _100__24x241 {
            get {
                object obj = ResourceManager.GetObject("_100__24x241", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _1Way_24x24 {
            get {
                object obj = ResourceManager.GetObject("_1Way_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _2way_24x24 {
            get {
                object obj = ResourceManager.GetObject("_2way_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _90Links_Grade24x24 {
            get {
                object obj = ResourceManager.GetObject("_90Links_Grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap _90Rechts_Grade24x24 {
            get {
                object obj = ResourceManager.GetObject("_90Rechts_Grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap A_24x24 {
            get {
                object obj = ResourceManager.GetObject("A_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_4Seiten_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("APG_4Seiten_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_Breite24x24 {
            get {
                object obj = ResourceManager.GetObject("APG_Breite24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap APG_Hoehe24x24 {
            get {
                object obj = ResourceManager.GetObject("APG_Hoehe24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ausrichten_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ausrichten_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap B_24x24 {
            get {
                object obj = ResourceManager.GetObject("B_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap BefPatienten_24x24 {
            get {
                object obj = ResourceManager.GetObject("BefPatienten_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Bilderliste24x24 {
            get {
                object obj = ResourceManager.GetObject("Bilderliste24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Brightness1_24x24 {
            get {
                object obj = ResourceManager.GetObject("Brightness1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Brightness2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Brightness2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DB_24x24 {
            get {
                object obj = ResourceManager.GetObject("DB_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dicom_cd_24x24 {
            get {
                object obj = ResourceManager.GetObject("Dicom_cd_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DicomDIR_24x24 {
            get {
                object obj = ResourceManager.GetObject("DicomDIR_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dokument_Feder_24x24 {
            get {
                object obj = ResourceManager.GetObject("Dokument_Feder_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Dokument_Feder_W_24x24 {
            get {
                object obj = ResourceManager.GetObject("Dokument_Feder_W_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Drucker_24x24 {
            get {
                object obj = ResourceManager.GetObject("Drucker_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Email_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Email_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FAX24x24 {
            get {
                object obj = ResourceManager.GetObject("FAX24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Film_24x24 {
            get {
                object obj = ResourceManager.GetObject("Film_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Film_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Film_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLAT_24x24 {
            get {
                object obj = ResourceManager.GetObject("FLAT_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR1_24x24 {
            get {
                object obj = ResourceManager.GetObject("FlatNR1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR2_24x24 {
            get {
                object obj = ResourceManager.GetObject("FlatNR2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR3_24x24 {
            get {
                object obj = ResourceManager.GetObject("FlatNR3_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FlatNR4_24x24 {
            get {
                object obj = ResourceManager.GetObject("FlatNR4_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FW__24x24 {
            get {
                object obj = ResourceManager.GetObject("FW__24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FW_24x24 {
            get {
                object obj = ResourceManager.GetObject("FW_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Gamma1_24x24 {
            get {
                object obj = ResourceManager.GetObject("Gamma1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Gamma2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Gamma2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Histo_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Histo_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Histogramm_Grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Histogramm_Grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_24x24 {
            get {
                object obj = ResourceManager.GetObject("I_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_gross_24x24 {
            get {
                object obj = ResourceManager.GetObject("I_gross_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap I_klein_24x24 {
            get {
                object obj = ResourceManager.GetObject("I_klein_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Invertieren_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Invertieren_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kamera24x24 {
            get {
                object obj = ResourceManager.GetObject("Kamera24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kante_raus_24x24 {
            get {
                object obj = ResourceManager.GetObject("Kante_raus_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kanten_O_24x24 {
            get {
                object obj = ResourceManager.GetObject("Kanten_O_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kanten_rein_24x24 {
            get {
                object obj = ResourceManager.GetObject("Kanten_rein_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kontrast_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Kontrast_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Kontrast_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Kontrast_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_kategorie_24x24 {
            get {
                object obj = ResourceManager.GetObject("Liste_kategorie_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_studie_24x24 {
            get {
                object obj = ResourceManager.GetObject("Liste_studie_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_Typ_24x24 {
            get {
                object obj = ResourceManager.GetObject("Liste_Typ_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Liste_uhr_24x24 {
            get {
                object obj = ResourceManager.GetObject("Liste_uhr_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_rad_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Lupe_rad_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_Rad24x24 {
            get {
                object obj = ResourceManager.GetObject("Lupe_Rad24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_zoom_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Lupe_zoom_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe_zoom24x24 {
            get {
                object obj = ResourceManager.GetObject("Lupe_zoom24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Lupe24x24 {
            get {
                object obj = ResourceManager.GetObject("Lupe24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap M_24x24 {
            get {
                object obj = ResourceManager.GetObject("M_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x2_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_1x2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x3_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_1x3_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x4_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_1x4_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_1x5_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_1x5_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_2x1_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_2x1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_2x2_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_2x2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_3x1_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_3x1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_3x3_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_3x3_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x1_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_4x1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x4_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_4x4_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_4x5_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_4x5_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_5x1_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_5x1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MO_5x4_24x24 {
            get {
                object obj = ResourceManager.GetObject("MO_5x4_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Monitor1x2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Monitor1x2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_flach_offen_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ordner_flach_offen_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_Flach_zu_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ordner_Flach_zu_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_offen_Pfeil_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ordner_offen_Pfeil_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordner_zu_Pfeil_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ordner_zu_Pfeil_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Ordnerbaum_24x24 {
            get {
                object obj = ResourceManager.GetObject("Ordnerbaum_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Play24x24 {
            get {
                object obj = ResourceManager.GetObject("Play24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Reset2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Reset2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Rund_24x24 {
            get {
                object obj = ResourceManager.GetObject("Rund_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Rund2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Rund2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RW__24x24 {
            get {
                object obj = ResourceManager.GetObject("RW__24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RW_24x24 {
            get {
                object obj = ResourceManager.GetObject("RW_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap S_24x24 {
            get {
                object obj = ResourceManager.GetObject("S_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen_ohne_24x24 {
            get {
                object obj = ResourceManager.GetObject("Scrollen_ohne_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen1_24x24 {
            get {
                object obj = ResourceManager.GetObject("Scrollen1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Scrollen2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Scrollen3_24x24 {
            get {
                object obj = ResourceManager.GetObject("Scrollen3_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap SpiegelnH_Grade24x24 {
            get {
                object obj = ResourceManager.GetObject("SpiegelnH_Grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap SpiegelnV_Grade24x24 {
            get {
                object obj = ResourceManager.GetObject("SpiegelnV_Grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Stop24x24 {
            get {
                object obj = ResourceManager.GetObject("Stop24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap tonne_DU_24x24 {
            get {
                object obj = ResourceManager.GetObject("tonne_DU_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Vermessen_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Vermessen_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Vermessen_L_24x24 {
            get {
                object obj = ResourceManager.GetObject("Vermessen_L_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Verschieben_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Verschieben_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Video_24x24 {
            get {
                object obj = ResourceManager.GetObject("Video_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Word_Dokument_24x24 {
            get {
                object obj = ResourceManager.GetObject("Word_Dokument_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Word_Gus_24x24 {
            get {
                object obj = ResourceManager.GetObject("Word_Gus_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist1_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist1_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist2_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist3_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist3_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Worklist4_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist4_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zentrieren_24x24 {
            get {
                object obj = ResourceManager.GetObject("Zentrieren_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zentrieren_grade24x24 {
            get {
                object obj = ResourceManager.GetObject("Zentrieren_grade24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Zurueckneu_24x24 {
            get {
                object obj = ResourceManager.GetObject("Zurueckneu_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
