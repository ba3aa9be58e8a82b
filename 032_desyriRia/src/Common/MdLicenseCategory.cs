/*
 * License category flags; None is 0 and every other member is a single distinct bit, so one
 * license value can carry several categories combined with OR.
 */
using System;

namespace de.syriRia.Common
{
	[Flags]
	public enum MdLicenseCategory
	{
		None               = 0x0000,
		Connection         = 0x0001,
		Counting           = 0x0002,
		Bound              = 0x0004,
		StrictlyBound      = 0x0008,
		LicenseExtension   = 0x0010,
		System             = 0x0020,
		Increasing         = 0x0040,
		Combination        = 0x0080,
		ReplacesModule     = 0x0100,
		Satellite          = 0x0200,
		ConnectionNonBasis = 0x0400,
		ModuleDepended     = 0x0800,
		DicomDevice        = 0x1000
	}
}
