/*
 * Exposes a Leadtools.RasterImageResize to COM clients and turns failures from its calls into
 * ArgumentException carrying only the inner message. A client first sets ResizeBufferCount (and
 * PaletteCount if a palette is wanted), then calls Start, pulls resized data into the shared
 * buffer with ResizeBuffer, and ends with Stop. Each Resize event from the wrapped object goes to
 * OnResize subscribers after the requested row is copied into a readonly buffer and into the
 * event's native buffer.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Leadtools;

namespace RalteRex
{
   [ComVisible(true),
   Guid("01651202-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ComSourceInterfaces(typeof(IRasterImageResizeEvents)),
   ProgId("RalteRex.RasImgResize")]
   public class RasterImageResize : ObjectSafety , IRasterImageResize
   {
      #region Class Data Members

      Leadtools.RasterImageResize _theObject;
      /// <summary>
      /// The only destination ResizeBuffer writes to. It is allocated only by setting
      /// ResizeBufferCount.
      /// </summary>
      byte[] _resizeBuffer;
      int _resizeBufferCount;
      /// <summary>
      /// Passed to Start as is. It stays null until PaletteCount is set.
      /// </summary>
      Leadtools.RasterColor[] _palette;
      /// <summary>
      /// Holds the row from the most recent forwarded Resize event. Each event replaces it.
      /// </summary>
      byte[] _resizeEventRowBuffer;
      int _resizeEventRowBufferCount;

      #endregion

      #region Constructor

      public RasterImageResize()
      {
         _theObject = new Leadtools.RasterImageResize();
         // Subscribing here routes every Resize from the wrapped object to the handler below.
         _theObject.Resize += MyRasterImageResizeEventHandler;
      }

      #endregion

      #region Class Properties

      internal RasterImageResize(object theObject)
      {
         _theObject = (Leadtools.RasterImageResize)theObject;
         // A null object is accepted, and then no handler is attached.
         if (_theObject != null)
            _theObject.Resize += MyRasterImageResizeEventHandler;
      }

      public virtual object TheObject
      {
         get 
         {
            return _theObject;
         }
         internal set
         {
            // Replacing the object does not move the Resize handler. Only objects given to a
            // constructor are hooked.
            _theObject = (Leadtools.RasterImageResize) value;
         }
      }
      #endregion

      #region Interface Function Definitions

      void IRasterImageResize.ResizeBuffer(int row, int column, int bufferOffset, int bytes)
      {
         try
         {
            // The bytes go into _resizeBuffer from bufferOffset on. For example, a count of 300
            // with offset 100 leaves room for exactly 200 bytes.
            _theObject.ResizeBuffer(row, column, _resizeBuffer, bufferOffset, bytes);
         }
         catch (Exception Ex)
         {
            // Only the message survives. The original exception type and its stack are not kept.
            throw new ArgumentException(Ex.Message);
         }
      }
      void IRasterImageResize.Start(RasterImage image, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterDitheringMethod ditheringMethod, RasterSizeFlags sizeFlags)
      {
         try
         {
            // A null image or an unset palette is passed through as null.
            _theObject.Start((image == null ? null : (Leadtools.RasterImage)image.TheObject), width, height, bitsPerPixel, (Leadtools.RasterByteOrder)order, (Leadtools.RasterDitheringMethod)ditheringMethod, (Leadtools.RasterSizeFlags)sizeFlags, (_palette == null) ? null : _palette);
         }
         catch (Exception Ex)
         {
            throw new ArgumentException(Ex.Message);
         }
      }
      void IRasterImageResize.Stop()
      {
         _theObject.Stop();
      }
      #endregion

      #region Interface Property Definitions

      IByteIndexProperty IRasterImageResize.ResizeBufferProperty
      {
         get
         {
            if (_resizeBuffer == null)
            {
               return null;
            }
            else
            {
               return new ByteIndexProperty(_resizeBuffer);
            }
         }
      }
      Int32 IRasterImageResize.ResizeBufferCount
      {
         get
         {
            return (_resizeBufferCount);
         }
         set
         {
            _resizeBufferCount = value;
            // Every set allocates a new zeroed array, even for the same count, so earlier contents
            // are lost.
            _resizeBuffer = new byte[_resizeBufferCount];
         }
      }
      IRasterColorIndexProperty IRasterImageResize.Palette
      {
         get
         {
            return new RasterColorIndexProperty(_palette);
         }
      }
      Int32 IRasterImageResize.PaletteCount
      {
         get
         {
            if (_palette != null)
               return _palette.Length;
            return 0;
         }
         set
         {
            // Replaces the palette with default colors, discarding any set entries; 256 gives 256
            // entries.
            _palette = new Leadtools.RasterColor[value];
         }
      }
      IReadonlyByteIndexProperty IRasterImageResize.ResizeEventRowBuffer
      {
         get
         {
            if (_resizeEventRowBuffer == null)
            {
               return null;
            }
            else
            {
               return new ReadonlyByteIndexProperty(_resizeEventRowBuffer);
            }
         }
      }
      Int32 IRasterImageResize.ResizeEventRowBufferCount
      {
         get
         {
            return _resizeEventRowBufferCount;
         }
      }

      #endregion

      #region Event definision

      private void MyRasterImageResizeEventHandler(object sender, Leadtools.RasterImageResizeEventArgs e)
      {
         // With no subscribers, nothing is copied: the row buffer stays stale and e.Buffer is not
         // filled.
         if (onResize != null)
         {
            bool tmpCancel = e.Cancel;
            _resizeEventRowBuffer = new byte[e.Bytes];
            _resizeEventRowBufferCount = e.Bytes;
            e.Image.GetRowColumn(e.Row, e.Column, _resizeEventRowBuffer, 0, e.Bytes);
            // Fills the event's unmanaged buffer with the same row bytes.
            Marshal.Copy(_resizeEventRowBuffer, 0, e.Buffer, e.Bytes);
            // Cancel is passed by ref, so a subscriber's choice is copied back to e.Cancel on the
            // next line.
            onResize(ref tmpCancel, e.Bytes, e.Column, e.Row, new RasterImage(e.Image));
            e.Cancel = tmpCancel;
         }
      }

      public event RasterImageResizeDelegate OnResize
      {
         // Synchronized makes add and remove lock on this instance, so concurrent subscriptions do
         // not lose handlers.
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            onResize += value;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            onResize -= value;
         }
      }

      private RasterImageResizeDelegate onResize;


      #endregion
   }
}
