using System;
using Leadtools.Internal;

/// <summary>
/// The animation calls of the display container and the file-redirection call that the managed classes use.
/// </summary>
internal partial class Module1
{
	internal static unsafe int L_DispContainerIsCellAnimated(void* hCon, int nCellIndex, uint uFlags)
	{
		return DispContainerExports.L_DispContainerIsCellAnimated(hCon, nCellIndex, uFlags);
	}

	internal static unsafe int L_DispContainerStartAnimation(void* hCon, int nCellIndex, int nStartFrame, int nFrameCount, int bAllSubCells, uint uFlags)
	{
		return DispContainerExports.L_DispContainerStartAnimation(hCon, nCellIndex, nStartFrame, nFrameCount, bAllSubCells, uFlags);
	}

	// The internal restart after a setting changed: the same start as the public one.
	internal static unsafe int DispContainerStartAnimation(void* hCon, int nCellIndex, int nStartFrame, int nFrameCount, int bAllSubCells, uint uFlags)
	{
		return L_DispContainerStartAnimation(hCon, nCellIndex, nStartFrame, nFrameCount, bAllSubCells, uFlags);
	}

	internal static unsafe int L_DispContainerStopAnimation(void* hCon, int nCellIndex, uint uFlags)
	{
		return DispContainerExports.L_DispContainerStopAnimation(hCon, nCellIndex, uFlags);
	}

	internal static unsafe int L_IntDispContainerStopAnimation(void* hCon, int nCellIndex, uint uFlags)
	{
		return L_DispContainerStopAnimation(hCon, nCellIndex, uFlags);
	}

	// Zero for every routine clears the redirection.
	internal static unsafe int L_RedirectIO(nint pfnOpen, nint pfnRead, nint pfnWrite, nint pfnSeek, nint pfnClose, nint pUserData)
	{
		return LtKrnExports.L_RedirectIO((void*)pfnOpen, (void*)pfnRead, (void*)pfnWrite, (void*)pfnSeek, (void*)pfnClose, (void*)pUserData);
	}
}
