/*
 * Dispatch-only COM contract for a numerator and denominator pair. Ctor sets both in one call
 * because COM creation can't pass constructor arguments, and Empty returns the concrete
 * RasterMetadataRational.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650291-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterMetadataRational
    {
        [DispId(1)]
        void Ctor(int numerator, int denominator);

        [DispId(2)]
        int Denominator { get; set; }

        [DispId(3)]
        int Numerator { get; set; }

        [DispId(4)]
        RasterMetadataRational Empty { get; }
    }
}
