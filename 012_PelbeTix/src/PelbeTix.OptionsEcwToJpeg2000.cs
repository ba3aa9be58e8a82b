/*
 * Exposes Leadtools codec option objects for ECW, EPS, FPX, GIF, JBIG, JBIG2 and JPEG 2000 to COM
 * clients, so they can read and change the library's load and save settings. Each wrapper class
 * holds its Leadtools object in _theObject, which is set by an internal constructor or the
 * TheObject setter, and most interface members read or write straight through to it. The container
 * wrappers build a fresh child wrapper for their Load or Save object on each read, and return null
 * when the library has none. The GIF save wrapper alone keeps extra state: a palette buffer that
 * GetAnimationPalette fills or the AnimationPaletteCount setter sizes, and that
 * SetAnimationPalette sends back to the library.
 */
namespace PelbeTix
{
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsEcwSvOpts")]
   [System.Runtime.InteropServices.Guid("01651083-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class CodecsEcwSaveOptions : RalteRex.ObjectSafety, ICodecsEcwSaveOptions
   {
      /// <summary>
      /// The wrapped library object. Every interface member dereferences it, so it must be assigned
      /// before any member is used.
      /// </summary>
      private Leadtools.Codecs.CodecsEcwSaveOptions _theObject;

      /// <summary>
      /// Used when COM creates the class by ProgId or Guid. It leaves _theObject null, so interface
      /// members throw NullReferenceException until code in this assembly assigns TheObject.
      /// </summary>
      public CodecsEcwSaveOptions()
      {
      }

      /// <summary>
      /// The cast throws InvalidCastException for any other type. A null argument passes the cast
      /// and leaves the wrapper empty, with the same effect as the public constructor.
      /// </summary>
      internal CodecsEcwSaveOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsEcwSaveOptions)theObject;
      }


      /// <summary>
      /// The public getter returns the library object as a plain object, so it can be handed back
      /// to library calls. The setter is internal, so only this assembly can rebind a wrapper, and
      /// it uses the same type-checking cast as the constructor.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsEcwSaveOptions)value;
         }
      }


      #region ICodecsEcwSaveOptions Members
      /// <summary>
      /// This is an explicit interface implementation, so it can be reached only through
      /// ICodecsEcwSaveOptions and not through the class type. The value goes to the library
      /// unchanged; this wrapper does no range check, so any validation of the quality factor
      /// happens in the library.
      /// </summary>
      int ICodecsEcwSaveOptions.QualityFactor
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
      #endregion
   }

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsEpsOpts")]
   [System.Runtime.InteropServices.Guid("01651084-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsEpsOptions : RalteRex.ObjectSafety, ICodecsEpsOptions
   {
      private Leadtools.Codecs.CodecsEpsOptions _theObject;

      public CodecsEpsOptions()
      {
      }

      internal CodecsEpsOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsEpsOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsEpsOptions)value;
         }
      }


      #region ICodecsEpsOptions Members
      /// <summary>
      /// Builds a new wrapper on every read, so two reads give distinct COM objects over whatever
      /// _theObject.Load returns at that moment. The null check means COM clients get Nothing
      /// rather than a wrapper with an empty inner object. There is no setter, so COM clients can
      /// change the load options' properties but cannot replace the object itself.
      /// </summary>
      CodecsEpsLoadOptions ICodecsEpsOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
            {
               return null;
            }
            return new CodecsEpsLoadOptions(_theObject.Load);
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("01651085-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsEpsLdOpts")]
   public class CodecsEpsLoadOptions : RalteRex.ObjectSafety, ICodecsEpsLoadOptions
   {
      private Leadtools.Codecs.CodecsEpsLoadOptions _theObject;

      public CodecsEpsLoadOptions()
      {
      }

      /// <summary>
      /// CodecsEpsOptions.Load calls this with the library's load options.
      /// </summary>
      internal CodecsEpsLoadOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsEpsLoadOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsEpsLoadOptions)value;
         }
      }


      #region ICodecsEpsLoadOptions Members
      /// <summary>
      /// Passed straight through; reading it before TheObject is set throws NullReferenceException.
      /// </summary>
      bool ICodecsEpsLoadOptions.ForceThumbnail
      {
         get
         {
            return _theObject.ForceThumbnail;
         }
         set
         {
            _theObject.ForceThumbnail = value;
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsFpxOpts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("01651086-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsFpxOptions : RalteRex.ObjectSafety, ICodecsFpxOptions
   {
      private Leadtools.Codecs.CodecsFpxOptions _theObject;

      public CodecsFpxOptions()
      {
      }

      internal CodecsFpxOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsFpxOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsFpxOptions)value;
         }
      }


      #region ICodecsFpxOptions Members
      /// <summary>
      /// Follows the same rule as the EPS Load getter: it returns null when the library has no load
      /// options and a new wrapper otherwise.
      /// </summary>
      CodecsFpxLoadOptions ICodecsFpxOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
            {
               return null;
            }
            return new CodecsFpxLoadOptions(_theObject.Load);
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsFpxLdOpts")]
   [System.Runtime.InteropServices.Guid("01651087-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsFpxLoadOptions : RalteRex.ObjectSafety, ICodecsFpxLoadOptions
   {
      private Leadtools.Codecs.CodecsFpxLoadOptions _theObject;

      public CodecsFpxLoadOptions()
      {
      }

      /// <summary>
      /// CodecsFpxOptions.Load calls this.
      /// </summary>
      internal CodecsFpxLoadOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsFpxLoadOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsFpxLoadOptions)value;
         }
      }


      #region ICodecsFpxLoadOptions Members
      /// <summary>
      /// Converts in both directions. The getter builds a new RalteRex.Size from the library value
      /// on each read, and the setter converts the assigned Size back with ToSize before storing
      /// it. To change the resolution, assign a Size through the setter.
      /// </summary>
      RalteRex.Size ICodecsFpxLoadOptions.Resolution
      {
         get
         {
            return new RalteRex.Size(_theObject.Resolution);
         }
         set
         {
            _theObject.Resolution = value.ToSize();
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.Guid("01651088-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsGifOpts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class CodecsGifOptions : RalteRex.ObjectSafety, ICodecsGifOptions
   {
      private Leadtools.Codecs.CodecsGifOptions _theObject;

      public CodecsGifOptions()
      {
      }

      internal CodecsGifOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsGifOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsGifOptions)value;
         }
      }


      #region ICodecsGifOptions Members
      /// <summary>
      /// Save and Load are checked for null separately, so one can be null while the other is
      /// wrapped. Each read gives a new wrapper.
      /// </summary>
      CodecsGifSaveOptions ICodecsGifOptions.Save
      {
         get
         {
            if (_theObject.Save == null)
            {
               return null;
            }
            return new CodecsGifSaveOptions(_theObject.Save);
         }
      }

      CodecsGifLoadOptions ICodecsGifOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
            {
               return null;
            }
            return new CodecsGifLoadOptions(_theObject.Load);
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.Guid("01651089-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsGifSvOpts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class CodecsGifSaveOptions : RalteRex.ObjectSafety, ICodecsGifSaveOptions
   {
      private Leadtools.Codecs.CodecsGifSaveOptions _theObject;
      /// <summary>
      /// Staging buffer for the animation palette, owned by this wrapper rather than the library
      /// object. It starts null. GetAnimationPalette replaces it, and so does setting
      /// AnimationPaletteCount. The library receives it only when SetAnimationPalette runs.
      /// </summary>
      private Leadtools.RasterColor[] _animationPalette;

      public CodecsGifSaveOptions()
      {
      }

      /// <summary>
      /// CodecsGifOptions.Save calls this on every read, and each new wrapper starts with a null
      /// palette buffer. A palette staged on one wrapper is therefore not visible through the
      /// wrapper from a second Save read, so the same wrapper must be used through to
      /// SetAnimationPalette.
      /// </summary>
      internal CodecsGifSaveOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsGifSaveOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsGifSaveOptions)value;
         }
      }


      #region ICodecsGifSaveOptions Members
      /// <summary>
      /// The getter builds a new RalteRex.RasterColor from the library value on each read. The
      /// setter unwraps value.TheObject and casts it to Leadtools.RasterColor. A TheObject of any
      /// other type fails the cast with InvalidCastException, and nothing here catches it.
      /// </summary>
      RalteRex.RasterColor ICodecsGifSaveOptions.AnimationBackground
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.AnimationBackground);
         }
         set
         {
            _theObject.AnimationBackground = (Leadtools.RasterColor)value.TheObject;
         }
      }

      /// <summary>
      /// This wrapper writes AnimationBackground and UseAnimationBackground separately; setting one
      /// does not touch the other.
      /// </summary>
      bool ICodecsGifSaveOptions.UseAnimationBackground
      {
         get
         {
            return _theObject.UseAnimationBackground;
         }
         set
         {
            _theObject.UseAnimationBackground = value;
         }
      }

      /// <summary>
      /// AnimationHeight and AnimationWidth pass through unchecked; zero or negative values reach
      /// the library as given.
      /// </summary>
      int ICodecsGifSaveOptions.AnimationHeight
      {
         get
         {
            return _theObject.AnimationHeight;
         }
         set
         {
            _theObject.AnimationHeight = value;
         }
      }

      int ICodecsGifSaveOptions.AnimationWidth
      {
         get
         {
            return _theObject.AnimationWidth;
         }
         set
         {
            _theObject.AnimationWidth = value;
         }
      }

      /// <summary>
      /// Like the background pair, AnimationLoop and UseAnimationLoop are written separately here,
      /// and changing the count does not set the flag.
      /// </summary>
      int ICodecsGifSaveOptions.AnimationLoop
      {
         get
         {
            return _theObject.AnimationLoop;
         }
         set
         {
            _theObject.AnimationLoop = value;
         }
      }

      bool ICodecsGifSaveOptions.UseAnimationLoop
      {
         get
         {
            return _theObject.UseAnimationLoop;
         }
         set
         {
            _theObject.UseAnimationLoop = value;
         }
      }

      bool ICodecsGifSaveOptions.Interlaced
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
      /// This only toggles the library flag. It neither loads nor sends _animationPalette, so
      /// palette entries still reach the library only through SetAnimationPalette.
      /// </summary>
      bool ICodecsGifSaveOptions.UseAnimationPalette
      {
         get
         {
            return _theObject.UseAnimationPalette;
         }
         set
         {
            _theObject.UseAnimationPalette = value;
         }
      }

      /// <summary>
      /// Copies the library's current palette into _animationPalette and replaces any entries
      /// already staged. Call it before editing through AnimationPalette when starting from the
      /// existing palette. Any failure, including NullReferenceException on an unset wrapper, is
      /// rethrown as ArgumentException with only the message; the original exception type and stack
      /// trace are not attached.
      /// </summary>
      void ICodecsGifSaveOptions.GetAnimationPalette()
      {
         try
         {
            _animationPalette = _theObject.GetAnimationPalette();
         }
         catch (System.Exception E)
         {
            throw new System.ArgumentException(E.Message);
         }
      }

      /// <summary>
      /// Sends whatever the buffer holds to the library. If neither GetAnimationPalette nor the
      /// AnimationPaletteCount setter has run, the buffer is null and null is what gets passed. The
      /// usual order is: set the count or call GetAnimationPalette, edit through AnimationPalette,
      /// then call this. Failures become ArgumentException carrying only the message, as in
      /// GetAnimationPalette.
      /// </summary>
      void ICodecsGifSaveOptions.SetAnimationPalette()
      {
         try
         {
            _theObject.SetAnimationPalette(_animationPalette);
         }
         catch (System.Exception E)
         {
            throw new System.ArgumentException(E.Message);
         }
      }

      /// <summary>
      /// Returns null until a buffer exists. After that it builds a new
      /// RalteRex.RasterColorIndexProperty from the current buffer array on each read. Because the
      /// count setter replaces the array, an index property obtained before a count change was
      /// built from the old array.
      /// </summary>
      RalteRex.IRasterColorIndexProperty ICodecsGifSaveOptions.AnimationPalette
      {
         get
         {
            if (_animationPalette == null)
            {
               return null;
            }
            return new RalteRex.RasterColorIndexProperty(_animationPalette);
         }
      }

      /// <summary>
      /// The getter returns 0 when no buffer exists, so a count of 0 can mean either that no
      /// palette was staged or that it is empty. The setter allocates a new array of exactly value
      /// entries and discards what was staged; the library is not told. For example, setting 16
      /// gives 16 entries, each holding the default Leadtools.RasterColor, and the count then reads
      /// 16. A negative value throws OverflowException when the array is created.
      /// </summary>
      int ICodecsGifSaveOptions.AnimationPaletteCount
      {
         get
         {
            if (_animationPalette != null)
            {
               return _animationPalette.Length;
            }
            return 0;
         }
         set
         {
            _animationPalette = new Leadtools.RasterColor[value];
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165108A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsGifLdOpts")]
   public class CodecsGifLoadOptions : RalteRex.ObjectSafety, ICodecsGifLoadOptions
   {
      private Leadtools.Codecs.CodecsGifLoadOptions _theObject;

      public CodecsGifLoadOptions()
      {
      }

      /// <summary>
      /// CodecsGifOptions.Load calls this.
      /// </summary>
      internal CodecsGifLoadOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsGifLoadOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsGifLoadOptions)value;
         }
      }


      #region ICodecsGifLoadOptions Members
      /// <summary>
      /// This is the load-side loop count on the library's load options object. This wrapper does
      /// not link it to CodecsGifSaveOptions.AnimationLoop, which writes a different object.
      /// </summary>
      int ICodecsGifLoadOptions.AnimationLoop
      {
         get
         {
            return _theObject.AnimationLoop;
         }
         set
         {
            _theObject.AnimationLoop = value;
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165108B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJbig2Opts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public class CodecsJbig2Options : RalteRex.ObjectSafety, ICodecsJbig2Options
   {
      private Leadtools.Codecs.CodecsJbig2Options _theObject;

      public CodecsJbig2Options()
      {
      }

      internal CodecsJbig2Options(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsJbig2Options)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsJbig2Options)value;
         }
      }


      #region ICodecsJbig2Options Members
      /// <summary>
      /// JBIG2 exposes only Save here. A null library Save object gives null, and otherwise each
      /// read gives a new wrapper.
      /// </summary>
      CodecsJbig2SaveOptions ICodecsJbig2Options.Save
      {
         get
         {
            if (_theObject.Save == null)
            {
               return null;
            }
            return new CodecsJbig2SaveOptions(_theObject.Save);
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJbig2SvOpts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("0165108C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsJbig2SaveOptions : RalteRex.ObjectSafety, ICodecsJbig2SaveOptions
   {
      private Leadtools.Codecs.CodecsJbig2SaveOptions _theObject;

      public CodecsJbig2SaveOptions()
      {
      }

      /// <summary>
      /// CodecsJbig2Options.Save calls this, once for each read.
      /// </summary>
      internal CodecsJbig2SaveOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsJbig2SaveOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsJbig2SaveOptions)value;
         }
      }


      #region ICodecsJbig2SaveOptions Members
      /// <summary>
      /// The boolean segment and marker switches below pass straight through, each to its own
      /// library property, with no dependency enforced between them.
      /// </summary>
      bool ICodecsJbig2SaveOptions.EnableDictionary
      {
         get
         {
            return _theObject.EnableDictionary;
         }
         set
         {
            _theObject.EnableDictionary = value;
         }
      }

      bool ICodecsJbig2SaveOptions.RemoveEofSegment
      {
         get
         {
            return _theObject.RemoveEofSegment;
         }
         set
         {
            _theObject.RemoveEofSegment = value;
         }
      }

      bool ICodecsJbig2SaveOptions.RemoveEopSegment
      {
         get
         {
            return _theObject.RemoveEopSegment;
         }
         set
         {
            _theObject.RemoveEopSegment = value;
         }
      }

      bool ICodecsJbig2SaveOptions.RemoveHeaderSegment
      {
         get
         {
            return _theObject.RemoveHeaderSegment;
         }
         set
         {
            _theObject.RemoveHeaderSegment = value;
         }
      }

      bool ICodecsJbig2SaveOptions.RemoveMarker
      {
         get
         {
            return _theObject.RemoveMarker;
         }
         set
         {
            _theObject.RemoveMarker = value;
         }
      }

      /// <summary>
      /// YResolution and XResolution are set independently, and neither value is checked here; for
      /// example, 0 or a negative number reaches the library unchanged.
      /// </summary>
      int ICodecsJbig2SaveOptions.YResolution
      {
         get
         {
            return _theObject.YResolution;
         }
         set
         {
            _theObject.YResolution = value;
         }
      }

      int ICodecsJbig2SaveOptions.XResolution
      {
         get
         {
            return _theObject.XResolution;
         }
         set
         {
            _theObject.XResolution = value;
         }
      }

      /// <summary>
      /// Text-prefixed and Image-prefixed members map to separate library properties. For example,
      /// setting TextQualityFactor leaves ImageQualityFactor unchanged.
      /// </summary>
      bool ICodecsJbig2SaveOptions.TextKeepAllSymbols
      {
         get
         {
            return _theObject.TextKeepAllSymbols;
         }
         set
         {
            _theObject.TextKeepAllSymbols = value;
         }
      }

      bool ICodecsJbig2SaveOptions.TextRemoveUnrepeatedSymbol
      {
         get
         {
            return _theObject.TextRemoveUnrepeatedSymbol;
         }
         set
         {
            _theObject.TextRemoveUnrepeatedSymbol = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextQualityFactor
      {
         get
         {
            return _theObject.TextQualityFactor;
         }
         set
         {
            _theObject.TextQualityFactor = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextDifferentialThreshold
      {
         get
         {
            return _theObject.TextDifferentialThreshold;
         }
         set
         {
            _theObject.TextDifferentialThreshold = value;
         }
      }

      /// <summary>
      /// The minimum and maximum symbol limits are not checked against each other. For example,
      /// TextMinimumSymbolWidth 50 with TextMaximumSymbolWidth 10 both reach the library as given.
      /// </summary>
      int ICodecsJbig2SaveOptions.TextMaximumSymbolHeight
      {
         get
         {
            return _theObject.TextMaximumSymbolHeight;
         }
         set
         {
            _theObject.TextMaximumSymbolHeight = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextMaximumSymbolWidth
      {
         get
         {
            return _theObject.TextMaximumSymbolWidth;
         }
         set
         {
            _theObject.TextMaximumSymbolWidth = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextMaximumSymbolArea
      {
         get
         {
            return _theObject.TextMaximumSymbolArea;
         }
         set
         {
            _theObject.TextMaximumSymbolArea = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextMinimumSymbolHeight
      {
         get
         {
            return _theObject.TextMinimumSymbolHeight;
         }
         set
         {
            _theObject.TextMinimumSymbolHeight = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextMinimumSymbolWidth
      {
         get
         {
            return _theObject.TextMinimumSymbolWidth;
         }
         set
         {
            _theObject.TextMinimumSymbolWidth = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextMinimumSymbolArea
      {
         get
         {
            return _theObject.TextMinimumSymbolArea;
         }
         set
         {
            _theObject.TextMinimumSymbolArea = value;
         }
      }

      /// <summary>
      /// Each numbered Gbat X or Y value maps to exactly one library property, and this wrapper
      /// does no pairing. Changing TextGbatX4 alone leaves TextGbatY4 as it was, and negative
      /// values pass through unchanged.
      /// </summary>
      int ICodecsJbig2SaveOptions.TextGbatY4
      {
         get
         {
            return _theObject.TextGbatY4;
         }
         set
         {
            _theObject.TextGbatY4 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatX4
      {
         get
         {
            return _theObject.TextGbatX4;
         }
         set
         {
            _theObject.TextGbatX4 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatY3
      {
         get
         {
            return _theObject.TextGbatY3;
         }
         set
         {
            _theObject.TextGbatY3 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatX3
      {
         get
         {
            return _theObject.TextGbatX3;
         }
         set
         {
            _theObject.TextGbatX3 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatY2
      {
         get
         {
            return _theObject.TextGbatY2;
         }
         set
         {
            _theObject.TextGbatY2 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatX2
      {
         get
         {
            return _theObject.TextGbatX2;
         }
         set
         {
            _theObject.TextGbatX2 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatY1
      {
         get
         {
            return _theObject.TextGbatY1;
         }
         set
         {
            _theObject.TextGbatY1 = value;
         }
      }

      int ICodecsJbig2SaveOptions.TextGbatX1
      {
         get
         {
            return _theObject.TextGbatX1;
         }
         set
         {
            _theObject.TextGbatX1 = value;
         }
      }

      /// <summary>
      /// The template type is passed as a plain int, with no enum mapping or range check in this
      /// wrapper.
      /// </summary>
      int ICodecsJbig2SaveOptions.TextTemplateType
      {
         get
         {
            return _theObject.TextTemplateType;
         }
         set
         {
            _theObject.TextTemplateType = value;
         }
      }

      /// <summary>
      /// The Image Gbat coordinates follow the same rule as the Text ones: each is a separate
      /// pass-through with no pairing or validation.
      /// </summary>
      int ICodecsJbig2SaveOptions.ImageGbatY4
      {
         get
         {
            return _theObject.ImageGbatY4;
         }
         set
         {
            _theObject.ImageGbatY4 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatX4
      {
         get
         {
            return _theObject.ImageGbatX4;
         }
         set
         {
            _theObject.ImageGbatX4 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatY3
      {
         get
         {
            return _theObject.ImageGbatY3;
         }
         set
         {
            _theObject.ImageGbatY3 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatX3
      {
         get
         {
            return _theObject.ImageGbatX3;
         }
         set
         {
            _theObject.ImageGbatX3 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatY2
      {
         get
         {
            return _theObject.ImageGbatY2;
         }
         set
         {
            _theObject.ImageGbatY2 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatX2
      {
         get
         {
            return _theObject.ImageGbatX2;
         }
         set
         {
            _theObject.ImageGbatX2 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatY1
      {
         get
         {
            return _theObject.ImageGbatY1;
         }
         set
         {
            _theObject.ImageGbatY1 = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageGbatX1
      {
         get
         {
            return _theObject.ImageGbatX1;
         }
         set
         {
            _theObject.ImageGbatX1 = value;
         }
      }

      /// <summary>
      /// ImageQualityFactor is independent of TextQualityFactor and is passed through unchecked.
      /// </summary>
      int ICodecsJbig2SaveOptions.ImageQualityFactor
      {
         get
         {
            return _theObject.ImageQualityFactor;
         }
         set
         {
            _theObject.ImageQualityFactor = value;
         }
      }

      int ICodecsJbig2SaveOptions.ImageTemplateType
      {
         get
         {
            return _theObject.ImageTemplateType;
         }
         set
         {
            _theObject.ImageTemplateType = value;
         }
      }

      /// <summary>
      /// This boolean goes straight to the library; as with the other setters, an unset wrapper
      /// throws NullReferenceException here.
      /// </summary>
      bool ICodecsJbig2SaveOptions.ImageTypicalPredictionOn
      {
         get
         {
            return _theObject.ImageTypicalPredictionOn;
         }
         set
         {
            _theObject.ImageTypicalPredictionOn = value;
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJbigOpts")]
   [System.Runtime.InteropServices.Guid("0165108D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class CodecsJbigOptions : RalteRex.ObjectSafety, ICodecsJbigOptions
   {
      private Leadtools.Codecs.CodecsJbigOptions _theObject;

      public CodecsJbigOptions()
      {
      }

      internal CodecsJbigOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsJbigOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsJbigOptions)value;
         }
      }


      #region ICodecsJbigOptions Members
      /// <summary>
      /// JBIG exposes only Load here. A null library Load object gives null, and otherwise each
      /// read gives a new wrapper.
      /// </summary>
      CodecsJbigLoadOptions ICodecsJbigOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
            {
               return null;
            }
            return new CodecsJbigLoadOptions(_theObject.Load);
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.Guid("0165108E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJbigLdOpts")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class CodecsJbigLoadOptions : RalteRex.ObjectSafety, ICodecsJbigLoadOptions
   {
      private Leadtools.Codecs.CodecsJbigLoadOptions _theObject;

      public CodecsJbigLoadOptions()
      {
      }

      /// <summary>
      /// CodecsJbigOptions.Load calls this.
      /// </summary>
      internal CodecsJbigLoadOptions(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsJbigLoadOptions)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsJbigLoadOptions)value;
         }
      }


      #region ICodecsJbigLoadOptions Members
      /// <summary>
      /// Uses the same two-way conversion as the FPX Resolution: the getter gives a new
      /// RalteRex.Size on each read, and the setter converts back with ToSize before storing.
      /// </summary>
      RalteRex.Size ICodecsJbigLoadOptions.Resolution
      {
         get
         {
            return new RalteRex.Size(_theObject.Resolution);
         }
         set
         {
            _theObject.Resolution = value.ToSize();
         }
      }
      #endregion
   }

   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165108F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsJpeg2000Opts")]
   public class CodecsJpeg2000Options : RalteRex.ObjectSafety, ICodecsJpeg2000Options
   {
      private Leadtools.Codecs.CodecsJpeg2000Options _theObject;

      public CodecsJpeg2000Options()
      {
      }

      internal CodecsJpeg2000Options(object theObject)
      {
         _theObject = (Leadtools.Codecs.CodecsJpeg2000Options)theObject;
      }


      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsJpeg2000Options)value;
         }
      }


      #region ICodecsJpeg2000Options Members
      /// <summary>
      /// Save and Load are null-checked independently, as in the GIF options, and each read gives a
      /// new wrapper over the current library object.
      /// </summary>
      CodecsJpeg2000SaveOptions ICodecsJpeg2000Options.Save
      {
         get
         {
            if (_theObject.Save == null)
            {
               return null;
            }
            return new CodecsJpeg2000SaveOptions(_theObject.Save);
         }
      }

      /// <summary>
      /// Each read gives a new load wrapper, so state kept in one wrapper instance is not shared
      /// with the wrapper from the next read.
      /// </summary>
      CodecsJpeg2000LoadOptions ICodecsJpeg2000Options.Load
      {
         get
         {
            if (_theObject.Load == null)
            {
               return null;
            }
            return new CodecsJpeg2000LoadOptions(_theObject.Load);
         }
      }
      #endregion
   }
}
