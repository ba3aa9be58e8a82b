/*
 * Wraps one IccDateTime as a tag. The value is passed to Ctor or set through DateTime.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccDateTimeTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccDateTimeTagType
	{

      [DispId(1)]
      void Ctor(IccDateTime dateTime);

      /// <summary>
      /// Unlike IIccCurveTagType and IIccDataTagType, this interface has no IccTagTypeBase member,
      /// and DispId 2 is unused.
      /// </summary>
      [DispId(3)]
      IccDateTime DateTime { get; set; }

      [DispId(4)]
      string ToString();
	}
}
