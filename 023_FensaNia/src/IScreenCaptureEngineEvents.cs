/*
 * Declares the IDispatch event interface the engine raises into a client, with one member per
 * ScreenCaptureEngineEventsIDs value. OnCaptureInformation takes cancel by reference, so a value a
 * handler assigns is seen by the caller.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("016502A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureEngineEvents
{
[System.Runtime.InteropServices.DispId(
1)]
void OnCaptureInformation(ref bool cancel, FensaNia.ScreenCaptureInformation information, RalteRex.RasterImage image);
[System.Runtime.InteropServices.DispId(
2)]
void OnScreenCaptureHotkey(System.Windows.Forms.Keys hotkey);
[System.Runtime.InteropServices.DispId(
3)]
void OnScreenCaptureHelp(FensaNia.ScreenCaptureHelpType helpType, FensaNia.ScreenCaptureControlId controlId);
}
}
