/*
 * Declares the COM-visible parts of a window-level dialog: an IDispatch interface, three enums it
 * uses and a help delegate. Each enum and interface has a fixed GUID and each interface member a
 * fixed DispId, so COM clients bind by number rather than by name. Dialog text is read and
 * replaced one entry at a time through GetDialogString and SetDialogString, keyed by
 * RasterColorDialogStringsId.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VALNODEXImports = RalteRex;

namespace VALNODEXWinFormsCommonDialogsColorInterop
{
   /// <summary>CLSID for COM visibility :0165217C-B1BA-11CE-ABC6-F5B2E79D9E3F</summary>
   [ComVisible(true), GuidAttribute("0165217C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterColorDialogStringsId
   {
      /// <summary>
      /// Values are implicit: 0 for WindowLevelCaption, rising by one to 30 for WindowLevelNote.
      /// COM clients pass these numbers, so inserting or reordering a member changes the id of
      /// every later one.
      /// </summary>
      WindowLevelCaption,
      WindowLevelRange,
      WindowLevelInside,
      WindowLevelOutside,
      WindowLevelColors,
      WindowLevelEndColors,
      WindowLevelStartColors,
      WindowLevelLUTCurve,
      WindowLevelCurveMode,
      WindowLevelFactor,
      WindowLevelLinear,
      WindowLevelExponential,
      WindowLevelLogarithmic,
      WindowLevelSigmoid,
      WindowLevelLowLevel,
      WindowLevelHighLevel,
      WindowLevelWindow,
      WindowLevelCenter,
      WindowLevelWidth,
      WindowLevelOk,
      WindowLevelCancel,
      WindowLevelHelp,
      WindowLevelValueDialogLowCaption,
      WindowLevelValueDialogHighCaption,
      WindowLevelValueDialogValue,
      WindowLevelIdleStatus,
      WindowLevelProcessingStatus,
      WindowLevelCopyingStatus,
      WindowLevelZoomToNormal,
      WindowLevelZoomToFitWindow,
      WindowLevelNote,
   }

         /// <summary>CLSID for COM visibility :0165217D-B1BA-11CE-ABC6-F5B2E79D9E3F</summary>
   [ComVisible(true), GuidAttribute("0165217D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterColorDialogHelpName
   {
      /// <summary>
      /// WindowLevel is 0 and Unknown is 1; the help delegate and OnHelp receive this value.
      /// </summary>
      WindowLevel,
      Unknown,
   }

   /// <summary>CLSID for COM visibility :0165217E-B1BA-11CE-ABC6-F5B2E79D9E3F</summary>
   [ComVisible(true), GuidAttribute("0165217E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterWindowLevelDialogEventsIDs
   {
      /// <summary>
      /// The only member, OnHelp, is 0; it is the value passed to EnableEvent and DisableEvent.
      /// </summary>
      OnHelp,
   }
   
   /// <summary>
   /// Has the same parameter list as IRasterWindowLevelDialogEvents.OnHelp, so one handler fits
   /// both.
   /// </summary>
   public delegate void RasterWindowLevelDialogHelpDelegate(RasterColorDialogHelpName dialog);


   /// <summary>CLSID for COM visibility :016502D8-B1BA-11CE-ABC6-F5B2E79D9E3F</summary>
   [ComVisible(true), GuidAttribute("016502D8-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterWindowLevelDialog
   {
      /// <summary>
      /// DispIds here run from 2 to 24 without gaps, and compiled late-bound callers depend on each
      /// number.
      /// </summary>
      [DispId(2)]
      Boolean AutoProcess{get;set;}
      [DispId(3)]
      Boolean ZoomToFit{get;set;}
      [DispId(4)]
      Boolean ShowPreview{get;set;}
      [DispId(5)]
      Boolean ShowHelp{get;set;}
      [DispId(6)]
      VALNODEXImports.RasterImage Image{get;set;}
      [DispId(7)]
      Boolean ShowZoomLevel{get;set;}
      [DispId(8)]
      Boolean ShowRange{get;set;}
      [DispId(9)]
      VALNODEXImports.RasterColorIndexProperty LookupTable{get; set;}
      [DispId(10)]
      Boolean Signed{get;set;}
      [DispId(11)]
      int LowBit{get;set;}
      [DispId(12)]
      int HighBit{get;set;}
      [DispId(13)]
      int Low{get;set;}
      [DispId(14)]
      int High{get;set;}
      [DispId(15)]
      VALNODEXImports.RasterColor StartColor{get;set;}
      [DispId(16)]
      VALNODEXImports.RasterColor EndColor{get;set;}
      [DispId(17)]
      int Factor{get;set;}
      [DispId(18)]
      VALNODEXImports.RasterPaletteWindowLevelFlags WindowLevelFlags{get; set;}
      [DispId(19)]
      RasterColorDialogString GetDialogString(RasterColorDialogStringsId id);
      [DispId(20)]
      void SetDialogString(RasterColorDialogString newDialogString);
      [DispId(21)]
      void EnableEvent(RasterWindowLevelDialogEventsIDs EventNameStringId);
      [DispId(22)]
      void DisableEvent(RasterWindowLevelDialogEventsIDs EventNameStringId);
      [DispId(23)]
      int LookupTableCount{get;set;}
      [DispId(24)]
      DialogResult ShowDialog(int owner);
   }
}
