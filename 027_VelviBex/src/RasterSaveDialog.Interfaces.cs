/*
 * Declares the COM contracts for the save dialog: an IDispatch events interface with only a help
 * callback, and the IDispatch dialog interface. The dialog takes a RasterCodecs through Ctor, an
 * image through Image, and a FileFormatsList whose formats, bit depths and subtypes nest through
 * the list interfaces. The chosen type, subtype index, format and depth are read-write, as are the
 * quality, stamp, J2K, multipage and progressive settings. ShowDialog runs the dialog.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("016502E4-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogEvents
   {
      [DispId(1)]
      void OnHelp(RasterDialogHelpName dialog);
   }


   [Guid("016502E5-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialog 
   {
      /// <summary>
      /// COM activation calls only a parameterless constructor, so the RasterCodecs instance is
      /// handed over here.
      /// </summary>
      [DispId(1)]
      void Ctor(PelbeTix.RasterCodecs codecs);

      /// <summary>
      /// FileFormatsList is the root of the nesting: each format holds a BitsPerPixelList, and each
      /// depth holds a SubFormatsList of subtypes.
      /// </summary>
      [DispId(2)]
      RasterSaveDialogFileFormatsList FileFormatsList { get; set; }

      [DispId (3)]
      PelbeTix.CodecsJpeg2000SaveOptions FileJ2kOptions { get; set; }

      [DispId (4)]
      int PageNumber { get; set; }

      [DispId (5)]
      int StampHeight { get; set; }

      [DispId (6)]
      int StampWidth { get; set; }

      [DispId (7)]
      int StampBitsPerPixel { get; set; }

      [DispId (8)]
      bool WithStamp { get; set; }

      [DispId (9)]
      int Passes { get; set; }

      [DispId (10)]
      bool Interlaced { get; set; }

      [DispId (11)]
      PelbeTix.CodecsSavePageMode MultiPage { get; set; }

      /// <summary>
      /// FileSubTypeIndex is a position among one format's subtypes, as in the SubTypesIndex enums;
      /// for a CALS format, 3 is Type4.
      /// </summary>
      [DispId (12)]
      int FileSubTypeIndex { get; set; }

      [DispId (13)]
      RasterDialogFileTypesIndex FileTypeIndex { get; set; }

      [DispId (14)]
      RalteRex.RasterImageFormat Format { get; set; }

      [DispId (15)]
      int BitsPerPixel { get; set; }

      [DispId (16)]
      RalteRex.RasterImage Image { get; set; }

      /// <summary>
      /// The three quality settings differ in type: AbcQualityFactor and CmpQualityFactor take
      /// PelbeTix types, and QualityFactor takes a plain int.
      /// </summary>
      [DispId (17)]
      PelbeTix.CodecsAbcQualityFactor AbcQualityFactor { get; set; }

      [DispId (18)]
      PelbeTix.CodecsCmpQualityFactorPredefined CmpQualityFactor { get; set; }

      [DispId (19)]
      int QualityFactor { get; set; }

      /// <summary>
      /// The ShowFileOptions flags, ShowOptions and ShowQualityFactor are separate booleans, and
      /// the contract does not tie them to one another.
      /// </summary>
      [DispId (20)]
      bool ShowFileOptionsBasicJ2kOptions { get; set; }

      [DispId (21)]
      bool ShowFileOptionsJ2kOptions { get; set; }

      [DispId (22)]
      bool ShowFileOptionsQualityFactor { get; set; }

      [DispId (23)]
      bool ShowFileOptionsStamp { get; set; }

      [DispId (24)]
      bool ShowFileOptionsMultipage { get; set; }

      [DispId (25)]
      bool ShowFileOptionsProgressive { get; set; }

      [DispId (26)]
      bool AutoProcess { get; set; }

      [DispId (27)]
      bool ShowOptions { get; set; }

      [DispId (28)]
      bool ShowQualityFactor { get; set; }

      [DispId (29)]
      string FileName { get; set; }
      [DispId (30)]
      string Title { get; set; }
      [DispId (31)]
      bool EnableSizing { get; set; }
      [DispId (32)]
      bool PromptOverwrite { get; set; }

      [DispId (33)]
      bool ShowHelp { get; set; }
      [DispId (34)]
      string InitialDirectory { get; set; }
      [DispId (35)]
      string DefaultExt { get; set; }
      [DispId (36)]
      RasterDialogStrings GetDialogString(RasterDialogStringsId id);
      [DispId (37)]
      RasterDialogStrings SetDialogString(RasterDialogStrings newDialogString);
      /// <summary>
      /// owner is a plain int, and the return is a WinForms DialogResult.
      /// </summary>
      [DispId (38)]
      System.Windows.Forms.DialogResult ShowDialog(int owner);
      [DispId (39)]
      void Dispose();
      /// <summary>
      /// Event ids come from RasterSaveDialogEventsIDs, a different type from the open dialog's
      /// RasterOpenDialogEventsIDs.
      /// </summary>
      [DispId (40)]
      void EnableEvent(RasterSaveDialogEventsIDs EventNameStringId);
      [DispId (41)]
      void DisableEvent(RasterSaveDialogEventsIDs EventNameStringId);
   }
}
