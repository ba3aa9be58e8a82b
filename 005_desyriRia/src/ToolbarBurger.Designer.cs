namespace de.syriRia {
    using System.Diagnostics;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class ToolbarBurger {
        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static System.Globalization.CultureInfo _resourceCulture;
        public ToolbarBurger() {
        }
        /// <summary>
        /// Gets a object, that keeps locking objects during resource creation.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("de.syriRia.ToolbarBurger", typeof(ToolbarBurger).Assembly));
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        public static System.Drawing.Bitmap _3D_Cursor_16x16 {
            get {
                object obj = ResourceManager.GetObject("_3D_Cursor_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _3D_Cursor_24x24 {
            get {
                object obj = ResourceManager.GetObject("_3D_Cursor_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _3D_Cursor_32x32 {
            get {
                object obj = ResourceManager.GetObject("_3D_Cursor_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x1_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x1_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x1_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x1_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x2_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x2_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x2_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x2_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x3_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x3_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x3_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x3_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x4_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x4_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x4_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x4_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x5_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x5_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_1x5_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_1x5_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_2x1_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_2x1_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_2x1_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_2x1_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_2x2_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_2x2_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_2x2_16pix1 {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_2x2_16pix1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_2x2_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_2x2_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x1_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x1_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x1_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x1_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x3_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x3_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x3_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x3_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x4_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x4_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_3x4_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_3x4_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_4x1_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_4x1_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_4x1_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_4x1_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_4x4_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_4x4_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_4x4_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_4x4_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_5x1_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_5x1_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_anordnen_5x1_24pix {
            get {
                object obj = ResourceManager.GetObject("_5_anordnen_5x1_24pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_Dynamik_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_5_Dynamik_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_Reset_16pix {
            get {
                object obj = ResourceManager.GetObject("_5_Reset_16pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_Reset_32pix {
            get {
                object obj = ResourceManager.GetObject("_5_Reset_32pix", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_verschieben2_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_5_verschieben2_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _5_zoom_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_5_zoom_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_drehen_90links_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_drehen_90links_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_drehen_90rechts_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_drehen_90rechts_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_invertieren_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_invertieren_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_Spiegeln_horizont_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_Spiegeln_horizont_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_Spiegeln_verti_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_Spiegeln_verti_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap _6_zentrieren_16pix_ {
            get {
                object obj = ResourceManager.GetObject("_6_zentrieren_16pix_", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Alphabetisch_16x16 {
            get {
                object obj = ResourceManager.GetObject("Alphabetisch_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Alphabetisch_24x24 {
            get {
                object obj = ResourceManager.GetObject("Alphabetisch_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Alphabetisch_32x32 {
            get {
                object obj = ResourceManager.GetObject("Alphabetisch_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap BSM_16x16 {
            get {
                object obj = ResourceManager.GetObject("BSM_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap BSM_24x24 {
            get {
                object obj = ResourceManager.GetObject("BSM_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap BSM_32x32 {
            get {
                object obj = ResourceManager.GetObject("BSM_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Cert32 {
            get {
                object obj = ResourceManager.GetObject("Cert32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Cobb_16x16 {
            get {
                object obj = ResourceManager.GetObject("Cobb_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Cobb_24x24 {
            get {
                object obj = ResourceManager.GetObject("Cobb_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Cobb_32x32 {
            get {
                object obj = ResourceManager.GetObject("Cobb_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DeleteDoc16 {
            get {
                object obj = ResourceManager.GetObject("DeleteDoc16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DeleteDoc32 {
            get {
                object obj = ResourceManager.GetObject("DeleteDoc32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Fehler_16x16 {
            get {
                object obj = ResourceManager.GetObject("Fehler_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Fehler_24x24 {
            get {
                object obj = ResourceManager.GetObject("Fehler_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Fehler_32x32 {
            get {
                object obj = ResourceManager.GetObject("Fehler_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap floppy16 {
            get {
                object obj = ResourceManager.GetObject("floppy16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap floppy32 {
            get {
                object obj = ResourceManager.GetObject("floppy32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Graf_16x16 {
            get {
                object obj = ResourceManager.GetObject("Graf_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Graf_24x24 {
            get {
                object obj = ResourceManager.GetObject("Graf_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Graf_32x32 {
            get {
                object obj = ResourceManager.GetObject("Graf_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Hüftwinkel_16x16 {
            get {
                object obj = ResourceManager.GetObject("Hüftwinkel_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Hüftwinkel_24x24 {
            get {
                object obj = ResourceManager.GetObject("Hüftwinkel_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Hüftwinkel_32x32 {
            get {
                object obj = ResourceManager.GetObject("Hüftwinkel_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Liste_16x16 {
            get {
                object obj = ResourceManager.GetObject("Liste_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Liste_24x24 {
            get {
                object obj = ResourceManager.GetObject("Liste_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Liste_32x32 {
            get {
                object obj = ResourceManager.GetObject("Liste_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap oeffnen_16 {
            get {
                object obj = ResourceManager.GetObject("oeffnen_16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap oeffnen_161 {
            get {
                object obj = ResourceManager.GetObject("oeffnen_161", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap oeffnen_32 {
            get {
                object obj = ResourceManager.GetObject("oeffnen_32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap oeffnen_321 {
            get {
                object obj = ResourceManager.GetObject("oeffnen_321", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Pixel_16x16 {
            get {
                object obj = ResourceManager.GetObject("Pixel_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Pixel_24x24 {
            get {
                object obj = ResourceManager.GetObject("Pixel_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Pixel_32x32 {
            get {
                object obj = ResourceManager.GetObject("Pixel_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinie_selektiert_16x16 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinie_selektiert_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinie_selektiert_24x24 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinie_selektiert_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinie_selektiert_32x32 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinie_selektiert_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinien_alle_16x16 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinien_alle_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinien_alle_24x24 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinien_alle_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Referenzlinien_alle_32x32 {
            get {
                object obj = ResourceManager.GetObject("Referenzlinien_alle_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Serie_PACS_16x16 {
            get {
                object obj = ResourceManager.GetObject("Serie_PACS_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Serie_PACS_24x24 {
            get {
                object obj = ResourceManager.GetObject("Serie_PACS_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Serie_PACS_32x32 {
            get {
                object obj = ResourceManager.GetObject("Serie_PACS_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status1_1 {
            get {
                object obj = ResourceManager.GetObject("Status1_1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status1_16x16 {
            get {
                object obj = ResourceManager.GetObject("Status1_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status1_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status1_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status1_32x32 {
            get {
                object obj = ResourceManager.GetObject("Status1_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status2_1 {
            get {
                object obj = ResourceManager.GetObject("Status2_1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status2_16x16 {
            get {
                object obj = ResourceManager.GetObject("Status2_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status2_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status2_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status2_32x32 {
            get {
                object obj = ResourceManager.GetObject("Status2_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status4_1 {
            get {
                object obj = ResourceManager.GetObject("Status4_1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status4_16x16 {
            get {
                object obj = ResourceManager.GetObject("Status4_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status4_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status4_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status4_32x32 {
            get {
                object obj = ResourceManager.GetObject("Status4_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status5_1 {
            get {
                object obj = ResourceManager.GetObject("Status5_1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status5_16x16 {
            get {
                object obj = ResourceManager.GetObject("Status5_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status5_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status5_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status5_32x32 {
            get {
                object obj = ResourceManager.GetObject("Status5_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status6_1 {
            get {
                object obj = ResourceManager.GetObject("Status6_1", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status6_16x16 {
            get {
                object obj = ResourceManager.GetObject("Status6_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status6_24x24 {
            get {
                object obj = ResourceManager.GetObject("Status6_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Status6_32x32 {
            get {
                object obj = ResourceManager.GetObject("Status6_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Tagesliste_16x16 {
            get {
                object obj = ResourceManager.GetObject("Tagesliste_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Tagesliste_24x24 {
            get {
                object obj = ResourceManager.GetObject("Tagesliste_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Tagesliste_32x32 {
            get {
                object obj = ResourceManager.GetObject("Tagesliste_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Topo_16x26 {
            get {
                object obj = ResourceManager.GetObject("Topo_16x26", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Topo_24x24 {
            get {
                object obj = ResourceManager.GetObject("Topo_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Topo_32x32 {
            get {
                object obj = ResourceManager.GetObject("Topo_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Window_Level_16x16 {
            get {
                object obj = ResourceManager.GetObject("Window_Level_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Window_Level_24x24 {
            get {
                object obj = ResourceManager.GetObject("Window_Level_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Window_Level_32x32 {
            get {
                object obj = ResourceManager.GetObject("Window_Level_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_Aufträge_16x16 {
            get {
                object obj = ResourceManager.GetObject("Worklist_Aufträge_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_Aufträge_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist_Aufträge_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_Aufträge_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist_Aufträge_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_hinzufügen_16x16 {
            get {
                object obj = ResourceManager.GetObject("Worklist_hinzufügen_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_hinzufügen_24x24 {
            get {
                object obj = ResourceManager.GetObject("Worklist_hinzufügen_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Worklist_hinzufügen_32x32 {
            get {
                object obj = ResourceManager.GetObject("Worklist_hinzufügen_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Zurück_zur_Bilderliste_16x16 {
            get {
                object obj = ResourceManager.GetObject("Zurück_zur_Bilderliste_16x16", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Zurück_zur_Bilderliste_24x24 {
            get {
                object obj = ResourceManager.GetObject("Zurück_zur_Bilderliste_24x24", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Zurück_zur_Bilderliste_32x32 {
            get {
                object obj = ResourceManager.GetObject("Zurück_zur_Bilderliste_32x32", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public class ResourceNames {

            public const string _3D_Cursor_16x16 = "_3D_Cursor_16x16";

            public const string _3D_Cursor_24x24 = "_3D_Cursor_24x24";

            public const string _3D_Cursor_32x32 = "_3D_Cursor_32x32";

            public const string _5_anordnen_1x1_16pix = "_5_anordnen_1x1_16pix";

            public const string _5_anordnen_1x1_24pix = "_5_anordnen_1x1_24pix";

            public const string _5_anordnen_1x2_16pix = "_5_anordnen_1x2_16pix";

            public const string _5_anordnen_1x2_24pix = "_5_anordnen_1x2_24pix";

            public const string _5_anordnen_1x3_16pix = "_5_anordnen_1x3_16pix";

            public const string _5_anordnen_1x3_24pix = "_5_anordnen_1x3_24pix";

            public const string _5_anordnen_1x4_16pix = "_5_anordnen_1x4_16pix";

            public const string _5_anordnen_1x4_24pix = "_5_anordnen_1x4_24pix";

            public const string _5_anordnen_1x5_16pix = "_5_anordnen_1x5_16pix";

            public const string _5_anordnen_1x5_24pix = "_5_anordnen_1x5_24pix";

            public const string _5_anordnen_2x1_16pix = "_5_anordnen_2x1_16pix";

            public const string _5_anordnen_2x1_24pix = "_5_anordnen_2x1_24pix";

            public const string _5_anordnen_2x2_16pix = "_5_anordnen_2x2_16pix";

            public const string _5_anordnen_2x2_16pix1 = "_5_anordnen_2x2_16pix1";

            public const string _5_anordnen_2x2_24pix = "_5_anordnen_2x2_24pix";

            public const string _5_anordnen_3x1_16pix = "_5_anordnen_3x1_16pix";

            public const string _5_anordnen_3x1_24pix = "_5_anordnen_3x1_24pix";

            public const string _5_anordnen_3x3_16pix = "_5_anordnen_3x3_16pix";

            public const string _5_anordnen_3x3_24pix = "_5_anordnen_3x3_24pix";

            public const string _5_anordnen_3x4_16pix = "_5_anordnen_3x4_16pix";

            public const string _5_anordnen_3x4_24pix = "_5_anordnen_3x4_24pix";

            public const string _5_anordnen_4x1_16pix = "_5_anordnen_4x1_16pix";

            public const string _5_anordnen_4x1_24pix = "_5_anordnen_4x1_24pix";

            public const string _5_anordnen_4x4_16pix = "_5_anordnen_4x4_16pix";

            public const string _5_anordnen_4x4_24pix = "_5_anordnen_4x4_24pix";

            public const string _5_anordnen_5x1_16pix = "_5_anordnen_5x1_16pix";

            public const string _5_anordnen_5x1_24pix = "_5_anordnen_5x1_24pix";

            public const string _5_Dynamik_16pix_ = "_5_Dynamik_16pix_";

            public const string _5_Reset_16pix = "_5_Reset_16pix";

            public const string _5_Reset_32pix = "_5_Reset_32pix";

            public const string _5_verschieben2_16pix_ = "_5_verschieben2_16pix_";

            public const string _5_zoom_16pix_ = "_5_zoom_16pix_";

            public const string _6_drehen_90links_16pix_ = "_6_drehen_90links_16pix_";

            public const string _6_drehen_90rechts_16pix_ = "_6_drehen_90rechts_16pix_";

            public const string _6_invertieren_16pix_ = "_6_invertieren_16pix_";

            public const string _6_Spiegeln_horizont_16pix_ = "_6_Spiegeln_horizont_16pix_";

            public const string _6_Spiegeln_verti_16pix_ = "_6_Spiegeln_verti_16pix_";

            public const string _6_zentrieren_16pix_ = "_6_zentrieren_16pix_";

            public const string Alphabetisch_16x16 = "Alphabetisch_16x16";

            public const string Alphabetisch_24x24 = "Alphabetisch_24x24";

            public const string Alphabetisch_32x32 = "Alphabetisch_32x32";

            public const string BSM_16x16 = "BSM_16x16";

            public const string BSM_24x24 = "BSM_24x24";

            public const string BSM_32x32 = "BSM_32x32";

            public const string Cert32 = "Cert32";

            public const string Cobb_16x16 = "Cobb_16x16";

            public const string Cobb_24x24 = "Cobb_24x24";

            public const string Cobb_32x32 = "Cobb_32x32";

            public const string DeleteDoc16 = "DeleteDoc16";

            public const string DeleteDoc32 = "DeleteDoc32";

            public const string Fehler_16x16 = "Fehler_16x16";

            public const string Fehler_24x24 = "Fehler_24x24";

            public const string Fehler_32x32 = "Fehler_32x32";

            public const string floppy16 = "floppy16";

            public const string floppy32 = "floppy32";

            public const string Graf_16x16 = "Graf_16x16";

            public const string Graf_24x24 = "Graf_24x24";

            public const string Graf_32x32 = "Graf_32x32";

            public const string Hüftwinkel_16x16 = "Hüftwinkel_16x16";

            public const string Hüftwinkel_24x24 = "Hüftwinkel_24x24";

            public const string Hüftwinkel_32x32 = "Hüftwinkel_32x32";

            public const string Liste_16x16 = "Liste_16x16";

            public const string Liste_24x24 = "Liste_24x24";

            public const string Liste_32x32 = "Liste_32x32";

            public const string oeffnen_16 = "oeffnen_16";

            public const string oeffnen_161 = "oeffnen_161";

            public const string oeffnen_32 = "oeffnen_32";

            public const string oeffnen_321 = "oeffnen_321";

            public const string Pixel_16x16 = "Pixel_16x16";

            public const string Pixel_24x24 = "Pixel_24x24";

            public const string Pixel_32x32 = "Pixel_32x32";

            public const string Referenzlinie_selektiert_16x16 = "Referenzlinie_selektiert_16x16";

            public const string Referenzlinie_selektiert_24x24 = "Referenzlinie_selektiert_24x24";

            public const string Referenzlinie_selektiert_32x32 = "Referenzlinie_selektiert_32x32";

            public const string Referenzlinien_alle_16x16 = "Referenzlinien_alle_16x16";

            public const string Referenzlinien_alle_24x24 = "Referenzlinien_alle_24x24";

            public const string Referenzlinien_alle_32x32 = "Referenzlinien_alle_32x32";

            public const string Serie_PACS_16x16 = "Serie_PACS_16x16";

            public const string Serie_PACS_24x24 = "Serie_PACS_24x24";

            public const string Serie_PACS_32x32 = "Serie_PACS_32x32";

            public const string Status1_1 = "Status1_1";

            public const string Status1_16x16 = "Status1_16x16";

            public const string Status1_24x24 = "Status1_24x24";

            public const string Status1_32x32 = "Status1_32x32";

            public const string Status2_1 = "Status2_1";

            public const string Status2_16x16 = "Status2_16x16";

            public const string Status2_24x24 = "Status2_24x24";

            public const string Status2_32x32 = "Status2_32x32";

            public const string Status4_1 = "Status4_1";

            public const string Status4_16x16 = "Status4_16x16";

            public const string Status4_24x24 = "Status4_24x24";

            public const string Status4_32x32 = "Status4_32x32";

            public const string Status5_1 = "Status5_1";

            public const string Status5_16x16 = "Status5_16x16";

            public const string Status5_24x24 = "Status5_24x24";

            public const string Status5_32x32 = "Status5_32x32";

            public const string Status6_1 = "Status6_1";

            public const string Status6_16x16 = "Status6_16x16";

            public const string Status6_24x24 = "Status6_24x24";

            public const string Status6_32x32 = "Status6_32x32";

            public const string Tagesliste_16x16 = "Tagesliste_16x16";

            public const string Tagesliste_24x24 = "Tagesliste_24x24";

            public const string Tagesliste_32x32 = "Tagesliste_32x32";

            public const string Topo_16x26 = "Topo_16x26";

            public const string Topo_24x24 = "Topo_24x24";

            public const string Topo_32x32 = "Topo_32x32";

            public const string Window_Level_16x16 = "Window_Level_16x16";

            public const string Window_Level_24x24 = "Window_Level_24x24";

            public const string Window_Level_32x32 = "Window_Level_32x32";

            public const string Worklist_Aufträge_16x16 = "Worklist_Aufträge_16x16";

            public const string Worklist_Aufträge_24x24 = "Worklist_Aufträge_24x24";

            public const string Worklist_Aufträge_32x32 = "Worklist_Aufträge_32x32";

            public const string Worklist_hinzufügen_16x16 = "Worklist_hinzufügen_16x16";

            public const string Worklist_hinzufügen_24x24 = "Worklist_hinzufügen_24x24";

            public const string Worklist_hinzufügen_32x32 = "Worklist_hinzufügen_32x32";

            public const string Zurück_zur_Bilderliste_16x16 = "Zurück_zur_Bilderliste_16x16";

            public const string Zurück_zur_Bilderliste_24x24 = "Zurück_zur_Bilderliste_24x24";

            public const string Zurück_zur_Bilderliste_32x32 = "Zurück_zur_Bilderliste_32x32";
        }
    }
}
