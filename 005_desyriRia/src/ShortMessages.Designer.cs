#pragma warning disable 1591

namespace de.syriRia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ShortMessages {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;

        private static System.Globalization.CultureInfo _resourceCulture;
        
        public ShortMessages() {
        }

        /// <summary>
        /// The InternalSyncObject is used to fascilitate thread-safe access to internal data associated with 
        /// the generated class in scenarios where a high-performance lock is required. It is recommended
        /// that you do not access this object, as it was created for internal use only. However, if you must,
        /// ensure that critical sections of your code are fully contained within the protected block.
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
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("de.syriRia.ShortMessages", typeof(ShortMessages).Assembly));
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
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string evtConverter18BeginDeleting20Documents {
            get {
                return ResourceManager.GetString("evtConverter18BeginDeleting20Documents", _resourceCulture);
            }
        }
        
        public static string evtConverter18BeginDicom30ImageIdConversion {
            get {
                return ResourceManager.GetString("evtConverter18BeginDicom30ImageIdConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18BeginImageIdConversion {
            get {
                return ResourceManager.GetString("evtConverter18BeginImageIdConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18BeginPatientConversion {
            get {
                return ResourceManager.GetString("evtConverter18BeginPatientConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18CategoriesUpdated {
            get {
                return ResourceManager.GetString("evtConverter18CategoriesUpdated", _resourceCulture);
            }
        }
        
        public static string evtConverter18ContainersUpdated {
            get {
                return ResourceManager.GetString("evtConverter18ContainersUpdated", _resourceCulture);
            }
        }
        
        public static string evtConverter18Continue {
            get {
                return ResourceManager.GetString("evtConverter18Continue", _resourceCulture);
            }
        }
        
        public static string evtConverter18DBConversionFailed {
            get {
                return ResourceManager.GetString("evtConverter18DBConversionFailed", _resourceCulture);
            }
        }
        
        public static string evtConverter18DicomImageWithoutSeriesUID {
            get {
                return ResourceManager.GetString("evtConverter18DicomImageWithoutSeriesUID", _resourceCulture);
            }
        }
        
        public static string evtConverter18DuplicateImage {
            get {
                return ResourceManager.GetString("evtConverter18DuplicateImage", _resourceCulture);
            }
        }
        
        public static string evtConverter18EndDeleting20Documents {
            get {
                return ResourceManager.GetString("evtConverter18EndDeleting20Documents", _resourceCulture);
            }
        }
        
        public static string evtConverter18EndDicom30ImageIdConversion {
            get {
                return ResourceManager.GetString("evtConverter18EndDicom30ImageIdConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18EndImageIdConversion {
            get {
                return ResourceManager.GetString("evtConverter18EndImageIdConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18EndPatientConversion {
            get {
                return ResourceManager.GetString("evtConverter18EndPatientConversion", _resourceCulture);
            }
        }
        
        public static string evtConverter18FirstStart {
            get {
                return ResourceManager.GetString("evtConverter18FirstStart", _resourceCulture);
            }
        }
        
        public static string evtConverter18ImageIdConversionNoPatientId {
            get {
                return ResourceManager.GetString("evtConverter18ImageIdConversionNoPatientId", _resourceCulture);
            }
        }
        
        public static string evtConverter18MissingDataForStammdatenBilder {
            get {
                return ResourceManager.GetString("evtConverter18MissingDataForStammdatenBilder", _resourceCulture);
            }
        }
        
        public static string evtConverter18MissingImages {
            get {
                return ResourceManager.GetString("evtConverter18MissingImages", _resourceCulture);
            }
        }
        
        public static string evtConverter18PatientConversionError {
            get {
                return ResourceManager.GetString("evtConverter18PatientConversionError", _resourceCulture);
            }
        }
        
        public static string evtConverter18ReadWriteLockActivated {
            get {
                return ResourceManager.GetString("evtConverter18ReadWriteLockActivated", _resourceCulture);
            }
        }
        
        public static string evtConverter18ReadWriteLockActive {
            get {
                return ResourceManager.GetString("evtConverter18ReadWriteLockActive", _resourceCulture);
            }
        }
        
        public static string evtConverter18ReadWriteLockDeactivated {
            get {
                return ResourceManager.GetString("evtConverter18ReadWriteLockDeactivated", _resourceCulture);
            }
        }
        
        public static string evtConverter18SetAutoKey {
            get {
                return ResourceManager.GetString("evtConverter18SetAutoKey", _resourceCulture);
            }
        }
        
        public static string evtConverter18Started {
            get {
                return ResourceManager.GetString("evtConverter18Started", _resourceCulture);
            }
        }
        
        public static string evtConverter18Stopped {
            get {
                return ResourceManager.GetString("evtConverter18Stopped", _resourceCulture);
            }
        }
        
        public static string evtConverter18DBConversionFailedFormat(object arg0) {
            return string.Format(_resourceCulture, evtConverter18DBConversionFailed, arg0);
        }

        /// <summary>
        ///   Strongly-typed collection of resource names.
        /// </summary>
        public class ResourceNames {
            public const string evtConverter18BeginDeleting20Documents = "evtConverter18BeginDeleting20Documents";

            public const string evtConverter18BeginDicom30ImageIdConversion = "evtConverter18BeginDicom30ImageIdConversion";

            public const string evtConverter18BeginImageIdConversion = "evtConverter18BeginImageIdConversion";

            public const string evtConverter18BeginPatientConversion = "evtConverter18BeginPatientConversion";

            public const string evtConverter18CategoriesUpdated = "evtConverter18CategoriesUpdated";

            public const string evtConverter18ContainersUpdated = "evtConverter18ContainersUpdated";

            public const string evtConverter18Continue = "evtConverter18Continue";

            public const string evtConverter18DBConversionFailed = "evtConverter18DBConversionFailed";

            public const string evtConverter18DicomImageWithoutSeriesUID = "evtConverter18DicomImageWithoutSeriesUID";

            public const string evtConverter18DuplicateImage = "evtConverter18DuplicateImage";

            public const string evtConverter18EndDeleting20Documents = "evtConverter18EndDeleting20Documents";

            public const string evtConverter18EndDicom30ImageIdConversion = "evtConverter18EndDicom30ImageIdConversion";

            public const string evtConverter18EndImageIdConversion = "evtConverter18EndImageIdConversion";

            public const string evtConverter18EndPatientConversion = "evtConverter18EndPatientConversion";

            public const string evtConverter18FirstStart = "evtConverter18FirstStart";

            public const string evtConverter18ImageIdConversionNoPatientId = "evtConverter18ImageIdConversionNoPatientId";

            public const string evtConverter18MissingDataForStammdatenBilder = "evtConverter18MissingDataForStammdatenBilder";

            public const string evtConverter18MissingImages = "evtConverter18MissingImages";

            public const string evtConverter18PatientConversionError = "evtConverter18PatientConversionError";

            public const string evtConverter18ReadWriteLockActivated = "evtConverter18ReadWriteLockActivated";

            public const string evtConverter18ReadWriteLockActive = "evtConverter18ReadWriteLockActive";

            public const string evtConverter18ReadWriteLockDeactivated = "evtConverter18ReadWriteLockDeactivated";

            public const string evtConverter18SetAutoKey = "evtConverter18SetAutoKey";

            public const string evtConverter18Started = "evtConverter18Started";

            public const string evtConverter18Stopped = "evtConverter18Stopped";
        }
    }
}

#pragma warning restore 1591
