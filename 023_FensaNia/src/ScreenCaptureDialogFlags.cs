/*
 * One bit per dialog kind, so context help for several kinds can be combined. For example, 1 | 4 =
 * 5 covers SetCaptureOptions and CaptureObjectOptions.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652147-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureDialogFlags
{
None = 0,
SetCaptureOptionsContextHelp = 1,
CaptureAreaOptionsContextHelp = 2,
CaptureObjectOptionsContextHelp = 4,
CaptureFromExeContextHelp = 8,
}
}
