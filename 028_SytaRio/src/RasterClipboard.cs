using System;
using System.Drawing;
using System.Runtime.InteropServices;
using RalteRex;
using System.Windows.Forms;

namespace SytaRio
{
   /// <summary>Provides static methods for working with the clipboard.</summary>
   /// <remarks>
   /// <para>The <b>RasterClipboard</b> object provides methods for copying, cutting, and pasting raster images to and from the system clipboard.</para>
   /// <para>Applications should call the <see cref="M:Leadtools.WinForms.RasterClipboard.IsReady">IsReady</see> method first to determine the state of the clipboard, before calling any 
   /// other methods. </para>
   /// </remarks>
   #region ComVisible Attributes
   [ComVisible(true)]
   [Guid("016512C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXWinFrms.RasClipboard")]
   #region #ZipSilverlight# ClassInterface Attribute
   [ClassInterface(ClassInterfaceType.None)]
   #endregion
   #endregion
   public class RasterClipboard : ObjectSafety, IRasterClipboard
   {
      /// <summary>
      /// This stays null after the public constructor. IsReady, Paste and Copy call the toolkit's
      /// static members and never read this field.
      /// </summary>
      Leadtools.WinForms.RasterClipboard _theObject;
      #region Constructor
      /// <summary>Initializes a new instance of the <b>RasterClipboard</b> class.</summary>
      /// <overloads>
      /// <summary>Initializes a new instance of the <b>RasterClipboard</b> class.</summary>
      /// </overloads>
      /// <remarks>
      /// <para>The constructor used to create a new <b>RasterClipboard</b> object.</para>
      /// </remarks>
      public RasterClipboard()
      {
      }

      internal RasterClipboard(object theObject)
      {
         // The cast throws InvalidCastException for any object that is not a toolkit
         // RasterClipboard. A null argument passes and leaves the field null.
         _theObject = (Leadtools.WinForms.RasterClipboard)theObject;
      }
      #endregion

      /// <summary>
      /// Underlying .NET object
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            // Returns null when the instance came from the public constructor and was never
            // assigned.
            return _theObject;
         }
         internal set
         {
            // Same cast rule as the internal constructor: a wrong type throws, null is stored as
            // is.
            _theObject = (Leadtools.WinForms.RasterClipboard)value;
         }
      }
      #region Properties

      ///<summary>
      /// Returns true if the clipboard is ready for copy and paste operations.
      /// </summary>
      /// <remarks>
      /// <para>See the <see href="60516.htm">Clipboard Demo</see> application for a complete code example of how to use the IsReady property.</para>
      /// </remarks>
      /// <returns>
      /// <b>true</b> If the clipboard is available; otherwise, <b>false</b>.
      /// </returns>
      bool IRasterClipboard.IsReady
      {
         get
         {
            // The check is static, so every instance reports the same state whatever TheObject
            // holds.
            return (Leadtools.WinForms.RasterClipboard.IsReady);
         }
      }
      #endregion

      #region Methods

      #region Paste

      /// <summary>
      /// Performs a paste operation.
      /// </summary>
      /// <param name="owner">
      /// Handle of the calling application's window.
      /// </param>
      /// <returns>
      /// The pasted image.
      /// </returns>
      /// <remarks>
      /// <para> This method performs a paste operation.</para>
      /// <para>This method supports the following clipboard formats: bitmap, enhanced metafile, and 
      /// file. If the clipboard contains a file in a supported format, the file will be opened and 
      /// treated as a bitmap.</para>
      /// <para>If the <i>owner</i> parameter is NULL the clipboard will be emptied when the application exits.</para>
      /// <para>Since WinForms does not support passing the handle of a window, you need to pass a dummy window object of type <b>MyWin32Window</b>.</para>
      /// <para>See the sample code below that demonstrates a generic solution to this problem.</para>
      /// </remarks>
      /// <example>
      /// <code>
      /// // This code example demonstrates how to perform a clipboard paste
      /// //operation using RasterClipboard
      /// Form win;
      /// 
      /// int hClipboardWindow;
      /// hClipboardWindow = win.Handle.ToInt32();
      /// 
      /// Class MyWin32Window : System.Windows.Forms.IWin32Window
      /// {
      ///     IntPtr _handle;
      /// 
      /// public MyWin32Window ( IntPtr handle)
      /// {
      /// _handle = handle;
      /// }
      /// 
      /// public IntPtr Handle
      /// {
      /// get
      /// {
      /// return _handle;
      /// }
      /// }
      /// }
      /// 
      /// RasterImage image;
      /// MyWin32Window myWin32Window = new MyWin32Window ( (IntPtr) hClipboardWindow);
      /// 
      /// image = SytaRio.RasterClipboard.Paste (myWin32Window);
      /// 
      /// </code>
      /// </example>
      RasterImage IRasterClipboard.Paste(int owner)
      {
         // The COM caller passes the window handle as a 32-bit int. new IntPtr(int) sign-extends
         // on 64-bit, so a handle such as 0x80000000 arrives as a negative int and becomes
         // 0xFFFFFFFF80000000. A zero owner yields IntPtr.Zero, which the remarks treat as NULL.
         IntPtr intPtrOwner = new IntPtr(owner);
         // The toolkit takes an IWin32Window rather than a raw handle, so the number is wrapped in
         // a MyWin32Window that only reports it back.
         MyWin32Window win32OwnerWindow = new MyWin32Window(intPtrOwner);
         // The .NET image returned by the toolkit is wrapped in a new COM-side RasterImage on
         // every call, so two pastes never share a wrapper.
         return new RasterImage(Leadtools.WinForms.RasterClipboard.Paste(win32OwnerWindow));
      }
      #endregion

      #region Copy

      /// <summary>
      /// Performs a copy or cut operation.
      /// </summary>
      /// <param name="owner">
      /// Handle of the calling application's window.
      /// </param>
      /// <param name="image">
      /// Image to copy to the clipboard.
      /// </param>
      /// <param name="flags">
      /// Specifies the type of data that is to be copied. 
      ///<seealso cref="RasterClipboardCopyFlags"/>
      /// </param>
      /// <remarks>
      /// <para>This method performs a copy or cut operation to the clipboard. </para>
      /// <para>If the <i>owner</i> parameter is NULL the clipboard will be emptied when the application exits.</para>
      /// <para>Since WinForms does not support passing the handle of a window, you need to pass a dummy window object of type <b>MyWin32Window</b>.</para>
      /// <para>See the sample code below that demonstrates a generic solution to this problem.</para>
      /// </remarks>
      /// <example>
      /// <code>
      /// // This code example demonstrates how to perform a clipboard copy or cut operation using RasterClipboard
      /// Form win;
      /// 
      /// int hClipboardWindow;
      /// hClipboardWindow = win.Handle.ToInt32();
      /// 
      /// Class MyWin32Window : System.Windows.Forms.IWin32Window
      /// {
      /// IntPtr _handle;
      /// 
      /// public MyWin32Window ( IntPtr handle)
      /// {
      /// _handle = handle;
      /// }
      /// 
      /// public IntPtr Handle
      /// {
      /// get
      /// {
      /// return _handle;
      /// }
      /// }
      /// }
      /// 
      /// RasterImage image;
      /// MyWin32Window myWin32Window = new MyWin32Window ( (IntPtr) hClipboardWindow);
      /// 
      /// SytaRio.RasterClipboard.Copy (myWin32Window,image,0);
      /// </code>
      /// </example>
      void IRasterClipboard.Copy(int owner, RasterImage image, RasterClipboardCopyFlags flags)
      {
         // Same handle conversion as Paste, including sign extension of large handle values on
         // 64-bit.
         IntPtr intPtrOwner = new IntPtr(owner);
         MyWin32Window win32OwnerWindow = new MyWin32Window (intPtrOwner);
         // A null image is passed through as null rather than dereferenced, so the toolkit's own
         // null handling applies. The flags value is cast by number, so the COM and .NET flag
         // enums must keep matching values.
         Leadtools.WinForms.RasterClipboard.Copy(win32OwnerWindow, image == null?null:(Leadtools.RasterImage)image.TheObject, (Leadtools.WinForms.RasterClipboardCopyFlags)flags);
      }
      #endregion

      #endregion
   }
}
