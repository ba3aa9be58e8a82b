/*
 * Declares the COM contracts for the open dialog: an IDispatch events interface that a client
 * implements to receive load progress and help requests, and the IDispatch dialog interface. The
 * dialog takes a RasterCodecs through Ctor and exposes read-write booleans named for load
 * behaviour and for the panes and controls it shows. ShowDialog runs it, and results are read
 * through OpenedFileData. EnableEvent and DisableEvent each take an id from
 * RasterOpenDialogEventsIDs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("016502DC-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterOpenDialogEvents
   {
      /// <summary>
      /// cancel is passed by reference, so the handler can set it and the caller sees the new
      /// value; the two int parameters carry per-file and total progress figures.
      /// </summary>
      [DispId(1)]
      void OnLoadProgress(ref bool cancel, RasterDialogFileData loadRasterFileData, int filePercent, int totalPercent);

      [DispId(2)]
      void OnHelp(RasterDialogHelpName dialog);
   }


   [Guid("016502DD-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterOpenDialog 
   {
      /// <summary>
      /// COM activation calls only a parameterless constructor, so the RasterCodecs instance
      /// arrives through this call instead.
      /// </summary>
      [DispId(1)]
      void Ctor(PelbeTix.RasterCodecs codecs);

      /// <summary>
      /// OpenedFileData is read-only and is reached through an index-property interface;
      /// OpenedFileDataCount, DispId 40, sits beside it.
      /// </summary>
      [DispId(2)]
      IRasterDialogFileDataIndexProperty OpenedFileData { get; }

      [DispId (3)]
      bool LoadOptions { get; set; }
      [DispId (4)]
      bool LoadCompressed { get; set; }
      [DispId (5)]
      bool LoadRotated { get; set; }
      [DispId (6)]
      bool GenerateThumbnail { get; set; }
      [DispId (7)]
      bool LoadFileImage { get; set; }
      [DispId (8)]
      bool UseFileStamptoPreview { get; set; }
      [DispId (9)]
      bool ShowTotalPages { get; set; }
      [DispId (10)]
      bool ShowPdfOptions { get; set; }
      [DispId (11)]
      bool ShowRasterOptions { get; set; }
      [DispId (12)]
      bool ShowGeneralOptions { get; set; }
      [DispId (13)]
      bool ShowLoadOptions { get; set; }
      [DispId (14)]
      bool ShowDeletePage { get; set; }
      [DispId (15)]
      bool ShowFileInformation { get; set; }
      [DispId (16)]
      bool ShowLoadCompressed { get; set; }
      [DispId (17)]
      bool ShowLoadRotated { get; set; }
      [DispId (18)]
      bool ShowMultipage { get; set; }
      [DispId (19)]
      bool ShowPreview { get; set; }
      [DispId (20)]
      bool ShowProgressive { get; set; }
      [DispId (21)]
      bool PreviewWindowVisible { get; set; }
      [DispId (22)]
      string FileName { get; set; }
      [DispId (23)]
      string Title { get; set; }
      [DispId (24)]
      bool EnableSizing { get; set; }
      [DispId (25)]
      bool ShowHelp { get; set; }
      [DispId (26)]
      bool Multiselect { get; set; }
      [DispId (27)]
      string InitialDirectory { get; set; }
      [DispId (28)]
      int FilterIndex { get; set; }
      /// <summary>
      /// Filter exposes entries of type RasterOpenDialogLoadFormat through
      /// IRasterOpenDialogLoadFormatIndexProperty. FilterIndex, FiltersCount and
      /// OpenedFileLoadFormatCount are separate int properties.
      /// </summary>
      [DispId (29)]
      IRasterOpenDialogLoadFormatIndexProperty Filter { get; }
      [DispId (30)]
      bool DereferenceLinks { get; set; }
      [DispId (31)]
      string DefaultExt { get; set; }
      [DispId (32)]
      bool CheckPathExists { get; set; }
      [DispId (33)]
      bool CheckFileExists { get; set; }
      /// <summary>
      /// GetDialogString looks up by id, while SetDialogString takes a whole RasterDialogStrings
      /// that carries its own DialogStringId, so no separate id is passed.
      /// </summary>
      [DispId (34)]
      RasterDialogStrings GetDialogString(RasterDialogStringsId id);
      [DispId (35)]
      RasterDialogStrings SetDialogString(RasterDialogStrings newDialogString);
      /// <summary>
      /// owner is taken as a plain int, and the result is a WinForms DialogResult.
      /// </summary>
      [DispId (36)]
      System.Windows.Forms.DialogResult ShowDialog(int owner);
      /// <summary>
      /// Dispose is in the dispatch table, so late-bound clients can release the dialog by DispId.
      /// </summary>
      [DispId (37)]
      void Dispose();
      [DispId (38)]
      void EnableEvent(RasterOpenDialogEventsIDs EventNameStringId);
      [DispId (39)]
      void DisableEvent(RasterOpenDialogEventsIDs EventNameStringId);
      [DispId (40)]
      int OpenedFileDataCount { get; }

      /// <summary>
      /// OpenedFileLoadFormatCount and FiltersCount have setters as well as getters, unlike
      /// OpenedFileDataCount.
      /// </summary>
      [DispId (41)]
      int OpenedFileLoadFormatCount { get; set; }

      [DispId (42)]
      bool ShowXpsOptions { get; set; }

      [DispId (43)]
      int FiltersCount { get; set; }
   }

}
