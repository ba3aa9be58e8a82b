/*
 * The delegate takes the same Keys value as OnScreenCaptureHotkey. ScreenCaptureResourceType gives
 * bitmaps, icons and cursors the single bits 1, 2 and 4.
 */
namespace FensaNia
{
public delegate void ScreenCaptureHotkeyDelegate(System.Windows.Forms.Keys hotkey);
[System.Runtime.InteropServices.Guid("01652140-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureResourceType
{
Bitmap = 1,
Icon = 2,
Cursor = 4,
}
}
