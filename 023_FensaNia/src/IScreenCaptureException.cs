/*
 * Exposes the capture exception to COM clients as an IDispatch interface. Because each member
 * needs its own DispId, the four constructor shapes appear as Ctor overloads numbered 1 to 4. They
 * take a code, a message with a code, a message with an inner exception, or a message alone.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("016502A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
[System.Runtime.InteropServices.InterfaceType(
System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IScreenCaptureException
{
[System.Runtime.InteropServices.DispId(
1)]
void Ctor(FensaNia.ScreenCaptureExceptionCode code);
[System.Runtime.InteropServices.DispId(
2)]
void Ctor(string message, FensaNia.ScreenCaptureExceptionCode code);
[System.Runtime.InteropServices.DispId(
3)]
void Ctor(string message, System.Exception inner);
[System.Runtime.InteropServices.DispId(
4)]
void Ctor(string message);
[System.Runtime.InteropServices.DispId(
6)]
string Message {   get; }
[System.Runtime.InteropServices.DispId(
7)]
FensaNia.ScreenCaptureExceptionCode Code {   get; set; }
/// <summary>
/// Has the signature of ISerializable.GetObjectData, which writes the exception's state into info
/// for serialization.
/// </summary>
[System.Runtime.InteropServices.DispId(
8)]
void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
}
}
