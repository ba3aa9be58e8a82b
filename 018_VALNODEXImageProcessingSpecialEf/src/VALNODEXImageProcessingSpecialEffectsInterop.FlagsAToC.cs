/*
 * Declares COM-visible flag enums for the aging, bend, bricks-texture and canvas commands, each
 * with a fixed GUID. Nonzero members are powers of two that combine with |, and warning CS1591 for
 * missing XML comments is turned off.
 */
#pragma warning disable 1591
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;
namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[ComVisible(true), Guid("016520C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AgingCommandFlags
	{
		AddVerticalScratch = 1,
		AddHorizontalScratch = 2,
		/// <summary>
		/// ScratchInverse, DustInverse, PitsInverse and AddNothing all equal 0, so &amp; cannot
		/// test for them; each only names a bit left unset.
		/// </summary>
		ScratchInverse = 0,
		AddDust = 4,
		DustInverse = 0,
		AddPits = 8,
		PitsInverse = 0,
		ScratchColor = 16,
		DustColor = 32,
		PitsColor = 64,
		AddNothing = 0
	}

	[ComVisible(true), Guid("016520C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum BendCommandFlags
	{
		Repeat = 1,
		NoChange = 2,
		Normal = 0,
		WithoutRotate = 16,
		Rotate = 0,
		Color = 0,
		Horizontal = 256,
		Vertical = 512
	}

	[ComVisible(true), Guid("016520C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum BricksTextureCommandFlags
	{
		SmoothedOutEdges = 1,
		SmoothedInEdges = 2,
		ColoredMortar = 16,
		TransparentMortar = 0,
		SolidEdges = 0,
		None = 0
	}

	[ComVisible(true), Guid("016520C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum CanvasCommandFlags
	{
		TileFit = 0,
		TileShift = 16,
		ResizeNormal = 0,
		ResizeResample = 2,
		ResizeBicubic = 4
	}
}
