using System;
namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// Video Format Flags
	/// </summary>
	[Flags]
	public enum TVFormat : int
	{
		/// <summary>
		/// Each standard has its own bit, so several can be ORed; for example PAL_B | PAL_G gives
		/// 0x50. None (0) means no standard.
		/// </summary>
		None = 0,
		NTSC_M = 0x1,
		NTSC_M_J = 0x2,
		NTSC_433 = 0x4,
		/// <summary>
		/// The bits from 0x8 to 0x10 are not used; PAL starts at bit 4.
		/// </summary>
		PAL_B = 0x10,
		PAL_D = 0x20,
		PAL_G = 0x40,
		PAL_H = 0x80,
		PAL_I = 0x100,
		PAL_M = 0x200,
		PAL_N = 0x400,
		PAL_60 = 0x800,
		SECAM_B = 0x1000,
		SECAM_D = 0x2000,
		SECAM_G = 0x4000,
		SECAM_H = 0x8000,
		SECAM_K = 0x10000,
		SECAM_K1 = 0x20000,
		SECAM_L = 0x40000,
		SECAM_L1 = 0x80000,
		/// <summary>
		/// Bit 20, the highest one defined.
		/// </summary>
		PAL_N_COMBO = 0x100000,
	}


	/// <summary>
	/// Defines the video device dialog to be shown.
	/// </summary>
	public enum VideoDialogPage
	{
		/// <summary>
		/// Device is 0; the other pages follow in order from 1 to 4.
		/// </summary>
		Device = 0,
		Encoder,
		Multiplexer,
		Sink,
		AudioLayer
	}

	/// <summary>
	/// Defines the supported drive types of a video device.
	/// </summary>
	public enum VideoDriverTypeConstants
	{
		/// <summary>
		/// WDM is 0, so it is the default driver type.
		/// </summary>
		WDM = 0,
		VideoForWindows
	}


}
