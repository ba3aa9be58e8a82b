/*
 * Lists outline line styles, numbered from Solid at 0 to DashDotDot at 4.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652143-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureAreaLineStyle
{
Solid = 0,
Dash = 1,
Dot = 2,
DashDot = 3,
DashDotDot = 4,
}
}
