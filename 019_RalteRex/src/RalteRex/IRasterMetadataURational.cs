/*
 * Uses the same members and DispIds as IRasterMetadataRational under its own Guid, with Empty
 * returning RasterMetadataURational. CLSCompliant makes the compiler check members against the
 * CLS, and both parts stay int.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Guid("01650292-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterMetadataURational
    {
        [DispId(1)]
        void Ctor(int numerator, int denominator);

        [DispId(2)]
        int Denominator { get; set; }

        [DispId(3)]
        int Numerator { get; set; }

        [DispId(4)]
        RasterMetadataURational Empty { get; }
    }
}
