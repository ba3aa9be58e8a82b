/*
 * Dispatch-only, CLS-compliant COM contract for run-length coding of rows. CompressRow and
 * ExpandRow take an offset, start column and width, while CompressRows and ExpandRows take an
 * offset, width and row count. Each direction has its own input and output views with settable
 * counts.
 */
using System.Runtime.InteropServices;
using System;

namespace RalteRex
{
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Guid("01650215-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterRleCompressor
    {
        /// <summary>
        /// Single-row calls take a start column that the multi-row calls lack; those take a row
        /// count instead.
        /// </summary>
        [DispId(2)]
        void CompressRow(int bufferOffset, int column, int width);

        [DispId(4)]
        void CompressRows(int bufferOffset, int width, int rows);

        [DispId(6)]
        void ExpandRow(int bufferOffset, int column, int width);

        [DispId(8)]
        void ExpandRows(int bufferOffset, int width, int rows);

        [DispId(9)]
        IByteIndexProperty CompressRowInputBuffer { get; }

        [DispId(10)]
        int CompressRowInputBufferCount { get; set; }

        [DispId(11)]
        IByteIndexProperty ExpandRowInputBuffer { get; }

        [DispId(12)]
        int ExpandRowInputBufferCount { get; set; }

        /// <summary>
        /// Both output views hold ints, while both input views hold bytes.
        /// </summary>
        [DispId(13)]
        IInt32IndexProperty CompressRowOutputBuffer { get; }

        [DispId(14)]
        int CompressRowOutputBufferCount { get; set; }

        [DispId(15)]
        IInt32IndexProperty ExpandRowOutputBuffer { get; }

        [DispId(16)]
        int ExpandRowOutputBufferCount { get; set; }
    }
}
