/*
 * The captureType for CaptureWindow: 1 captures only the client area, 2 the whole window.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652146-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureWindowType
{
CaptureClientArea = 1,
CaptureWindow = 2,
}
}
