/*
 * Declares Windows interop: user32 calls, a window message constant, a mouse cursor stack, the
 * structured storage COM interface with ole32 entry points to test and open compound files, and
 * sequential-layout structs for common-controls setup and process creation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace de.syriRia.Windows
{
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This overload takes the message as an IntPtr instead of a uint; both bind to the same
        /// user32 export.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, IntPtr msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
    }

    public enum WindowMessages : uint
    {
        WM_SETREDRAW = 0x000B,
    }

    /// <summary>
    /// Stack of mouse cursors: PushAndSet shows a cursor, Pop restores the one before.
    /// </summary>
    public static class MouseCursor
    {
        /// <summary>
        /// The stack is static and shared by all callers, so each push and pop locks on the stack
        /// itself.
        /// </summary>
        private static readonly Stack<Cursor> sCursors = new Stack<Cursor>();

        public static void PushAndSet(Cursor cursor)
        {
            lock (sCursors)
            {
                // The current cursor is saved before the new one is set, so a matching Pop
                // restores exactly that cursor.
                sCursors.Push(Cursor.Current);
                Cursor.Current = cursor;
            }
        }

        public static void Pop()
        {
            lock (sCursors)
            {
                // Pop on an empty stack does nothing, so an extra Pop leaves the current cursor as
                // it is.
                if (sCursors.Count > 0)
                    Cursor.Current = sCursors.Pop();
            }
        }
    }

    [Flags]
    public enum STGM : int
    {
        /// <summary>
        /// READ is zero and adds no bit, so READ | SHARE_DENY_WRITE equals 0x20.
        /// </summary>
        READ = 0x00000000,
        SHARE_DENY_WRITE = 0x00000020,
    }

    /// <summary>
    /// The OLE structured storage interface (only Stat is called; the slots before it are kept in
    /// vtable order).
    /// </summary>
    [ComImport, Guid("0000000b-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStorage
    {
        /// <summary>
        /// The methods must stay in vtable order. Removing or reordering any slot before Stat would
        /// make Stat call a different native method. Because the methods return void, a failing
        /// HRESULT surfaces as an exception.
        /// </summary>
        void CreateStream(string pwcsName, int grfMode, int reserved1, int reserved2, out IStream ppstm);
        void OpenStream(string pwcsName, IntPtr reserved1, int grfMode, int reserved2, out IStream ppstm);
        void CreateStorage(string pwcsName, int grfMode, int reserved1, int reserved2, out IStorage ppstg);
        void OpenStorage(string pwcsName, IStorage pstgPriority, int grfMode, IntPtr snbExclude, int reserved, out IStorage ppstg);
        void CopyTo(int ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest);
        void MoveElementTo(string pwcsName, IStorage pstgDest, string pwcsNewName, int grfFlags);
        void Commit(int grfCommitFlags);
        void Revert();
        void EnumElements(int reserved1, IntPtr reserved2, int reserved3, out IntPtr ppenum);
        void DestroyElement(string pwcsName);
        void RenameElement(string pwcsOldName, string pwcsNewName);
        void SetElementTimes(string pwcsName, ref System.Runtime.InteropServices.ComTypes.FILETIME pctime, ref System.Runtime.InteropServices.ComTypes.FILETIME patime, ref System.Runtime.InteropServices.ComTypes.FILETIME pmtime);
        void SetClass(ref Guid clsid);
        void SetStateBits(int grfStateBits, int grfMask);
        void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag);
    }

    public static class OLE
    {
        /// <summary>
        /// Returns the raw HRESULT instead of throwing, so callers must compare the returned code
        /// themselves.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        public static extern int StgIsStorageFile(string pwcsName);

        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        public static extern int StgOpenStorage(string pwcsName, IStorage pstgPriority, STGM grfMode, IntPtr snbExclude, int reserved, out IStorage ppstgOpen);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct INITCOMMONCONTROLSEX
    {
        public int dwSize;
        public int dwICC;

        public INITCOMMONCONTROLSEX(int icc)
        {
            // dwSize is the marshalled size of the struct: two ints, so 8 bytes.
            dwSize = Marshal.SizeOf(typeof(INITCOMMONCONTROLSEX));
            dwICC = icc;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SecurityAttributes
    {
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL.
        /// </summary>
        public bool bInheritHandle;
    }

    /// <summary>
    /// CharSet.Ansi makes the string fields marshal as pointers to ANSI strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct StartupInfo
    {
        /// <summary>
        /// No constructor fills cb, so the caller must set it to the marshalled size of the struct.
        /// </summary>
        public int cb;
        public string lpReserved;
        public string lpDesktop;
        public string lpTitle;
        public int dwX;
        public int dwY;
        public int dwXSize;
        public int dwYSize;
        public int dwXCountChars;
        public int dwYCountChars;
        public int dwFillAttribute;
        public int dwFlags;
        public short wShowWindow;
        public short cbReserved2;
        public IntPtr lpReserved2;
        public IntPtr hStdInput;
        public IntPtr hStdOutput;
        public IntPtr hStdError;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ProcessInfo
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public int dwProcessId;
        public int dwThreadId;
    }
}
