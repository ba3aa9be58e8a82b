/*
 * Gives Module1's start-up and shutdown code the fields and helpers it refers to, with the native
 * steps as constant answers or empty bodies. HasNative and HasPerProcess return false, so nothing
 * native is set up, and InitializeLanguageSupportCore only sets initialized to 1. Unloading
 * reaches .NET through RegisterModuleUninitializer, which subscribes to the current AppDomain's
 * DomainUnload. The module lock is a GCHandle whose raw pointer sits in lockHandle from
 * StoreLockObject until FreeLock.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's start-up state and helpers that the C++ runtime code of Module1.cs reads and calls. This build has no
/// native part, so there is nothing native to initialise or run at exit; the lock and the exit lists work as written.
/// </summary>
internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	/// <summary>
	/// Defaults to __uninitialized, the first enum member, until start-up code assigns it.
	/// </summary>
	internal static __enative_startup_state __native_startup_state;
	internal static bool initializedNative, initializedPerProcess, initializedNativeFromCctor, nativeRuntimeInitialized, isDefaultDomain;
	/// <summary>
	/// All of these start at 0; in this part, InitializeLanguageSupportCore is the only writer of
	/// any of them, and it sets initialized to 1.
	/// </summary>
	internal static int initialized, uninitialized, domainCount, lockReferenceCount;
	internal static Progress.State vtablesProgress, nativeProgress, perProcessProgress, perAppDomainProgress;
	internal static unsafe void* lockHandle;
	/// <summary>
	/// Each exit list is a begin/end pair of pointers into an array of function pointers; both stay
	/// null until start-up code fills them.
	/// </summary>
	internal static unsafe delegate*<void>* exitListBegin, exitListEnd, __onexitbegin_app_domain, __onexitend_app_domain;
	internal static uint exitListSize, __exit_list_size_app_domain;

	internal static bool HasNative() { return false; }
	internal static bool HasPerProcess() { return false; }
	internal static void InitializeDefaultAppDomainCore() { }
	internal static unsafe void InitializeLanguageSupportCore(LanguageSupport* support) { initialized = 1; }
	/// <summary>
	/// Each call adds another DomainUnload subscription, so registering the same handler twice runs
	/// it twice.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
	internal static void _app_exit_callback() { }
	internal static void _exit_callback() { }
	internal static void _cexit() { }
	internal static void UninitializeDefaultDomain() { }
	internal static void ThrowModuleLoadException(string message, Exception innerException) { throw new TypeLoadException(message, innerException); }
	/// <summary>
	/// The new exception carries the message of nestedException but chains innerException, so
	/// nestedException itself is not attached.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) { throw new TypeLoadException(nestedException.Message, innerException); }
	internal static unsafe void* _encode_pointer(void* p) { return p; }
	/// <summary>
	/// Frees with Marshal.FreeHGlobal, so any pointer passed here must come from
	/// Marshal.AllocHGlobal.
	/// </summary>
	internal static unsafe void delete(void* p) { Marshal.FreeHGlobal((IntPtr)p); }

	/// <summary>
	/// The normal GCHandle keeps the object alive until FreeLock. Store again only after FreeLock,
	/// because a new store overwrites the only copy of the old handle.
	/// </summary>
	internal static unsafe void StoreLockObject(object value) { lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer(); }
	/// <summary>
	/// Returns null before the first store and after FreeLock, since both leave lockHandle null.
	/// </summary>
	internal static unsafe object GetLockObject() { return lockHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target; }
	/// <summary>
	/// Needs a stored handle: with lockHandle null, GCHandle.FromIntPtr receives IntPtr.Zero and
	/// throws.
	/// </summary>
	internal static unsafe void FreeLock() { GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free(); lockHandle = null; }

	internal static double fabs(double x) { return Math.Abs(x); }
	/// <summary>
	/// These are wide-character Win32 entry points, so every char* argument must be a
	/// null-terminated UTF-16 string. DeleteFileW and CopyFileW return nonzero on success, and
	/// CopyFileW fails when bFailIfExists is nonzero and the target already exists.
	/// </summary>
	[DllImport("kernel32.dll")] internal static extern unsafe int DeleteFileW(char* lpFileName);
	[DllImport("kernel32.dll")] internal static extern unsafe int CopyFileW(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists);
	[DllImport("user32.dll")] internal static extern unsafe int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam);
	[DllImport("user32.dll")] internal static extern unsafe int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType);
}

// The C++ runtime's start-up types.
internal struct Progress { internal enum State { NotStarted, Started, Finished } }
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
internal struct StringRoot { private IntPtr handle; }
internal struct LanguageSupport { private StringRoot message; }
internal class ThisModule { }

// Native holders of a managed object: one GCHandle each (written and read through *(IntPtr*)).
internal struct MedicalViewerRoot { private IntPtr handle; }
/// <summary>
/// Each wrapper adds no field, so a pointer to a thunk, to its holder or to its root addresses the
/// same single IntPtr.
/// </summary>
internal struct MedicalViewerHolder { private MedicalViewerRoot root; }
internal struct MedicalViewerThunk { private MedicalViewerHolder holder; }
internal struct AnnStreamRedirectsRoot { private IntPtr handle; }
internal struct AnnStreamRedirectHolder { private AnnStreamRedirectsRoot root; }
internal struct AnnStreamRedirectThunk { private AnnStreamRedirectHolder holder; }
