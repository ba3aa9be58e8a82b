/*
 * Identifies the dialog controls reported to OnScreenCaptureHelp and to
 * ScreenCaptureHelpCallbackDelegate, together with a ScreenCaptureHelpType.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("0165214A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureControlId
{
/// <summary>
/// Ok and Cancel use 1 and 2, while the rest lie between 27000 and 27092 in ascending but gapped
/// order, so a new member needs a value checked against all existing ones. Ok (1) and OkButton
/// (27084) are different values, as are Cancel (2) and CancelButton (27086), so a comparison
/// against one does not match the other.
/// </summary>
Ok = 1,
Cancel = 2,
DefaultButton = 27000,
Red = 27025,
ZoomCombo = 27026,
Green = 27027,
CheckShowAreaSize = 27028,
ResourceView = 27029,
CheckSensitiveInfoWindow = 27030,
Blue = 27031,
CheckShowInfoWindow = 27032,
CheckIncludeCursor = 27034,
ResourceTree = 27035,
CheckEnableKeyboard = 27036,
CheckShowCursorPosition = 27038,
Delay = 27040,
CheckEnableRegion = 27041,
Repeat = 27043,
InfoWindowWidth = 27045,
Browse = 27046,
Interval = 27048,
InfoWindowXCombo = 27050,
EditInfoWindowX = 27052,
Capture = 27053,
EditInfoWindowY = 27054,
SliderRedChannel = 27055,
EditInfoWindowWidth = 27056,
SliderGreenChannel = 27057,
EditInfoWindowHeight = 27058,
SliderBlueChannel = 27059,
ColorsButton = 27060,
Count = 27061,
CheckOpaqueText = 27062,
CheckShowDrawCursor = 27063,
StaticColors = 27065,
CheckUseCrossLinesCursor = 27067,
PreviousStatic = 27068,
InfoWindowYCombo = 27069,
TextRedChannel = 27070,
LineStyleCombo = 27071,
TextGreenChannel = 27072,
FillPatternCombo = 27073,
TextBlueChannel = 27074,
DrawCursorCombo = 27075,
FileName = 27076,
ColorsCombo = 27077,
Selection = 27078,
Hotkey = 27079,
AreaTypeCombo = 27080,
CaptureCursor = 27081,
InfoWindowHeight = 27082,
StatusCursor = 27083,
OkButton = 27084,
CancelKey = 27085,
CancelButton = 27086,
EditEllipseWidth = 27087,
EditEllipseHeight = 27088,
EditBorderWidth = 27089,
CheckInvertObject = 27090,
UseEsc = 27091,
ColorGroup = 27092,
}
}
