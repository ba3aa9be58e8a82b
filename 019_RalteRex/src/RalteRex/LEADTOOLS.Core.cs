/*
 * Wraps toolkit core types for COM: two exception classes holding a toolkit exception,
 * RasterDefaults, which reads and writes the toolkit's static default settings, and
 * RasterBufferConverter, which converts pixel data in a buffer it owns. As with the
 * image-processing wrappers, members are explicit interface implementations that forward to the
 * toolkit, and Ctor overloads replace the wrapped object after default construction.
 * RasterBufferConverter needs its buffer and palettes sized through the Count setters and filled
 * through the index properties before Convert runs. The conversion works on that stored buffer,
 * and toolkit failures surface as ArgumentException with the original message.
 */
namespace RalteRex
{
   using System;
   using System.Runtime.InteropServices;
   using System.Windows.Forms;
   using RalteRex;
   using Leadtools;

   #region LeadtoolsException

   /// <summary>
   /// Interface ILeadtoolsException
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("RalteRex.LeadtoolsException")]
   [GuidAttribute("016511FC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class LeadtoolsException : ObjectSafety, ILeadtoolsException 
   {
       #region Private Fields
       /// <summary>
       /// Stays null after the public constructor; only the internal constructor or setter supply a
       /// toolkit exception.
       /// </summary>
       private Leadtools.LeadtoolsException _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor LeadtoolsException
      /// </summary>
      public LeadtoolsException()
      {
      }

      internal LeadtoolsException(object theObject)
      {
          _theObject = (Leadtools.LeadtoolsException)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.LeadtoolsException)value; }
      }
      #endregion
   }
   #endregion


   #region RasterException

   /// <summary>
   /// Interface IRasterException
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("RalteRex.RasException")]
   [GuidAttribute("016511FD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterException : ObjectSafety, IRasterException 
   {
       #region Private Fields
       private Leadtools.RasterException _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor RasterException
      /// </summary>
      public RasterException()
      {
          // Starts with a toolkit RasterException built by its default constructor, so Message and
          // Code work before any Ctor call.
          _theObject = new Leadtools.RasterException();
      }

      internal RasterException(object theObject)
      {
          _theObject = (Leadtools.RasterException)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.RasterException)value; }
      }

      #endregion

      #region Public API

      /// <summary>
      /// Each Ctor overload replaces the wrapped exception with a new toolkit RasterException; the
      /// code enum is cast by number, so the RalteRex and toolkit RasterExceptionCode values must
      /// match.
      /// </summary>
      void IRasterException.Ctor(RasterExceptionCode code)
      {
          this._theObject = new Leadtools.RasterException((Leadtools.RasterExceptionCode)code);
      }

      void IRasterException.Ctor(string message, RasterExceptionCode code)
      {
          this._theObject = new Leadtools.RasterException(message, (Leadtools.RasterExceptionCode)code);
      }

      /// <summary>
      /// inner is handed to the toolkit as is, so it must be a .NET exception, not one of these
      /// wrappers.
      /// </summary>
      void IRasterException.Ctor(string message, Exception inner)
      {
          this._theObject = new Leadtools.RasterException(message, inner);
      }

      void IRasterException.Ctor(string message)
      {
          this._theObject = new Leadtools.RasterException(message);
      }

      string IRasterException.Message
      {
          get
          {
              return this._theObject.Message;
          }
      }

      /// <summary>
      /// Both directions cast by number between the RalteRex and toolkit code enums.
      /// </summary>
      RasterExceptionCode IRasterException.Code
      {
          get
          {
              return (RalteRex.RasterExceptionCode)this._theObject.Code;
          }
          set
          {
              this._theObject.Code = (Leadtools.RasterExceptionCode)value;
          }
      }

      /// <summary>
      /// Forwards serialization to the wrapped exception, so info receives the toolkit exception's
      /// data, not anything from this wrapper.
      /// </summary>
      void IRasterException.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
          this._theObject.GetObjectData(info, context);
      }

      /// <summary>
      /// Uses the static toolkit lookup and ignores the wrapped exception, so it works even when
      /// _theObject is null.
      /// </summary>
      string IRasterException.GetCodeMessage(RasterExceptionCode code)
      {
          return Leadtools.RasterException.GetCodeMessage((Leadtools.RasterExceptionCode)code);
      }
       #endregion
   }


   #endregion

   #region RasterDefaults

   /// <summary>
   /// Interface IRasterDefaults
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("RalteRex.RasDefaults")]
   [GuidAttribute("01651252-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterDefaults : ObjectSafety, IRasterDefaults 
   {
      #region Public Constructors
      /// <summary>
      /// Constructor RasterDefaults
      /// </summary>
      public RasterDefaults()
      {
      }

      #endregion

      #region Public API

      /// <summary>
      /// Every property of this class reads or writes static toolkit settings, so all
      /// RasterDefaults instances share them and a change affects the whole process.
      /// </summary>
      string IRasterDefaults.TemporaryDirectory
       {
           get
           {
               return Leadtools.RasterDefaults.TemporaryDirectory;
           }
           set
           {
               Leadtools.RasterDefaults.TemporaryDirectory = value;
           }
       }

       /// <summary>
       /// The getter wraps the current threshold in a new RasterMemoryThreshold each time; the
       /// setter requires value.TheObject to hold a toolkit RasterMemoryThreshold.
       /// </summary>
       RasterMemoryThreshold IRasterDefaults.MemoryThreshold
       {
           get
           {
               return new RasterMemoryThreshold(Leadtools.RasterDefaults.MemoryThreshold);
           }
           set
           {
               Leadtools.RasterDefaults.MemoryThreshold = (Leadtools.RasterMemoryThreshold)value.TheObject;
           }
       }

       /// <summary>
       /// Cast by number in both directions, so the RalteRex and toolkit enums must keep matching
       /// values.
       /// </summary>
       RasterMemoryFlags IRasterDefaults.MemoryFlags
       {
           get
           {
               return (RalteRex.RasterMemoryFlags)Leadtools.RasterDefaults.MemoryFlags;
           }
           set
           {
               Leadtools.RasterDefaults.MemoryFlags = (Leadtools.RasterMemoryFlags)value;
           }
       }

       RasterDitheringMethod IRasterDefaults.DitheringMethod
       {
           get
           {
               return (RalteRex.RasterDitheringMethod)Leadtools.RasterDefaults.DitheringMethod;
           }
           set
           {
               Leadtools.RasterDefaults.DitheringMethod = (Leadtools.RasterDitheringMethod)value;
           }
       }

       /// <summary>
       /// Resolutions pass to the toolkit with no check in this wrapper.
       /// </summary>
       int IRasterDefaults.YResolution
       {
           get
           {
               return Leadtools.RasterDefaults.YResolution;
           }
           set
           {
               Leadtools.RasterDefaults.YResolution = value;
           }
       }

       int IRasterDefaults.XResolution
       {
           get
           {
               return Leadtools.RasterDefaults.XResolution;
           }
           set
           {
               Leadtools.RasterDefaults.XResolution = value;
           }
       }
       #endregion
   }


   #endregion

   #region RasterBufferConverter

   /// <summary>
   /// Interface IRasterBufferConverter
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("RalteRex.RasBufferCnv")]
   [GuidAttribute("016511FE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterBufferConverter : ObjectSafety, IRasterBufferConverter 
   {
       #region private Fields
       /// <summary>
       /// Palettes stay null until their Count setters run, and are then passed to Convert as they
       /// are.
       /// </summary>
       Leadtools.RasterColor[] _inPalette ;
       private int _inPaletteCount ;

       Leadtools.RasterColor[] _outPalette;
       private int _outPaletteCount ;

       /// <summary>
       /// Buffer that Convert works on; ConvertBufferCount allocates it and ConvertBuffer exposes
       /// it.
       /// </summary>
       byte[] _convertBuffer ;
       private int _convertBufferCount ;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor RasterBufferConverter
      /// </summary>
      public RasterBufferConverter()
      {
      }

      #endregion

      #region Public API

      /// <summary>
      /// Converts width pixels starting at bufferOffset in the stored buffer from inBitsPerPixel
      /// and inOrder to outBitsPerPixel and outOrder, using the stored palettes; a toolkit failure
      /// becomes ArgumentException with only its message, dropping the original type and stack
      /// trace.
      /// </summary>
      void IRasterBufferConverter.Convert(int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, int alpha)
       {
           try
           {
               Leadtools.RasterBufferConverter.Convert(this._convertBuffer, bufferOffset, width, inBitsPerPixel, outBitsPerPixel, (Leadtools.RasterByteOrder)inOrder, (Leadtools.RasterByteOrder)outOrder, this._inPalette, this._outPalette, alpha);
           }
           catch (Exception ex)
           {
               throw new ArgumentException(ex.Message);
           }
       }

       /// <summary>
       /// Adds lowBit, highBit and flags to the other overload; these pass to the toolkit unchanged
       /// apart from the cast of the flags enum.
       /// </summary>
       void IRasterBufferConverter.Convert(int bufferOffset, int width, int inBitsPerPixel, int outBitsPerPixel, RasterByteOrder inOrder, RasterByteOrder outOrder, int lowBit, int highBit, int alpha, RasterConvertBufferFlags flags)
       {
           try
           {
               Leadtools.RasterBufferConverter.Convert(this._convertBuffer, bufferOffset, width, inBitsPerPixel, outBitsPerPixel, (Leadtools.RasterByteOrder)inOrder, (Leadtools.RasterByteOrder)outOrder, this._inPalette, this._outPalette, lowBit, highBit, alpha, (Leadtools.RasterConvertBufferFlags)flags);
           }
           catch (Exception ex)
           {
               throw new ArgumentException(ex.Message);
           }
       }

       /// <summary>
       /// Uses none of the stored fields; its result can serve as the ConvertBufferCount for a
       /// conversion.
       /// </summary>
       int IRasterBufferConverter.CalculateConvertSize(int inWidth, int inBitsPerPixel, int outWidth, int outBitsPerPixel)
       {
           try
           {
               return Leadtools.RasterBufferConverter.CalculateConvertSize(inWidth, inBitsPerPixel, outWidth, outBitsPerPixel);
           }
           catch (Exception ex)
           {
               throw new ArgumentException(ex.Message);
           }
       }

       IRasterColorIndexProperty IRasterBufferConverter.InPalette
       {
           get
           {
               return new RasterColorIndexProperty(this._inPalette);
           }
       }

       int IRasterBufferConverter.InPaletteCount
       {
           get
           {
               return this._inPaletteCount;
           }
           // Setting a count reallocates that palette, so earlier colors are lost and entries must
           // be filled after it.
           set
           {
               this._inPaletteCount = value;
               this._inPalette = new Leadtools.RasterColor[_inPaletteCount];
           }
       }

       IRasterColorIndexProperty IRasterBufferConverter.OutPalette
       {
           get
           {
               return new RasterColorIndexProperty(this._outPalette);
           }
       }

       int IRasterBufferConverter.OutPaletteCount
       {
           get
           {
               return this._outPaletteCount;
           }
           // Same rule as InPaletteCount: a new empty array replaces the old output palette.
           set
           {
               this._outPaletteCount = value;
               this._outPalette = new Leadtools.RasterColor[_outPaletteCount];
           }
       }

       IByteIndexProperty IRasterBufferConverter.ConvertBuffer
       {
           get
           {
               // Returns null until ConvertBufferCount has allocated the buffer.
               if (this._convertBuffer == null)
                   return null;

               return new ByteIndexProperty(this._convertBuffer);
           }
       }

       int IRasterBufferConverter.ConvertBufferCount
       {
           get
           {
               return this._convertBufferCount;
           }
           set
           {
               // Setting, for example, 300 replaces the buffer with 300 zeroed bytes, discarding
               // any data or converted output held before.
               this._convertBufferCount = value;
               this._convertBuffer = new byte[_convertBufferCount];
           }
       }


       #endregion 
   }


   #endregion

}
