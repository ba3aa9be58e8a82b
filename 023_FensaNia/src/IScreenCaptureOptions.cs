/*
 * Holds engine-wide capture settings, read and replaced through
 * IScreenCaptureEngine.CaptureOptions and returned by ShowCaptureOptionsDialog. They cover the
 * timing values, the hotkey and cancel key, and two cursors.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("016502AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureOptions
{
[System.Runtime.InteropServices.DispId(
1)]
bool OptimizedHotkey {   get; set; }
/// <summary>
/// ScreenCaptureExceptionCode has members named InvalidInterval, InvalidCount, InvalidDelay and
/// DelayLessThanZero for these three ints.
/// </summary>
[System.Runtime.InteropServices.DispId(
2)]
int Interval {   get; set; }
[System.Runtime.InteropServices.DispId(
3)]
int Count {   get; set; }
[System.Runtime.InteropServices.DispId(
4)]
int Delay {   get; set; }
/// <summary>
/// Hotkey and CancelKey share the Keys type, and ScreenCaptureExceptionCode has a member named
/// HotkeyConflictsWithCancelKey.
/// </summary>
[System.Runtime.InteropServices.DispId(
5)]
System.Windows.Forms.Keys CancelKey {   get; set; }
[System.Runtime.InteropServices.DispId(
6)]
System.Windows.Forms.Keys Hotkey {   get; set; }
[System.Runtime.InteropServices.DispId(
7)]
RalteRex.Cursors StatusCursor {   get; set; }
[System.Runtime.InteropServices.DispId(
8)]
RalteRex.Cursors Cursor {   get; set; }
[System.Runtime.InteropServices.DispId(
9)]
FensaNia.ScreenCaptureOptions Empty {   get; }
}
}
