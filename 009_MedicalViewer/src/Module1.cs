/*
 * Bridges a native display library and managed code for the MedicalViewer module. A pointer-sized
 * slot at the start of each native block holds a GCHandle: a string for load errors, a
 * MedicalViewer for viewer callbacks, or an AnnStreamRedirects for annotation stream callbacks.
 * Module load counts app domains in domainCount and records a per-stage error message; unload
 * decrements the count, and the last domain tears down native state. A reference-counted Monitor
 * lock guards the at-exit lists. Native structures are registered with and removed from the
 * library's resource tracker, and small wrappers forward calls to its exports.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using Leadtools.Internal;
using Leadtools.Kernel.Annotations;
using Leadtools.MedicalViewer;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		// uint.MaxValue is the "not set" value, so any other reason value, including 0, counts as
		// being inside DllMain.
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		// Outside DllMain nothing restricts managed code.
		if (!IsInDllMain())
		{
			return true;
		}
		if (IsInVcclrit())
		{
			return true;
		}
		// Inside DllMain without a vcclrit reason, the answer is true only for reasons other than
		// 1 and 0. For example, reason 1 with the vcclrit reason at uint.MaxValue gives false.
		return !IsInProcessAttach() && !IsInProcessDetach();
	}

	internal static unsafe int DoNothing(void* cookie)
	{
		// The cookie is ignored and the result is always 0.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Native startup is still needed if the native part is present, not yet initialized, and native
	/// startup state is still uninitialized. It is also needed if the per-process part is present and
	/// not initialized. If native startup state has moved on, native startup is not repeated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (HasNative() && !initializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
			|| (HasPerProcess() && !initializedPerProcess);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializedNativeFromCctor()
	{
		return initializedNativeFromCctor;
	}

	internal static void ResetInitialized()
	{
		// DomainUnload does its work only while initialized is nonzero, so clearing it makes later
		// unload events do nothing.
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		// DomainUnload runs its body only if it swaps uninitialized from 0 to 1, so clearing it
		// lets the next unload event run the teardown again.
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetVtablesProgress()
	{
		vtablesProgress = Progress.State.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = Progress.State.NotStarted;
	}

	internal static void ResetPerProcessProgress()
	{
		perProcessProgress = Progress.State.NotStarted;
	}

	internal static void ResetPerAppDomainProgress()
	{
		perAppDomainProgress = Progress.State.NotStarted;
	}

	internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* support)
	{
		// The string root set here is what InitializeLanguageSupport reports if loading fails, so
		// the message names the stage that was running.
		SetStringRoot((StringRoot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultAppDomainCore();
	}

	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(LanguageSupport* support)
	{
		SetStringRoot((StringRoot*)support, "The C++ module failed to load during registration for the unload events.\n");
		// DomainUnload is registered with the module uninitializer, so domain unload reaches the
		// teardown in DomainUnload.
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	internal static void AppExit()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Tears down in order: the exit callback first, then native runtime shutdown only if it was
	/// started, then the flags are cleared. Resetting initializedNative, __native_startup_state and
	/// initializedPerProcess lets NeedsInitialization report true again afterwards. The cookie is
	/// ignored and the result is always 0.
	/// </summary>
	internal static unsafe int UninitializeDefaultDomainCallback(void* cookie)
	{
		_exit_callback();
		initializedNative = false;
		if (nativeRuntimeInitialized)
		{
			// _cexit is called only once per native start, because nativeRuntimeInitialized is
			// cleared right after it.
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeRuntimeInitialized = false;
		}
		initializedPerProcess = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// The body runs only after initialization has happened, and only for the first caller to
		// swap uninitialized from 0 to 1. Repeated or concurrent unload events for the same domain
		// are therefore skipped.
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			// With two loaded domains, the first unload takes domainCount from 2 to 1 and only
			// runs the app exit callback. The second takes it to 0 and also tears down the default
			// domain.
			bool last = Interlocked.Decrement(ref domainCount) == 0;
			_app_exit_callback();
			if (last)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void CleanupAfterFailure(LanguageSupport* support, Exception innerException)
	{
		// Undoes the domainCount increment made in InitializeLanguageSupport. It mirrors
		// DomainUnload, so a failed load does not leave the count too high.
		try
		{
			bool last = Interlocked.Decrement(ref domainCount) == 0;
			AppExit();
			if (last)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception exception)
		{
			// If cleanup itself throws, both the original load failure and the cleanup exception
			// are passed on together.
			ThrowNestedModuleLoadException(innerException, exception);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void InitializeLanguageSupport(LanguageSupport* support)
	{
		// Records whether domainCount was raised, so the catch block decrements it only when the
		// increment really happened.
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetStringRoot((StringRoot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally block of an empty try inside a constrained region.
			// The count and the counted flag are updated together, without interruption between
			// them.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				counted = true;
			}
			// Any exception from the core initialization is caught below.
			InitializeLanguageSupportCore(support);
		}
		catch (Exception exception)
		{
			if (counted)
			{
				CleanupAfterFailure(support, exception);
			}
			// The message comes from whatever string the root holds at the time of failure. Any
			// stage that calls SetStringRoot on this same block replaces the generic text set
			// above.
			ThrowModuleLoadException(GetStringRoot((StringRoot*)support), exception);
		}
	}

	/// <summary>
	/// The string root is the first part of the LanguageSupport block, which is why the pointer is
	/// cast rather than offset.
	/// </summary>
	internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* support)
	{
		ConstructStringRoot((StringRoot*)support);
		return support;
	}

	internal static unsafe void DestructLanguageSupport(LanguageSupport* support)
	{
		FreeStringRoot((StringRoot*)support);
	}

	[DebuggerStepThrough]
	internal static unsafe StringRoot* ConstructStringRoot(StringRoot* root)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return root;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeStringRoot(StringRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// After Free the slot is zeroed, so the block must be constructed again before
		// SetStringRoot or GetStringRoot is used.
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	[DebuggerStepThrough]
	internal static unsafe StringRoot* SetStringRoot(StringRoot* root, string t)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Replaces the target of the existing handle instead of allocating a new one, so repeated
		// stage messages reuse one handle.
		handle.Target = t;
		return root;
	}

	internal static unsafe string GetStringRoot(StringRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Returns null if no message was set since construction.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle()
	{
		// A null lockHandle means no handle is recorded, and the method returns null rather than a
		// boxed GCHandle.
		if (lockHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(lockHandle));
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static unsafe void InitializeLock(object value)
	{
		// Clears the stored handle pointer before storing the new lock object.
		lockHandle = null;
		StoreLockObject(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	internal static unsafe void AddLockReference()
	{
		// The first reference creates the lock object and restarts the count at 0. The increment
		// below then makes it 1.
		if (!IsLockInitialized())
		{
			object lockObject = new object();
			lockHandle = null;
			StoreLockObject(lockObject);
			lockReferenceCount = 0;
		}
		lockReferenceCount = lockReferenceCount + 1;
	}

	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		// Two AddLockReference calls give a count of 2. The second removal brings it to 0, and
		// only then is the lock freed.
		lockReferenceCount = lockReferenceCount - 1;
		if (lockReferenceCount == 0)
		{
			FreeLock();
		}
	}

	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		// Blocks until the lock is acquired. The lock object must already exist.
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;
		// Returns false only when there is no lock object. When one exists, Monitor.Enter waits
		// for it, so this can still block.
		if (IsLockInitialized())
		{
			Monitor.Enter(GetLockObject());
			entered = true;
		}
		return entered;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool exited = false;
		if (IsLockInitialized())
		{
			Monitor.Exit(GetLockObject());
			exited = true;
		}
		return exited;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddLockReferenceChecked()
	{
		AddLockReference();
		// Reports whether a lock object exists after the reference is added. Callers use this as
		// the condition for setting up their exit lists.
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	internal static void ReleaseLockReference()
	{
		lockReferenceCount = lockReferenceCount - 1;
		if (lockReferenceCount == 0)
		{
			FreeLock();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (AddLockReferenceChecked())
		{
			// Allocates 128 bytes for the process-wide exit list, and the size field is set to 32.
			// Begin and end point to the same place, so the list starts empty. Returns 1 only when
			// the lock reference check passed, otherwise 0.
			IntPtr block = Marshal.AllocHGlobal(128);
			exitListBegin = (delegate*<void>*)_encode_pointer(block.ToPointer());
			exitListEnd = exitListBegin;
			exitListSize = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		// Sets up the per-app-domain exit list in the same way as _initatexit_m. Unlike that
		// method, it returns 1 whether or not the lock check passed.
		if (AddLockReferenceChecked())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Uses the module that defines ThisModule, which is the module this code lives in.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		// The pointer value is taken as a metadata token, with its low 32 bits cast to int. It is
		// resolved against this module, and the method returns the native entry point of the
		// resolved method.
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
		IntPtr function = method.GetFunctionPointer();
		return (delegate*<void*>)function.ToPointer();
	}

	internal static unsafe L_HFILE__* AnnStreamOpen(char* pFile, int nMode, int nShare, void* pUserData)
	{
		// Native annotation stream callbacks pass a holder as user data. Its first slot holds a
		// GCHandle to the AnnStreamRedirects object, which receives the same arguments. The holder
		// must stay constructed for as long as native code can call back.
		return GetAnnStreamRedirects(ToAnnStreamRedirectHolder(pUserData)).Open(pFile, nMode, nShare, pUserData);
	}

	internal static unsafe uint AnnStreamRead(L_HFILE__* nFd, byte* pBuf, uint uCount, void* pUserData)
	{
		return GetAnnStreamRedirects(ToAnnStreamRedirectHolder(pUserData)).Read(nFd, pBuf, uCount, pUserData);
	}

	internal static unsafe uint AnnStreamWrite(L_HFILE__* nFd, byte* pBuf, uint uCount, void* pUserData)
	{
		return GetAnnStreamRedirects(ToAnnStreamRedirectHolder(pUserData)).Write(nFd, pBuf, uCount, pUserData);
	}

	internal static unsafe int AnnStreamSeek(L_HFILE__* nFd, int nPos, int nOrigin, void* pUserData)
	{
		return GetAnnStreamRedirects(ToAnnStreamRedirectHolder(pUserData)).Seek(nFd, nPos, nOrigin, pUserData);
	}

	internal static unsafe int AnnStreamClose(L_HFILE__* nFd, void* pUserData)
	{
		return GetAnnStreamRedirects(ToAnnStreamRedirectHolder(pUserData)).Close(nFd, pUserData);
	}

	internal static unsafe AnnStreamRedirects GetAnnStreamRedirects(AnnStreamRedirectHolder* holder)
	{
		// The holder's handle slot is at its start, so it is read directly as a redirects root.
		return GetAnnStreamRedirectsRoot((AnnStreamRedirectsRoot*)holder);
	}

	internal static unsafe AnnStreamRedirectHolder* ToAnnStreamRedirectHolder(void* userData)
	{
		return (AnnStreamRedirectHolder*)userData;
	}

	internal static unsafe AnnStreamRedirects GetAnnStreamRedirectsRoot(AnnStreamRedirectsRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Throws InvalidCastException if the handle's target is not an AnnStreamRedirects.
		return (AnnStreamRedirects)handle.Target;
	}

	internal static unsafe void CopyBytes(byte* dest, byte* src, uint count)
	{
		// Forwards the pointers and count unchanged to L_MemoryCopy.
		L_MemoryCopy(dest, src, count);
	}

	internal static unsafe void* L_MemoryCopy(void* dest, void* src, uint count)
	{
		return LtSystemExports.L_MemoryCopy(dest, src, count);
	}

	internal static unsafe MedicalViewerThunk* ConstructMedicalViewerThunk(MedicalViewerThunk* thunk, MedicalViewer receiver)
	{
		// Pins nothing: it stores a normal GCHandle to the viewer at the start of the thunk block.
		// The viewer stays reachable until DestructMedicalViewerThunk frees the handle.
		ConstructMedicalViewerHolder((MedicalViewerHolder*)thunk, receiver);
		return thunk;
	}

	internal static unsafe int CustomPaintThunk(HDC__* hMemDC, tagRECT* lpRect, int nCellIndex, int nSubCellIndex, void* pUserData)
	{
		// Every viewer thunk below follows the same pattern. It recovers the MedicalViewer from
		// the GCHandle stored at the start of pUserData, passes all arguments through unchanged,
		// and returns the viewer's result to the native caller.
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).CustomPaintCallback(hMemDC, lpRect, nCellIndex, nSubCellIndex, pUserData);
	}

	internal static unsafe int UserTagThunk(int nCellIndex, HDC__* hMemDC, tagRECT* lpRect, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).UserTagCallback(nCellIndex, hMemDC, lpRect, pUserData);
	}

	internal static unsafe int UserActionThunk(int nCellIndex, HBITMAPLIST__** phBitmapList, uint uCount, int nAction, uint uMessage, uint wParam, tagPOINT* ptMousePos, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).UserActionCallback(nCellIndex, phBitmapList, uCount, nAction, uMessage, wParam, ptMousePos, pUserData);
	}

	internal static unsafe int RegionCreatedThunk(HRGN__* hRgn, int nCellIndex, int nSubCellIndex, uint uOperation, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).RegionCreatedCallback(hRgn, nCellIndex, nSubCellIndex, uOperation, pUserData);
	}

	internal static unsafe int AnnotationClickedThunk(uint uMessage, int nX, int nY, int nCellIndex, int nSubCellIndex, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).AnnotationClickedCallback(uMessage, nX, nY, nCellIndex, nSubCellIndex, pUserData);
	}

	internal static unsafe int AnnotationCreatedThunk(int nCellIndex, int nSubCellIndex, uint uAnnotationType, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).AnnotationCreatedCallback(nCellIndex, nSubCellIndex, uAnnotationType, pUserData);
	}

	internal static unsafe int ActiveSubCellChangedThunk(int nCellIndex, int nSubCellIndex, int nPreviousSubCellIndex, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).ActiveSubCellChangedCallback(nCellIndex, nSubCellIndex, nPreviousSubCellIndex, pUserData);
	}

	internal static unsafe int MouseThunk(uint uMessage, tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).MouseCallBack(uMessage, pCellInfo, pUserData);
	}

	internal static unsafe int PrePaintThunk(tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).PrePaintCallBack(pCellInfo, pUserData);
	}

	internal static unsafe int PostPaintThunk(tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).PostPaintCallBack(pCellInfo, pUserData);
	}

	internal static unsafe int LowMemoryUsageThunk(int nCellIndex, uint* puFramesRequested, uint uLength, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).LowMemoryUsageCallBack(nCellIndex, puFramesRequested, uLength, pUserData);
	}

	internal static unsafe int RegionTransformThunk(HRGN__* hRgn, _RGNXFORM* pRgnXForm, int nCellIndex, int nSubCellIndex, void* pUserData)
	{
		// The region transform callback is handled by the viewer's DotNetCallBack method.
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).DotNetCallBack(hRgn, pRgnXForm, nCellIndex, nSubCellIndex, pUserData);
	}

	internal static unsafe int WindowLevelThunk(int nFrom, int nTo, int nLowBit, int nHighBit, uint crColorStart, uint crColorEnd, int nMin, int nMax, int nCellIndex, int nSubCellIndex, int nFactor, uint uFlags, void* pUserData, int bInitalize, double dCenter, double dWidth)
	{
		// Arguments are passed through in the native order, including bInitalize, dCenter and
		// dWidth.
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).WindowLevelDotNetCallBack(nFrom, nTo, nLowBit, nHighBit, crColorStart, crColorEnd, nMin, nMax, nCellIndex, nSubCellIndex, nFactor, uFlags, pUserData, bInitalize, dCenter, dWidth);
	}

	internal static unsafe int RemoveCellThunk(int nCellIndex, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).RemoveCellCallBack(nCellIndex, pUserData);
	}

	internal static unsafe int GenerateCellThunk(int nCellIndex, int nGeneratorIndex, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).GenerateCellCallBack(nCellIndex, nGeneratorIndex, pUserData);
	}

	internal static unsafe int GeneratorCreatedThunk(int nCellIndex, int nReferenceLineIndex, tagGENERATORREFERENCELINE* pReferenceLineProperties, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).GeneratorCreatedCallBack(nCellIndex, nReferenceLineIndex, pReferenceLineProperties, pUserData);
	}

	internal static unsafe int AnimationStartedThunk(int nCellIndex, void* pAnimationStartedUserData)
	{
		// The animation callbacks receive their holder under a differently named user-data
		// parameter, but resolve it the same way.
		return GetMedicalViewer(ToMedicalViewerHolder(pAnimationStartedUserData)).AnimationStartedCallBack(nCellIndex, pAnimationStartedUserData);
	}

	internal static unsafe int AnimationStoppedThunk(int nCellIndex, void* pAnimationStoppedUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pAnimationStoppedUserData)).AnimationStoppedCallBack(nCellIndex, pAnimationStoppedUserData);
	}

	internal static unsafe int ViewerScrollThunk(void* hCon, int nCurPos, void* pViewerScrollUserData)
	{
		// hCon is passed through untouched. Only the user-data pointer is used to find the viewer.
		return GetMedicalViewer(ToMedicalViewerHolder(pViewerScrollUserData)).ViewerScrollCallBack(hCon, nCurPos, pViewerScrollUserData);
	}

	internal static unsafe void DestructMedicalViewerHolder(MedicalViewerHolder* holder)
	{
		FreeMedicalViewerRoot((MedicalViewerRoot*)holder);
	}

	internal static void CheckReturnCode(int ret)
	{
		// Only the three listed return codes raise an exception. Any other value, success or
		// failure, returns silently.
		switch (ret)
		{
			case -318:
				throw new Exception("Medical Network Express capability is required");
			case -314:
				throw new Exception("Medical Express capability is required");
			case -13:
				throw new Exception("Invalid parameter passed");
		}
	}

	internal static unsafe void DestructMedicalViewerThunk(MedicalViewerThunk* thunk)
	{
		// Frees the GCHandle stored in the thunk. Native code must not invoke the viewer thunks
		// with this block afterwards.
		DestructMedicalViewerHolder((MedicalViewerHolder*)thunk);
	}

	internal static unsafe MedicalViewerHolder* ConstructMedicalViewerHolder(MedicalViewerHolder* holder, MedicalViewer receiver)
	{
		ConstructMedicalViewerRoot((MedicalViewerRoot*)holder, receiver);
		return holder;
	}

	internal static unsafe MedicalViewer GetMedicalViewer(MedicalViewerHolder* holder)
	{
		return GetMedicalViewerRoot((MedicalViewerRoot*)holder);
	}

	internal static unsafe MedicalViewerHolder* ToMedicalViewerHolder(void* userData)
	{
		return (MedicalViewerHolder*)userData;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeMedicalViewerRoot(MedicalViewerRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Frees the handle and zeroes the slot, so the viewer can be collected if nothing else
		// references it.
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	internal static unsafe MedicalViewerRoot* ConstructMedicalViewerRoot(MedicalViewerRoot* root, MedicalViewer t)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return root;
	}

	internal static unsafe MedicalViewer GetMedicalViewerRoot(MedicalViewerRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Throws InvalidCastException if the handle's target is not a MedicalViewer.
		return (MedicalViewer)handle.Target;
	}

	internal static unsafe tagDISPNUDGETOOLACTIONPROPS* TrackNudgeToolActionProps(int line, char* fileName, tagDISPNUDGETOOLACTIONPROPS* p)
	{
		// Registers the structure with the native resource tracker under RESOURCE_NEW, along with
		// the caller's line and file. A null pointer is skipped and returned as is, so the call
		// can wrap an allocation directly. The Track methods below repeat this for each structure
		// type.
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearNudgeToolActionProps(tagDISPNUDGETOOLACTIONPROPS* dest, int value, uint count)
	{
		// Passes value and count straight to L_MemorySet. The count is not derived from the
		// structure type. The other Clear methods work the same way.
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPROTATE3DPLANEACTIONPROPS* TrackRotate3DPlaneActionProps(int line, char* fileName, tagDISPROTATE3DPLANEACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearRotate3DPlaneActionProps(tagDISPROTATE3DPLANEACTIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPWLEVELACTIONPROPS* TrackWindowLevelActionProps(int line, char* fileName, tagDISPWLEVELACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearWindowLevelActionProps(tagDISPWLEVELACTIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPALPHAACTIONPROPS* TrackAlphaActionProps(int line, char* fileName, tagDISPALPHAACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearAlphaActionProps(tagDISPALPHAACTIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPOFFSETACTIONPROPS* TrackOffsetActionProps(int line, char* fileName, tagDISPOFFSETACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe tagDISPMAGACTIONPROPS* TrackMagnifyActionProps(int line, char* fileName, tagDISPMAGACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe tagDISPSTACKACTIONPROPS* TrackStackActionProps(int line, char* fileName, tagDISPSTACKACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe tagDISPSCALEACTIONPROPS* TrackScaleActionProps(int line, char* fileName, tagDISPSCALEACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearScaleActionProps(tagDISPSCALEACTIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPREGIONPROPS* TrackRegionProps(int line, char* fileName, tagDISPREGIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearRegionProps(tagDISPREGIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPANNOTATIONPROPS* TrackAnnotationProps(int line, char* fileName, tagDISPANNOTATIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void ClearAnnotationProps(tagDISPANNOTATIONPROPS* dest, int value, uint count)
	{
		L_MemorySet(dest, value, count);
	}

	internal static unsafe tagDISPOWNERACTIONPROPS* TrackOwnerActionProps(int line, char* fileName, tagDISPOWNERACTIONPROPS* p)
	{
		if (p != null)
		{
			L_ResourceAdd(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		return p;
	}

	internal static unsafe void UntrackAndDelete(int line, char* fileName, void* p)
	{
		if (p != null)
		{
			// The tracker entry is removed only for a non-null pointer, and delete is called in
			// both cases. This pairs with the Track methods above, using the same resource type.
			L_ResourceRemove(RESOURCE_TYPE.RESOURCE_NEW, p, line, fileName);
		}
		delete(p);
	}

	internal static unsafe void L_ResourceRemove(RESOURCE_TYPE type, void* handle, int line, char* fileName)
	{
		// The wrappers in this group forward their arguments unchanged to the native system
		// exports.
		LtSystemExports.L_ResourceRemove(type, handle, line, fileName);
	}

	internal static unsafe void L_MemorySet(void* dest, int c, uint count)
	{
		LtSystemExports.L_MemorySet(dest, c, count);
	}

	internal static unsafe void L_ResourceAdd(RESOURCE_TYPE type, void* handle, int line, char* fileName)
	{
		LtSystemExports.L_ResourceAdd(type, handle, line, fileName);
	}

	internal static unsafe AnnStreamRedirectThunk* ConstructAnnStreamRedirectThunk(AnnStreamRedirectThunk* thunk, AnnStreamRedirects receiver)
	{
		// Stores a normal GCHandle to the redirects object at the start of the thunk block. The
		// AnnStream callbacks read it back from there.
		ConstructAnnStreamRedirectHolder((AnnStreamRedirectHolder*)thunk, receiver);
		return thunk;
	}

	internal static unsafe void DestructAnnStreamRedirectHolder(AnnStreamRedirectHolder* holder)
	{
		FreeAnnStreamRedirectsRoot((AnnStreamRedirectsRoot*)holder);
	}

	internal static unsafe int SelectedCellsChangedThunk(int cellIndex, int* selectedCellsArray, int nCount, void* pUserData)
	{
		// Works like the other viewer thunks: selectedCellsArray and nCount reach the viewer as
		// the raw native pointer and length.
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).SelectedCellsChangedCallBack(cellIndex, selectedCellsArray, nCount, pUserData);
	}

	internal static unsafe int UIChangedThunk(int nAction, int nCellIndex, int nSubCellIndex, int nX, int nY, uint uState, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).UIChangedCallBack(nAction, nCellIndex, nSubCellIndex, nX, nY, uState, pUserData);
	}

	internal static unsafe int GeneratorClickedThunk(int nCellIndex, int nX, int nY, int nSubCellIndex, int nGeneratorIndex, void* pUserData)
	{
		return GetMedicalViewer(ToMedicalViewerHolder(pUserData)).GeneratorClickedCallBack(nCellIndex, nX, nY, nSubCellIndex, nGeneratorIndex, pUserData);
	}

	internal static unsafe void DestructAnnStreamRedirectThunk(AnnStreamRedirectThunk* thunk)
	{
		// Frees the redirects handle. Native annotation stream callbacks must not use this block
		// afterwards.
		DestructAnnStreamRedirectHolder((AnnStreamRedirectHolder*)thunk);
	}

	internal static unsafe AnnStreamRedirectHolder* ConstructAnnStreamRedirectHolder(AnnStreamRedirectHolder* holder, AnnStreamRedirects receiver)
	{
		ConstructAnnStreamRedirectsRoot((AnnStreamRedirectsRoot*)holder, receiver);
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeAnnStreamRedirectsRoot(AnnStreamRedirectsRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
		// Frees the handle and zeroes the slot, so the block must not be read through
		// GetAnnStreamRedirectsRoot until it is constructed again.
		handle.Free();
		*(IntPtr*)root = IntPtr.Zero;
	}

	internal static unsafe AnnStreamRedirectsRoot* ConstructAnnStreamRedirectsRoot(AnnStreamRedirectsRoot* root, AnnStreamRedirects t)
	{
		*(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return root;
	}

	internal static unsafe int L_AnnDestroy(void* hObject, uint uFlags)
	{
		// Forwards to the annotation library export and returns its status code unchanged.
		return LtAnnExports.L_AnnDestroy(hObject, uFlags);
	}

	internal static unsafe D3DXVECTOR3* ConstructVector3(D3DXVECTOR3* vector, float x, float y, float z)
	{
		// Writes x, y and z to the first three floats of the vector, in that order, and returns
		// the same pointer.
		float* components = (float*)vector;
		components[0] = x;
		components[1] = y;
		components[2] = z;
		return vector;
	}

	internal static unsafe int L_WinDeleteObject(void* ho, int line, char* fileName)
	{
		// Passes the caller's line and file through with the object pointer and returns the
		// export's result.
		return LtSystemExports.L_WinDeleteObject(ho, line, fileName);
	}

	internal static unsafe int L_DestroyBitmapList(HBITMAPLIST__* hList)
	{
		// The bitmap wrappers here pass their arguments unchanged to the kernel exports and return
		// the native status code. None of them call CheckReturnCode.
		return LtKrnExports.L_DestroyBitmapList(hList);
	}

	internal static unsafe int L_RemoveBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_RemoveBitmapListItem(hList, uIndex, pBitmap);
	}

	internal static unsafe int L_CopyBitmapHandle(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize)
	{
		return LtKrnExports.L_CopyBitmapHandle(pBitmapDst, pBitmapSrc, uStructSize);
	}
}
