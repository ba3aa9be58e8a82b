/*
 * Dispatch-only COM contract for one marker metadata entry. It declares an Id, a byte Data view
 * with a settable DataCount, and argument-free GetData and SetData. Clone returns the concrete
 * RasterMarkerMetadata, and a get-only property links back to IRasterMetadata.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165028F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterMarkerMetadata
    {
        /// <summary>
        /// These get-only ints sit beside the per-instance members because a COM interface can't
        /// declare constants.
        /// </summary>
        [DispId(1)]
        int Sos { get; }

        [DispId(2)]
        int App0 { get; }

        [DispId(3)]
        int App1 { get; }

        [DispId(4)]
        int App2 { get; }

        [DispId(5)]
        int Com { get; }

        [DispId(6)]
        int Rst0 { get; }

        [DispId(7)]
        int Rst7 { get; }

        [DispId(8)]
        int Soi { get; }

        [DispId(9)]
        int Eoi { get; }

        /// <summary>
        /// COM activation takes no arguments, so the id is supplied through this method instead of
        /// a constructor.
        /// </summary>
        [DispId(10)]
        void Ctor(int id);

        [DispId(12)]
        int Id { get; set; }

        [DispId(13)]
        RasterMarkerMetadata Clone();

        [DispId(14)]
        void GetData();

        [DispId(15)]
        void SetData();

        [DispId(16)]
        IByteIndexProperty Data { get; }

        [DispId(17)]
        int DataCount { get; set; }

        [DispId(31)]
        IRasterMetadata RasterMetadata { get; }
    }
}
