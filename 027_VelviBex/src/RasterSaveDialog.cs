using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   #region Delegates
   /// <summary>
   /// Signature of the help event seen by COM clients; it receives the dialog object reported by
   /// the library.
   /// </summary>
#if HELP_DELEGATE_REPEAT // RasterSaveDialogHelpDelegate is built from RasterSaveDialogHelpDelegate.cs (RasterDialogHelpName, as IRasterSaveDialogEvents.OnHelp takes it)
   public delegate void RasterSaveDialogHelpDelegate(object Dialog);
#endif
   #endregion

   /// <summary>
   /// COM-visible save dialog wrapper; ComSourceInterfaces exposes OnHelp as a COM connection-point
   /// event. The public constructor leaves the dialog null, so Ctor must be called before any other
   /// member.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlg")]
   [Guid("016512bd-b1ba-11ce-abc6-f5b2e79d9e3f")]
   [ComSourceInterfaces(typeof(VelviBex.IRasterSaveDialogEvents))]
   public class RasterSaveDialog : RalteRex.ObjectSafety, IRasterSaveDialog
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog _theObject;

      public event RasterSaveDialogHelpDelegate OnHelp;

      public RasterSaveDialog()
      {
      }

      internal RasterSaveDialog(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog) value;
         }

      }

      #region Interface _RasterSaveDialog
      /// <summary>
      /// A null codecs wrapper is passed as null to the library dialog.
      /// </summary>
      void IRasterSaveDialog.Ctor(PelbeTix.RasterCodecs codecs)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog((codecs == null) ? null : (Leadtools.Codecs.RasterCodecs) codecs.TheObject); 
      }

      /// <summary>
      /// Every get wraps the list afresh; sets share the caller's wrapped list, not a copy.
      /// </summary>
      VelviBex.RasterSaveDialogFileFormatsList IRasterSaveDialog.FileFormatsList
      {
         get
         {
            if (_theObject.FileFormatsList == null) 
               return null;
            return new RasterSaveDialogFileFormatsList(_theObject.FileFormatsList);
         }
         set
         { 
            _theObject.FileFormatsList = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList) value.TheObject; 
         }
      }

      /// <summary>
      /// Getter returns null when the library has no JPEG 2000 options; a null set clears them.
      /// </summary>
      PelbeTix.CodecsJpeg2000SaveOptions IRasterSaveDialog.FileJ2kOptions
      {
         get
         {
            if (_theObject.FileJ2kOptions == null) 
               return null;
            return new PelbeTix.CodecsJpeg2000SaveOptions(_theObject.FileJ2kOptions);
         }
         set
         { 
            _theObject.FileJ2kOptions = (value == null) ? null : (Leadtools.Codecs.CodecsJpeg2000SaveOptions) value.TheObject; 
         }
      }

      int IRasterSaveDialog.PageNumber
      {
         get
         {
            return _theObject.PageNumber;
         }
         set
         { 
            _theObject.PageNumber = value; 
         }
      }

      int IRasterSaveDialog.StampHeight
      {
         get
         {
            return _theObject.StampHeight;
         }
         set
         { 
            _theObject.StampHeight = value; 
         }
      }

      int IRasterSaveDialog.StampWidth
      {
         get
         {
            return _theObject.StampWidth;
         }
         set
         { 
            _theObject.StampWidth = value; 
         }
      }

      int IRasterSaveDialog.StampBitsPerPixel
      {
         get
         {
            return _theObject.StampBitsPerPixel;
         }
         set
         { 
            _theObject.StampBitsPerPixel = value; 
         }
      }

      bool IRasterSaveDialog.WithStamp
      {
         get
         {
            return _theObject.WithStamp;
         }
         set
         { 
            _theObject.WithStamp = value; 
         }
      }

      int IRasterSaveDialog.Passes
      {
         get
         {
            return _theObject.Passes;
         }
         set
         { 
            _theObject.Passes = value; 
         }
      }

      bool IRasterSaveDialog.Interlaced
      {
         get
         {
            return _theObject.Interlaced;
         }
         set
         { 
            _theObject.Interlaced = value; 
         }
      }

      /// <summary>
      /// Enum values are cast by number between the COM and library enums, so both must stay
      /// aligned.
      /// </summary>
      PelbeTix.CodecsSavePageMode IRasterSaveDialog.MultiPage
      {
         get
         {
            return (PelbeTix.CodecsSavePageMode) _theObject.MultiPage;
         }
         set
         { 
            _theObject.MultiPage = (Leadtools.Codecs.CodecsSavePageMode) value; 
         }
      }

      int IRasterSaveDialog.FileSubTypeIndex
      {
         get
         {
            return _theObject.FileSubTypeIndex;
         }
         set
         { 
            _theObject.FileSubTypeIndex = value; 
         }
      }

      VelviBex.RasterDialogFileTypesIndex IRasterSaveDialog.FileTypeIndex
      {
         get
         {
            return (VelviBex.RasterDialogFileTypesIndex) _theObject.FileTypeIndex;
         }
         set
         { 
            _theObject.FileTypeIndex = (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) value; 
         }
      }

      RalteRex.RasterImageFormat IRasterSaveDialog.Format
      {
         get
         {
            return (RalteRex.RasterImageFormat) _theObject.Format;
         }
         set
         { 
            _theObject.Format = (Leadtools.RasterImageFormat) value; 
         }
      }

      int IRasterSaveDialog.BitsPerPixel
      {
         get
         {
            return _theObject.BitsPerPixel;
         }
         set
         { 
            _theObject.BitsPerPixel = value; 
         }
      }

      /// <summary>
      /// A new wrapper is made on each read, but it shares the same underlying image.
      /// </summary>
      RalteRex.RasterImage IRasterSaveDialog.Image
      {
         get
         {
            if (_theObject.Image == null) 
               return null;
            return new RalteRex.RasterImage(_theObject.Image);
         }
         set
         { 
            _theObject.Image = (value == null) ? null : (Leadtools.RasterImage) value.TheObject; 
         }
      }

      PelbeTix.CodecsAbcQualityFactor IRasterSaveDialog.AbcQualityFactor
      {
         get
         {
            return (PelbeTix.CodecsAbcQualityFactor) _theObject.AbcQualityFactor;
         }
         set
         { 
            _theObject.AbcQualityFactor = (Leadtools.Codecs.CodecsAbcQualityFactor) value; 
         }
      }

      PelbeTix.CodecsCmpQualityFactorPredefined IRasterSaveDialog.CmpQualityFactor
      {
         get
         {
            return (PelbeTix.CodecsCmpQualityFactorPredefined) _theObject.CmpQualityFactor;
         }
         set
         { 
            _theObject.CmpQualityFactor = (Leadtools.Codecs.CodecsCmpQualityFactorPredefined) value; 
         }
      }

   int IRasterSaveDialog.QualityFactor
      {
         get
         {
            return _theObject.QualityFactor;
         }
         set
         { 
            _theObject.QualityFactor = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsBasicJ2kOptions
      {
         get
         {
            return _theObject.ShowFileOptionsBasicJ2kOptions;
         }
         set
         { 
            _theObject.ShowFileOptionsBasicJ2kOptions = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsJ2kOptions
      {
         get
         {
            return _theObject.ShowFileOptionsJ2kOptions;
         }
         set
         { 
            _theObject.ShowFileOptionsJ2kOptions = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsQualityFactor
      {
         get
         {
            return _theObject.ShowFileOptionsQualityFactor;
         }
         set
         { 
            _theObject.ShowFileOptionsQualityFactor = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsStamp
      {
         get
         {
            return _theObject.ShowFileOptionsStamp;
         }
         set
         { 
            _theObject.ShowFileOptionsStamp = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsMultipage
      {
         get
         {
            return _theObject.ShowFileOptionsMultipage;
         }
         set
         { 
            _theObject.ShowFileOptionsMultipage = value; 
         }
      }

      bool IRasterSaveDialog.ShowFileOptionsProgressive
      {
         get
         {
            return _theObject.ShowFileOptionsProgressive;
         }
         set
         { 
            _theObject.ShowFileOptionsProgressive = value; 
         }
      }

      bool IRasterSaveDialog.AutoProcess
      {
         get
         {
            return _theObject.AutoProcess;
         }
         set
         { 
            _theObject.AutoProcess = value; 
         }
      }

      bool IRasterSaveDialog.ShowOptions
      {
         get
         {
            return _theObject.ShowOptions;
         }
         set
         { 
            _theObject.ShowOptions = value; 
         }
      }

      bool IRasterSaveDialog.ShowQualityFactor
      {
         get
         {
            return _theObject.ShowQualityFactor;
         }
         set
         { 
            _theObject.ShowQualityFactor = value; 
         }
      }

      string IRasterSaveDialog.FileName
      {
         get
         {
            return _theObject.FileName;
         }
         set
         { 
            _theObject.FileName = value; 
         }
      }

      string IRasterSaveDialog.Title
      {
         get
         {
            return _theObject.Title;
         }
         set
         { 
            _theObject.Title = value; 
         }
      }

      bool IRasterSaveDialog.EnableSizing
      {
         get
         {
            return _theObject.EnableSizing;
         }
         set
         { 
            _theObject.EnableSizing = value; 
         }
      }

      bool IRasterSaveDialog.PromptOverwrite
      {
         get
         {
            return _theObject.PromptOverwrite;
         }
         set
         { 
            _theObject.PromptOverwrite = value; 
         }
      }

      bool IRasterSaveDialog.ShowHelp
      {
         get
         {
            return _theObject.ShowHelp;
         }
         set
         { 
            _theObject.ShowHelp = value; 
         }
      }

      string IRasterSaveDialog.InitialDirectory
      {
         get
         {
            return _theObject.InitialDirectory;
         }
         set
         { 
            _theObject.InitialDirectory = value; 
         }
      }

      string IRasterSaveDialog.DefaultExt
      {
         get
         {
            return _theObject.DefaultExt;
         }
         set
         { 
            _theObject.DefaultExt = value; 
         }
      }

      /// <summary>
      /// Static on the library dialog, so the string applies to all dialogs, not just this
      /// instance.
      /// </summary>
      VelviBex.RasterDialogStrings IRasterSaveDialog.GetDialogString(VelviBex.RasterDialogStringsId id)
      {
         Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings temp = Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog.GetDialogString((Leadtools.WinForms.CommonDialogs.File.RasterDialogStringsId) id);
         if (temp == null)
            return null;

         return new RasterDialogStrings(temp);
      }

      /// <summary>
      /// Also static and so global. A null wrapper is forwarded as null, and a null result from the
      /// library is returned as null.
      /// </summary>
      VelviBex.RasterDialogStrings IRasterSaveDialog.SetDialogString(VelviBex.RasterDialogStrings newDialogString)
      {
         Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings temp = Leadtools.WinForms.CommonDialogs.File.RasterSaveDialog.SetDialogString((newDialogString == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings) newDialogString.TheObject);
         if (temp == null)
            return null;
         return new RasterDialogStrings(temp);
      }

      /// <summary>
      /// COM clients pass the owner window handle as an int; it is wrapped as an IWin32Window to
      /// act as the dialog parent.
      /// </summary>
      System.Windows.Forms.DialogResult IRasterSaveDialog.ShowDialog(int owner)
      { 
         IntPtr hwnd = new IntPtr(owner);
         MyWin32Window win32Wrapper = new MyWin32Window(hwnd);
         return _theObject.ShowDialog(win32Wrapper); 
      }

      /// <summary>
      /// Disposes the wrapped dialog; later calls through this wrapper act on a disposed object.
      /// </summary>
      void IRasterSaveDialog.Dispose()
      { 
         _theObject.Dispose(); 
      }

      /// <summary>
      /// Help is only hooked when the client asks, so OnHelp never fires until this is called.
      /// Calling it twice adds the handler twice and raises OnHelp twice per help request.
      /// </summary>
      void IRasterSaveDialog.EnableEvent(VelviBex.RasterSaveDialogEventsIDs EventNameStringId)
      {
         switch(EventNameStringId)
         {
            case RasterSaveDialogEventsIDs.OnHelp:
               _theObject.Help += new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs>(MyRasterSaveDialogHelpEventHandler);
               break;
         }
      }

      void IRasterSaveDialog.DisableEvent(VelviBex.RasterSaveDialogEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case RasterSaveDialogEventsIDs.OnHelp:
               // Removal works by delegate equality on this instance's method, so one call undoes
               // one earlier Enable.
               _theObject.Help -= new EventHandler<Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs>(MyRasterSaveDialogHelpEventHandler);
               break;
         }
      }
      #endregion

      #region User event handlers
      private void MyRasterSaveDialogHelpEventHandler(object sender, Leadtools.WinForms.CommonDialogs.File.RasterDialogHelpEventArgs e)
      {
         // OnHelp is null while no COM sink is connected.
         if (OnHelp != null)
            OnHelp((VelviBex.RasterDialogHelpName)e.Dialog);
      }
      #endregion
   }
}
