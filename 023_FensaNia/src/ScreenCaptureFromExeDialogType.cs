/*
 * Chooses the ShowCaptureFromExeDialog layout: 0 for TabView, 1 for TreeView.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652148-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureFromExeDialogType
{
TabView = 0,
TreeView = 1,
}
}
