/*
 * The delegate has the same parameters as IScreenCaptureEngineEvents.OnScreenCaptureHelp, and
 * ScreenCaptureHelpType numbers the four dialog kinds from 1.
 */
namespace FensaNia
{
public delegate void ScreenCaptureHelpCallbackDelegate(FensaNia.ScreenCaptureHelpType helpType, FensaNia.ScreenCaptureControlId controlId);
[System.Runtime.InteropServices.Guid("01652149-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureHelpType
{
SetCaptureOptions = 1,
CaptureAreaOptions = 2,
CaptureObjectOptions = 3,
CaptureFromExe = 4,
}
}
