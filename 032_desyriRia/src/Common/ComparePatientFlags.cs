/*
 * Bit flags recording which patient fields matched. Each IstLeer value adds a high bit, e.g.
 * NameIstLeerGleich = 1024 + 4. NonIstLeerFlagsMask (0xFF) strips that bit, leaving NameGleich.
 */
using System;
namespace de.syriRia.Common
{
	[Flags]
    public enum ComparePatientFlags : int
	{
		None					= 0x0000,
		InterneIDGleich			= 0x0001,
		ExterneIDGleich			= 0x0002,
		NameGleich				= 0x0004,
		VornameGleich			= 0x0008,
		GeburtsdatumGleich		= 0x0010,
		GeschlechtGleich		= 0x0020,

		NonIstLeerFlagsMask		= 0x00FF,

		ExterneIDIstLeerGleich	= (512 + ExterneIDGleich),
		NameIstLeerGleich		= (1024 + NameGleich),
		VornameIstLeerGleich	= (2048 + VornameGleich),
		GeburtsdatumIstLeerGleich = (4096 + GeburtsdatumGleich),

		/// <summary>
		/// Composites are sums of single bits, e.g. PNVG = 2 + 4 + 8 + 16 = 30.
		/// </summary>
		PNVG = 30,
		PNG = 22,
		PVG = 26,
		PNV = 14,
		PN = 6,
		P = 2,
		NVG = 28,
		NG = 20,
		NV = 12,
		PG = 18,

		NVLGL = 6172
	}
}
