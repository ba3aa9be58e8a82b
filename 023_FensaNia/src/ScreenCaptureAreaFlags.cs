/*
 * Each member other than None is a single bit, so flags combine with bitwise OR. For example,
 * IncludeCursor | ShowCaptureSize is 2 | 32 = 34.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652142-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureAreaFlags
{
None = 0,
ShowDrawCursor = 1,
IncludeCursor = 2,
EnableKeyboard = 4,
ShowOpaqueText = 8,
ShowCursorPosition = 16,
ShowCaptureSize = 32,
ShowInfoWindow = 64,
SensitiveInfoWindow = 128,
ImageWithRegion = 256,
UseDefaultValues = 512,
}
}
