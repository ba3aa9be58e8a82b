using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace de.syriria.VB {
    /// <summary>
    /// Helpers for the ActiveX controls of this library: OLE colour conversion for COM hosts and
    /// the registry entries regasm adds so that the host can embed a control.
    /// </summary>
    [ComVisible(false)]
    public static class ActiveXCtrlHelper {
        public static int GetOleColorFromColor(Color color) {
            return ColorTranslator.ToOle(color);
        }

        public static Color GetColorFromOleColor(int oleColor) {
            return ColorTranslator.FromOle(oleColor);
        }

        /// <summary>
        /// Marks the class registered by regasm as an ActiveX control (Control, MiscStatus,
        /// TypeLib and Version below HKCR\CLSID\{guid}).
        /// </summary>
        public static void RegasmRegisterControl(Type t) {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), true)) {
                key.CreateSubKey("Control").Close();
                using (RegistryKey miscStatus = key.CreateSubKey("MiscStatus")) {
                    // OLEMISC_RECOMPOSEONRESIZE | CANTLINKINSIDE | INSIDEOUT | ACTIVATEWHENVISIBLE | SETCLIENTSITEFIRST
                    miscStatus.SetValue("", "131457");
                }
                using (RegistryKey typeLib = key.CreateSubKey("TypeLib")) {
                    typeLib.SetValue("", Marshal.GetTypeLibGuidForAssembly(t.Assembly).ToString("B"));
                }
                using (RegistryKey version = key.CreateSubKey("Version")) {
                    Version ver = t.Assembly.GetName().Version;
                    version.SetValue("", String.Format("{0}.{1}", ver.Major, ver.Minor));
                }
            }
        }

        public static void RegasmUnregisterControl(Type t) {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), true)) {
                if (key == null) return;
                key.DeleteSubKey("Control", false);
                key.DeleteSubKey("MiscStatus", false);
                key.DeleteSubKey("TypeLib", false);
                key.DeleteSubKey("Version", false);
            }
        }
    }
}
