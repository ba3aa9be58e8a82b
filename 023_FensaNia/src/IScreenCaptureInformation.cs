/*
 * Describes one capture: its RalteRex.Rectangle area, its window handle, and for executable
 * resources the file name, resource id, index and ScreenCaptureResourceType. The engine's window,
 * screen, cursor, area and object capture methods take one, and OnCaptureInformation hands one to
 * handlers with the image.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("016502A9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureInformation
{
[System.Runtime.InteropServices.DispId(
2)]
string ExeName {   get; set; }
[System.Runtime.InteropServices.DispId(
3)]
string ResourceId {   get; set; }
[System.Runtime.InteropServices.DispId(
4)]
string Reserved {   get; }
[System.Runtime.InteropServices.DispId(
5)]
int Index {   get; set; }
[System.Runtime.InteropServices.DispId(
6)]
FensaNia.ScreenCaptureResourceType ResourceType {   get; set; }
[System.Runtime.InteropServices.DispId(
7)]
RalteRex.Rectangle Area {   get; set; }
/// <summary>
/// Held as an int, the same as CaptureWindow's windowHandle parameter.
/// </summary>
[System.Runtime.InteropServices.DispId(
8)]
int WindowHandle {   get; set; }
}
}
