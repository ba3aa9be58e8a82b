/*
 * Dispatch-only COM contract for an integer rectangle: settable X, Y, Width and Height, a get-only
 * IsEmpty, and Inflate on the instance. Intersect and Round take all their inputs as arguments and
 * return a Rectangle, with Round converting from RectangleF.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("016502A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRectangle
    {
        [DispId(1)]
        int X { get; set; }

        [DispId(2)]
        int Y { get; set; }

        [DispId(3)]
        int Width { get; set; }

        [DispId(4)]
        int Height { get; set; }

        [DispId(5)]
        Rectangle Intersect(Rectangle a, Rectangle b);

        [DispId(6)]
        void Inflate(int width, int height);

        [DispId(7)]
        Rectangle Round(RectangleF value);

        [DispId(8)]
        bool IsEmpty { get; }
    }
}
