using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Leadtools.WinForms.CommonDialogs.File.Interop")]
[assembly: AssemblyDescription("File Selection Common Dialogs for WinForms .NET")]

// Version information for an assembly consists of the following four values:
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
[assembly: AssemblyVersion(LT_VersionNumber.L_VER_PRODUCTVERSION_DOT_STR)]

#if STRONG_NAME // the signing key file is not in the tree; the assembly is built unsigned
[assembly: AssemblyKeyFile(@"../../LTDynamicAssemblyMAIN.snk")]
[assembly: AssemblyKeyName("")]
#endif

[assembly: TypeLibVersion(2, 3)]
[assembly: ImportedFromTypeLib(@"..\bin\classic.tlb")]
#if TYPELIB_IDL // IDLProperties is a type-library tool's attribute declared nowhere in the tree; left out of the build
[assembly: IDLProperties(IDLProperty.LCID)]
#endif

namespace VelviBex
{
	public class MyWin32Window : IWin32Window
	{
		private IntPtr _hwnd;
		public MyWin32Window(IntPtr handle)
		{
			_hwnd = handle;
		}

		public IntPtr Handle
		{
			get { return _hwnd; }
		}
	}
}
