/*
 * Holds settings for CaptureSelectedObject, covering the selection cursor, border width, keyboard
 * use and inversion. DefaultCaptureObjectOptions supplies them, and ShowCaptureObjectOptionsDialog
 * returns a new set.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("016502AB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureObjectOptions
{
[System.Runtime.InteropServices.DispId(
1)]
RalteRex.Cursors SelectCursor {   get; set; }
[System.Runtime.InteropServices.DispId(
2)]
int BorderWidth {   get; set; }
[System.Runtime.InteropServices.DispId(
3)]
bool EnableKeyboard {   get; set; }
[System.Runtime.InteropServices.DispId(
4)]
bool Invert {   get; set; }
/// <summary>
/// Read-only, and typed as the concrete ScreenCaptureObjectOptions rather than this interface.
/// </summary>
[System.Runtime.InteropServices.DispId(
5)]
FensaNia.ScreenCaptureObjectOptions Empty {   get; }
}
}
