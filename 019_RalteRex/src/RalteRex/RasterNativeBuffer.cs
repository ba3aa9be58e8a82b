using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// A structure that encapsulates native (unmanaged) memory buffer.
   /// This object is used for specialized purposes. Use it only in situations
   /// where you know you need to use it.
   /// </summary>
   [Guid("01651204-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasNativeBuffer")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterNativeBuffer : ObjectSafety, IRasterNativeBuffer
   {
      private Leadtools.RasterNativeBuffer _theObject;
      private byte[] _data = new byte[0]; 


      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterNativeBuffer()
      {
         _theObject = new Leadtools.RasterNativeBuffer();
      }

      internal RasterNativeBuffer(object theObject)
      {
         _theObject = (Leadtools.RasterNativeBuffer)theObject;
      }

      /// <summary>
      /// The equivalent LEADTOOLS object.
      /// This property is only accessible inside LEADTOOLS COM objects.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return this._theObject;
         }
         internal set
         {
            this._theObject = (Leadtools.RasterNativeBuffer)value;
         }
      }

      #region IRasterNativeBuffer

      /// <summary>
      /// Initializes a new instance of the RasterNativeBuffer class from an array of bytes.
      /// </summary>
      void IRasterNativeBuffer.Ctor()
      {
         try
         {
            IntPtr data = Marshal.AllocHGlobal(_data.Length);
            Marshal.Copy(_data, 0, data, _data==null ? 0 : _data.Length);
            _theObject = new Leadtools.RasterNativeBuffer(data, _data.Length);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Gets and sets the length in bytes of native buffer.
      /// The Data in internal buffer will change its size to the new value when changing this property value.
      /// </summary>
      int IRasterNativeBuffer.Length
      {
         get
         {
            return (int)this._theObject.Length;
         }
         set
         {
            this._theObject.Length = value;
         }
      }

      /// <summary>
      /// Provides access to the buffer's raw data.
      /// </summary>
      IByteIndexProperty IRasterNativeBuffer.Data
      {
         get
         {
            return new ByteIndexProperty(this._theObject.Data, (int)this._theObject.Length);
         }
      }

      /// <summary>
      /// Gets an empty raster buffer.
      /// </summary>
      RasterNativeBuffer IRasterNativeBuffer.Empty
      {
         get 
         {
            Leadtools.RasterNativeBuffer f = Leadtools.RasterNativeBuffer.Empty;
            return new RasterNativeBuffer(f);
         }
      }
      #endregion
   }
}
