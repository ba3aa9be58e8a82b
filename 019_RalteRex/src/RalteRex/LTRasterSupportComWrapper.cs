using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	#region Interfaces

#if LT_COMWRAPPER_INTERFACES // repeat of IRasterSupport in IRasterSupport.cs (public, IDispatch, own GUID), which is built instead
	[Guid("0165127A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	interface IRasterSupport
	{
		bool KernelExpired { get; }
		RasterKernelType KernelType { get; }
		void Unlock(RasterSupportType support, [MarshalAs(UnmanagedType.BStr)] string key);
		bool IsLocked(RasterSupportType support);
	}
#endif

	#endregion

	#region Classes

	/// <summary>
	/// Has no wrapped instance; every member forwards to static toolkit members. All instances
	/// therefore share one licence and unlock state for the process.
	/// </summary>
	[Guid("0165127A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasSupport")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RasterSupport : ObjectSafety, IRasterSupport
	{
		public RasterSupport()
		{
		}

		#region IRasterSupport Members

		bool IRasterSupport.KernelExpired
		{
			get { return Leadtools.RasterSupport.KernelExpired; }
		}

		RasterKernelType IRasterSupport.KernelType
		{
			get { return (RalteRex.RasterKernelType)Leadtools.RasterSupport.KernelType; }
		}

		/// <summary>
		/// The key arrives as a BSTR and is passed through unchanged. Any failure the toolkit
		/// raises goes back to the COM caller.
		/// </summary>
		void IRasterSupport.Unlock(RasterSupportType support, string key)
		{
			Leadtools.RasterSupport.Unlock((Leadtools.RasterSupportType)support, key);
		}

		bool IRasterSupport.IsLocked(RasterSupportType support)
		{
			return Leadtools.RasterSupport.IsLocked((Leadtools.RasterSupportType)support);
		}

		#endregion
	}

	#endregion

}
