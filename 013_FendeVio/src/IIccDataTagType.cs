/*
 * Wraps one IccData as a tag. The data is given to Ctor or set through Data, with shared tag
 * members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccDataTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccDataTagType
	{
      [DispId(1)]
      void Ctor(IccData data);

      /// <summary>
      /// DispId 2 is skipped here, as in the chromaticity and curve tag interfaces.
      /// </summary>
      [DispId(3)]
      IccData Data { get; set; }

      [DispId(4)]
      string ToString();
      [DispId(5)]
      IIccTagTypeBase IccTagTypeBase { get; }
	}
}
