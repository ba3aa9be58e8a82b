namespace de.syriRia {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Toolbars24 {
        
        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        public Toolbars24() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    lock (InternalSyncObject) {
                        if ((_resourceManager == null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("de.syriRia.Toolbars24", typeof(Toolbars24).Assembly);
                            System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap _90Links24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_90Links24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap _90Rechts24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_90Rechts24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Anpassen_2PF_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Anpassen_2PF_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Anpassen_2PF_Breite_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Anpassen_2PF_Breite_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Anpassen_4PF_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Anpassen_4PF_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Bilderliste_gross24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bilderliste_gross24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap EMail24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EMail24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap FAX24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FAX24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter1x2_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter1x2_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter1x3_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter1x3_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter1x4_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter1x4_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter1x5_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter1x5_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter2x1_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter2x1_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter2x2_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter2x2_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter3x1_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter3x1_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter3x3_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter3x3_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter3x4_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter3x4_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter4x1_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter4x1_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter4x4_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter4x4_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter4x5_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter4x5_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter5x1_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter5x1_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Gitter5x4_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gitter5x4_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Histogramm24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Histogramm24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Invertieren24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Invertieren24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Kamera24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Kamera24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Kontrast2_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Kontrast2_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Lupe_Rad24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lupe_Rad24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Lupe_zoom24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lupe_zoom24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Lupe24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lupe24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Monitor1x2_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Monitor1x2_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap OdnerG24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OdnerG24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap OrdnerB24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OrdnerB24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Scanner24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scanner24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap SpiegelnH24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SpiegelnH24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap SpiegelnV24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SpiegelnV24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Vermessen24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Vermessen24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Zeiger24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Zeiger24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Zentrieren24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Zentrieren24x24", _resourceCulture)));
            }
        }
        
        public class ResourceNames {
            
            public const string _90Links24x24 = "_90Links24x24";
            
            public const string _90Rechts24x24 = "_90Rechts24x24";
            
            public const string Anpassen_2PF_24x24 = "Anpassen_2PF_24x24";
            
            public const string Anpassen_2PF_Breite_24x24 = "Anpassen_2PF_Breite_24x24";
            
            public const string Anpassen_4PF_24x24 = "Anpassen_4PF_24x24";
            
            public const string Bilderliste_gross24x24 = "Bilderliste_gross24x24";
            
            public const string EMail24x24 = "EMail24x24";
            
            public const string FAX24x24 = "FAX24x24";
            
            public const string Gitter_24x24 = "Gitter_24x24";
            
            public const string Gitter1x2_24x24 = "Gitter1x2_24x24";
            
            public const string Gitter1x3_24x24 = "Gitter1x3_24x24";
            
            public const string Gitter1x4_24x24 = "Gitter1x4_24x24";
            
            public const string Gitter1x5_24x24 = "Gitter1x5_24x24";
            
            public const string Gitter2x1_24x24 = "Gitter2x1_24x24";
            
            public const string Gitter2x2_24x24 = "Gitter2x2_24x24";
            
            public const string Gitter3x1_24x24 = "Gitter3x1_24x24";
            
            public const string Gitter3x3_24x24 = "Gitter3x3_24x24";
            
            public const string Gitter3x4_24x24 = "Gitter3x4_24x24";
            
            public const string Gitter4x1_24x24 = "Gitter4x1_24x24";
            
            public const string Gitter4x4_24x24 = "Gitter4x4_24x24";
            
            public const string Gitter4x5_24x24 = "Gitter4x5_24x24";
            
            public const string Gitter5x1_24x24 = "Gitter5x1_24x24";
            
            public const string Gitter5x4_24x24 = "Gitter5x4_24x24";
            
            public const string Histogramm24x24 = "Histogramm24x24";
            
            public const string Invertieren24x24 = "Invertieren24x24";
            
            public const string Kamera24x24 = "Kamera24x24";
            
            public const string Kontrast2_24x24 = "Kontrast2_24x24";
            
            public const string Lupe_Rad24x24 = "Lupe_Rad24x24";
            
            public const string Lupe_zoom24x24 = "Lupe_zoom24x24";
            
            public const string Lupe24x24 = "Lupe24x24";
            
            public const string Monitor1x2_24x24 = "Monitor1x2_24x24";
            
            public const string OdnerG24x24 = "OdnerG24x24";
            
            public const string OrdnerB24x24 = "OrdnerB24x24";
            
            public const string Scanner24x24 = "Scanner24x24";
            
            public const string SpiegelnH24x24 = "SpiegelnH24x24";
            
            public const string SpiegelnV24x24 = "SpiegelnV24x24";
            
            public const string Vermessen24x24 = "Vermessen24x24";
            
            public const string Zeiger24x24 = "Zeiger24x24";
            
            public const string Zentrieren24x24 = "Zentrieren24x24";
        }
    }
}
