/*
 * Lists the fill patterns a capture area can use, numbered 0 to 6 with Solid last.
 * ScreenCaptureExceptionCode has InvalidFillPattern.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652144-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureAreaFillPattern
{
Horizontal = 0,
Vertical = 1,
ForwardDiagonal = 2,
BackwardDiagonal = 3,
Cross = 4,
DiagonalCross = 5,
Solid = 6,
}
}
