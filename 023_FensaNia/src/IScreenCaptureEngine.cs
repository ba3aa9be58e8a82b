/*
 * Declares the late-bound COM contract of the capture engine, whose members are called through
 * IDispatch by DispId rather than by vtable slot. Most capture methods take a
 * ScreenCaptureInformation describing the capture and return a RalteRex.RasterImage. The three
 * options types flow in a loop. The engine exposes defaults, a ShowCapture*OptionsDialog method
 * takes an options object and returns a new one, and that result can be passed to CaptureOptions,
 * CaptureArea or CaptureSelectedObject. Events in IScreenCaptureEngineEvents are switched on and
 * off one at a time through EnableEvent and DisableEvent.
 */
namespace FensaNia
{
/// <summary>
/// The GUID and each member's DispId are what COM and script clients bind to, so changing or
/// reusing one breaks clients already written against them.
/// </summary>
[System.Runtime.InteropServices.Guid("016502A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureEngine
{
[System.Runtime.InteropServices.DispId(
2)]
bool IsCaptureActive {   get; }
[System.Runtime.InteropServices.DispId(
3)]
FensaNia.ScreenCaptureObjectOptions DefaultCaptureObjectOptions {   get; }
[System.Runtime.InteropServices.DispId(
4)]
FensaNia.ScreenCaptureAreaOptions DefaultCaptureAreaOptions {   get; }
[System.Runtime.InteropServices.DispId(
5)]
FensaNia.ScreenCaptureOptions CaptureOptions {   get; set; }
[System.Runtime.InteropServices.DispId(
6)]
void Startup();
[System.Runtime.InteropServices.DispId(
7)]
void Shutdown();
/// <summary>
/// captureType chooses between the client area and the whole window. The handle is an int, so it
/// crosses IDispatch as a 32-bit value rather than as an IntPtr.
/// </summary>
[System.Runtime.InteropServices.DispId(
8)]
RalteRex.RasterImage CaptureWindow(int windowHandle, FensaNia.ScreenCaptureWindowType captureType, FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
9)]
RalteRex.RasterImage CaptureActiveWindow(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
10)]
RalteRex.RasterImage CaptureActiveClient(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
11)]
RalteRex.RasterImage CaptureWallpaper(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
12)]
RalteRex.RasterImage CaptureFullScreen(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
13)]
RalteRex.RasterImage CaptureMenuUnderCursor(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
14)]
RalteRex.RasterImage CaptureWindowUnderCursor(FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
15)]
RalteRex.RasterImage CaptureSelectedObject(FensaNia.ScreenCaptureObjectOptions captureObjectOptions, FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
16)]
RalteRex.RasterImage CaptureArea(FensaNia.ScreenCaptureAreaOptions captureAreaOptions, FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
17)]
RalteRex.RasterImage CaptureMouseCursor(RalteRex.RasterColor fillColor, FensaNia.ScreenCaptureInformation captureInformation);
[System.Runtime.InteropServices.DispId(
18)]
void StopCapture();
/// <summary>
/// flags is a ScreenCaptureDialogFlags bit set whose members name context help for each dialog
/// kind, and help requests arrive through OnScreenCaptureHelp.
/// </summary>
[System.Runtime.InteropServices.DispId(
19)]
FensaNia.ScreenCaptureOptions ShowCaptureOptionsDialog(int owner, FensaNia.ScreenCaptureDialogFlags flags, FensaNia.ScreenCaptureOptions captureOptions);
[System.Runtime.InteropServices.DispId(
20)]
FensaNia.ScreenCaptureAreaOptions ShowCaptureAreaOptionsDialog(int owner, FensaNia.ScreenCaptureDialogFlags flags, FensaNia.ScreenCaptureAreaOptions captureAreaOptions, bool useDefault);
[System.Runtime.InteropServices.DispId(
21)]
FensaNia.ScreenCaptureObjectOptions ShowCaptureObjectOptionsDialog(int owner, FensaNia.ScreenCaptureDialogFlags flags, FensaNia.ScreenCaptureObjectOptions captureObjectOptions, bool useDefault);
[System.Runtime.InteropServices.DispId(
22)]
RalteRex.RasterImage ShowCaptureFromExeDialog(string fileName, RalteRex.RasterColor transparentColor, FensaNia.ScreenCaptureResourceType resourceType, FensaNia.ScreenCaptureFromExeDialogType dialogType, FensaNia.ScreenCaptureDialogFlags flags, FensaNia.ScreenCaptureInformation captureInformation);
/// <summary>
/// GetResourcesCount takes the same file name and ScreenCaptureResourceType pair as this method.
/// </summary>
[System.Runtime.InteropServices.DispId(
23)]
RalteRex.RasterImage CaptureFromExe(string fileName, FensaNia.ScreenCaptureResourceType resourceType, string resourceId, bool captureByIndex, RalteRex.RasterColor backgroundColor);
[System.Runtime.InteropServices.DispId(
24)]
int GetResourcesCount(string fileName, FensaNia.ScreenCaptureResourceType resourceType);
[System.Runtime.InteropServices.DispId(
25)]
void SetCaptureHotkeyCallback();
[System.Runtime.InteropServices.DispId(
26)]
void Dispose();
/// <summary>
/// The event ids passed here start at 0, while the matching event members carry DispIds starting at
/// 1, so the two numberings are not interchangeable.
/// </summary>
[System.Runtime.InteropServices.DispId(
27)]
void EnableEvent(FensaNia.ScreenCaptureEngineEventsIDs EventNameStringId);
[System.Runtime.InteropServices.DispId(
28)]
void DisableEvent(FensaNia.ScreenCaptureEngineEventsIDs EventNameStringId);
}
}
