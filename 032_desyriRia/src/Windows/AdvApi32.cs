/*
 * Holds Win32 interop: advapi32.dll imports for opening a process token and for starting a process
 * under a token. It also has flag enums for token access rights, device-mode field selection and
 * window hit-test results. The handle OpenProcessToken returns, opened with AccessRights values,
 * is the kind of token CreateProcessAsUser takes as hToken.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Windows
{
    /// <summary>
    /// Imports from Advanced Windows API.
    /// </summary>
    public static class AdvApi32
    {
        /// <summary>
        /// DesiredAccess takes AccessRights values OR-ed together, e.g. TokenQuery | TokenDuplicate
        /// = 0x8 | 0x2 = 0xA. Because SetLastError is true, on false the reason is read with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool OpenProcessToken(
            IntPtr ProcessHandle, 
            uint DesiredAccess, 
            out IntPtr TokenHandle); 

        /// <summary>
        /// CharSet.Ansi marshals every string parameter as ANSI. The structures go by ref so the
        /// native call can read them, and Win32 fills lpProcessInformation with the new process and
        /// thread. On false, Marshal.GetLastWin32Error gives the reason.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)] 
        public static extern bool CreateProcessAsUser( 
            IntPtr hToken, 
            string lpApplicationName, 
            string lpCommandLine, 
            ref SecurityAttributes lpProcessAttributes, 
            ref SecurityAttributes lpThreadAttributes, 
            bool bInheritHandle, 
            int dwCreationFlags, 
            IntPtr lpEnvrionment, 
            string lpCurrentDirectory, 
            ref StartupInfo lpStartupInfo, 
            ref ProcessInfo lpProcessInformation);     

    }

    /// <summary>
    /// These bits match the Win32 DEVMODE dmFields flags, which mark the device-mode members that
    /// hold valid values; they combine with |, e.g. DM_ORIENTATION | DM_COPIES = 0x101.
    /// </summary>
    [Flags]
    public enum FieldSelectionBits : long
    {
        DM_ORIENTATION          = 0x00000001,
        DM_PAPERSIZE            = 0x00000002,
        DM_PAPERLENGTH          = 0x00000004,
        DM_PAPERWIDTH           = 0x00000008,
        DM_SCALE                = 0x00000010,
        DM_POSITION             = 0x00000020,
        DM_NUP                  = 0x00000040,
        DM_DISPLAYORIENTATION   = 0x00000080,  
        DM_COPIES               = 0x00000100,
        DM_DEFAULTSOURCE        = 0x00000200,
        DM_PRINTQUALITY         = 0x00000400,
        DM_COLOR                = 0x00000800,
        DM_DUPLEX               = 0x00001000,
        DM_YRESOLUTION          = 0x00002000,
        DM_TTOPTION             = 0x00004000,
        DM_COLLATE              = 0x00008000,
        DM_FORMNAME             = 0x00010000,
        DM_LOGPIXELS            = 0x00020000,
        DM_BITSPERPEL           = 0x00040000,
        DM_PELSWIDTH            = 0x00080000,
        DM_PELSHEIGHT           = 0x00100000,
        DM_DISPLAYFLAGS         = 0x00200000,
        DM_DISPLAYFREQUENCY     = 0x00400000,
        DM_ICMMETHOD            = 0x00800000,
        DM_ICMINTENT            = 0x01000000,
        DM_MEDIATYPE            = 0x02000000,
        DM_DITHERTYPE           = 0x04000000,
        DM_PANNINGWIDTH         = 0x08000000,
        DM_PANNINGHEIGHT        = 0x10000000,
        DM_DISPLAYFIXEDOUTPUT   = 0x20000000
    }

        // Access Levels
    [Flags]
    public enum AccessRights : uint 
    {
        /// <summary>
        /// The composite rights are unions: TokenRead = 0x20000 | 0x8 = 0x20008, and TokenAllAccess
        /// = 0xF0000 | 0x1FF (the nine token bits) = 0xF01FF.
        /// </summary>
        StandardRightsRequired           = 0xF0000
    ,    StandardRightsRead               = 0x20000
    ,    TokenAssignPrimary               = 0x00001
    ,    TokenDuplicate                   = 0x00002
    ,    TokenImpersonate                 = 0x00004
    ,    TokenQuery                       = 0x00008
    ,    TokenQuerySource                 = 0x00010
    ,    TokenAdjustPrivileges            = 0x00020
    ,    TokenAdjustGroups                = 0x00040
    ,    TokenAdjustDefault               = 0x00080
    ,    TokenAdjustSessionid             = 0x00100
    ,    TokenRead                        = StandardRightsRead | TokenQuery
    ,    TokenAllAccess                   = StandardRightsRequired | TokenAssignPrimary |
                                          TokenDuplicate | TokenImpersonate | TokenQuery | 
                                          TokenQuerySource | TokenAdjustPrivileges | 
                                          TokenAdjustGroups | TokenAdjustDefault |
                                          TokenAdjustSessionid
    }

    /// <summary>
    /// Window hit-test codes as used by WM_NCHITTEST. Negative values mark error and transparent
    /// results, and 0 means no area.
    /// </summary>
    internal enum HitConstants
    {
        HTERROR = (-2),
        HTTRANSPARENT = (-1),
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
    }
}
