using Microsoft.Win32;
using System.Runtime;
using System.Reflection;

// General Information
[assembly: AssemblyTitle("Leadtools.Annotations Interop Library")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyCompany("Example Imaging Corp.")]
[assembly: AssemblyProduct("LEADTOOLS® for .NET (Win32)")]
[assembly: AssemblyCopyright("© 1991-2009 Example Imaging Corp.")]
[assembly: AssemblyTrademark("LEADTOOLS® is a trademark of Example Imaging Corp.")]
[assembly: AssemblyDefaultAlias("LEADTOOLS® for .NET (Win32)")]
[assembly: AssemblyVersion(LT_VersionNumber.L_VER_PRODUCTVERSION_DOT_STR)]

#if DEBUG
	[assembly: AssemblyFileVersion( LT_VersionNumber.L_VER_FILEVERSION_DOT_STR + "D" )]
#else
	[assembly: AssemblyFileVersion( LT_VersionNumber.L_VER_FILEVERSION_DOT_STR  )]
#endif
