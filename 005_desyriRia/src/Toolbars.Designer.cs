namespace de.syriRia {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Toolbars {
        
        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        public Toolbars() {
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
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("de.syriRia.Toolbars", typeof(Toolbars).Assembly);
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
        
        public static System.Drawing.Bitmap ABC2_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ABC2_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap ABC2_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ABC2_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Auswahl24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Auswahl24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Auswahl32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Auswahl32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Doku_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Doku_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Elipse_solo_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Elipse_solo_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Elipse_solo_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Elipse_solo_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Elipse24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Elipse24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Elipse32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Elipse32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap FFW_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FFW_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap FFW_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FFW_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap FW_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FW_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap FW_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FW_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Graf_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Graf_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Graf_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Graf_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Hueftwinkel24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Hueftwinkel24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Hueftwinkel32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Hueftwinkel32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Kurve24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Kurve24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Kurve32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Kurve32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Lineal24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lineal24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Lineal32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lineal32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Icon Mark {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("Mark", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Mark2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Mark2", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Ordner_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ordner_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Ordner_48x48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ordner_48x48", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Ordner_flach_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ordner_flach_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Ordner_flach_48x48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ordner_flach_48x48", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Pause_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Pause_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Pfeil24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pfeil24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Pfeil32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pfeil32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Play_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Play_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Play_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Play_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_Klein_solo24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_Klein_solo24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_Klein_solo32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_Klein_solo32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_Klein24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_Klein24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_MM_Klein32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_MM_Klein32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_PIX_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_PIX_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_PIX_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_PIX_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_PIX_solo24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_PIX_solo24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Quadrat_PIX_solo32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Quadrat_PIX_solo32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap RW_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RW_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap RW_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RW_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap RWD_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RWD_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap RWD_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RWD_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Schieblehre_3_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Schieblehre_3_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Schieblehre_3_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Schieblehre_3_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Stop_20x20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Stop_20x20", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Stop_W_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Stop_W_16x16", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Video_48x48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Video_48x48", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Winkel_COBB_24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Winkel_COBB_24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Winkel_COBB_32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Winkel_COBB_32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Winkel24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Winkel24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Winkel32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Winkel32x32", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Zeiger24x24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Zeiger24x24", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Zeiger32x32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Zeiger32x32", _resourceCulture)));
            }
        }
        
        public class ResourceNames {
            
            public const string ABC2_24x24 = "ABC2_24x24";
            
            public const string ABC2_32x32 = "ABC2_32x32";
            
            public const string Auswahl24x24 = "Auswahl24x24";
            
            public const string Auswahl32x32 = "Auswahl32x32";
            
            public const string Doku_16x16 = "Doku_16x16";
            
            public const string Elipse_solo_24x24 = "Elipse_solo_24x24";
            
            public const string Elipse_solo_32x32 = "Elipse_solo_32x32";
            
            public const string Elipse24x24 = "Elipse24x24";
            
            public const string Elipse32x32 = "Elipse32x32";
            
            public const string FFW_20x20 = "FFW_20x20";
            
            public const string FFW_W_16x16 = "FFW_W_16x16";
            
            public const string FW_20x20 = "FW_20x20";
            
            public const string FW_W_16x16 = "FW_W_16x16";
            
            public const string Graf_24x24 = "Graf_24x24";
            
            public const string Graf_32x32 = "Graf_32x32";
            
            public const string Hueftwinkel24x24 = "Hueftwinkel24x24";
            
            public const string Hueftwinkel32x32 = "Hueftwinkel32x32";
            
            public const string Kurve24x24 = "Kurve24x24";
            
            public const string Kurve32x32 = "Kurve32x32";
            
            public const string Lineal24x24 = "Lineal24x24";
            
            public const string Lineal32x32 = "Lineal32x32";
            
            public const string Mark = "Mark";
            
            public const string Mark2 = "Mark2";
            
            public const string Ordner_16x16 = "Ordner_16x16";
            
            public const string Ordner_48x48 = "Ordner_48x48";
            
            public const string Ordner_flach_16x16 = "Ordner_flach_16x16";
            
            public const string Ordner_flach_48x48 = "Ordner_flach_48x48";
            
            public const string Pause_20x20 = "Pause_20x20";
            
            public const string Pause_W_16x16 = "Pause_W_16x16";
            
            public const string Pfeil24x24 = "Pfeil24x24";
            
            public const string Pfeil32x32 = "Pfeil32x32";
            
            public const string Play_20x20 = "Play_20x20";
            
            public const string Play_W_16x16 = "Play_W_16x16";
            
            public const string Quadrat_MM_24x24 = "Quadrat_MM_24x24";
            
            public const string Quadrat_MM_32x32 = "Quadrat_MM_32x32";
            
            public const string Quadrat_MM_Klein_solo24x24 = "Quadrat_MM_Klein_solo24x24";
            
            public const string Quadrat_MM_Klein_solo32x32 = "Quadrat_MM_Klein_solo32x32";
            
            public const string Quadrat_MM_Klein24x24 = "Quadrat_MM_Klein24x24";
            
            public const string Quadrat_MM_Klein32x32 = "Quadrat_MM_Klein32x32";
            
            public const string Quadrat_PIX_24x24 = "Quadrat_PIX_24x24";
            
            public const string Quadrat_PIX_32x32 = "Quadrat_PIX_32x32";
            
            public const string Quadrat_PIX_solo24x24 = "Quadrat_PIX_solo24x24";
            
            public const string Quadrat_PIX_solo32x32 = "Quadrat_PIX_solo32x32";
            
            public const string RW_20x20 = "RW_20x20";
            
            public const string RW_W_16x16 = "RW_W_16x16";
            
            public const string RWD_20x20 = "RWD_20x20";
            
            public const string RWD_W_16x16 = "RWD_W_16x16";
            
            public const string Schieblehre_3_24x24 = "Schieblehre_3_24x24";
            
            public const string Schieblehre_3_32x32 = "Schieblehre_3_32x32";
            
            public const string Stop_20x20 = "Stop_20x20";
            
            public const string Stop_W_16x16 = "Stop_W_16x16";
            
            public const string Video_48x48 = "Video_48x48";
            
            public const string Winkel_COBB_24x24 = "Winkel_COBB_24x24";
            
            public const string Winkel_COBB_32x32 = "Winkel_COBB_32x32";
            
            public const string Winkel24x24 = "Winkel24x24";
            
            public const string Winkel32x32 = "Winkel32x32";
            
            public const string Zeiger24x24 = "Zeiger24x24";
            
            public const string Zeiger32x32 = "Zeiger32x32";
        }
    }
}
