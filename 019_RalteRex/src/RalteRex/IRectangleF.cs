/*
 * Dispatch-only COM contract for a float rectangle: settable X, Y, Width and Height, a get-only
 * IsEmpty, and Inflate on the instance. Intersect takes both rectangles as arguments and returns a
 * RectangleF.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("016502A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRectangleF
    {
        [DispId(1)]
        float X { get; set; }

        [DispId(2)]
        float Y { get; set; }

        [DispId(3)]
        float Width { get; set; }

        [DispId(4)]
        float Height { get; set; }

        [DispId(5)]
        RectangleF Intersect(RectangleF a, RectangleF b);

        [DispId(6)]
        void Inflate(float width, float height);

        [DispId(7)]
        bool IsEmpty { get; }
    }
}
