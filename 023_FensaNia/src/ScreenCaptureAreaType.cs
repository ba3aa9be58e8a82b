/*
 * Lists capture area shapes numbered from 1, so this enum's default value 0 matches no member.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652145-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureAreaType
{
Triangle = 1,
Rectangle = 2,
RoundRectangle = 3,
Ellipse = 4,
Polygon = 5,
Freehand = 6,
}
}
