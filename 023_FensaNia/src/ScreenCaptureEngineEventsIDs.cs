/*
 * Values passed to EnableEvent and DisableEvent, one per event member, numbered from 0.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("0165214C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureEngineEventsIDs
{
OnCaptureInformation = 0,
OnScreenCaptureHotkey = 1,
OnScreenCaptureHelp = 2,
}
}
