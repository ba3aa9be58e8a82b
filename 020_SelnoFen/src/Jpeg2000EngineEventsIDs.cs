/*
 * Declares a COM-visible enum that numbers the engine's save and load image events from zero.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01652257-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum 	Jpeg2000EngineEventsIDs
	{
		OnSaveImage = 0,
		OnLoadImage = 1,
	} 
}
