/*
 * Success is the only positive code. Every failure is negative, running from -313 down to -340
 * with some numbers unassigned, so any value below zero here denotes a failure.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("0165214B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureExceptionCode
{
Success = 1,
NoMenu = -340,
DelayLessThanZero = -339,
StringIdNotDefined = -338,
CannotCaptureWindow = -337,
NoActiveWindow = -336,
InvalidResourceIndex = -335,
Invalid32BitExeOrDll = -333,
FileAccessFailed = -332,
ZeroAreaSize = -331,
InvalidInfoWindowSize = -330,
InvalidInfoWindowPosition = -329,
InvalidLineStyle = -328,
InvalidFillPattern = -327,
NoOptionStructure = -326,
InvalidAreaType = -325,
HotkeyConflictsWithCancelKey = -324,
InvalidInterval = -323,
InvalidCount = -322,
InvalidDelay = -321,
StillInProcess = -320,
CannotCreateHotkeyWindow = -313,
}
}
