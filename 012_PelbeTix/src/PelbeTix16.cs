/*
 * Exposes image-codec option objects from Leadtools.Codecs to COM clients by wrapping each one in
 * a class that implements a matching PelbeTix interface. Every wrapper holds one wrapped options
 * object in _theObject and forwards its interface properties to it. That object is set either by
 * the internal constructor or by the internal TheObject setter. Container wrappers such as the
 * TIFF, RAW, RTF, TXT, WMF, XPS and Ptoka option classes build a fresh child wrapper around their
 * wrapped Load or Save object on each read, so COM callers get a tree of wrappers that mirrors the
 * wrapped options. The PNG wrapper is the one class that keeps its own state: a byte buffer that
 * explicit get and set calls move to and from the wrapped object.
 */
namespace PelbeTix
{
   using RalteRex;
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;



   #region ICodecsPngLoadOptions Interface
   /// <summary>
   /// COM-visible wrapper for PNG load options. With ClassInterfaceType.None no class interface is
   /// generated, so COM callers reach these members only through the interfaces the class
   /// implements. The Guid and ProgId attributes fix the identity under which it is registered and
   /// created.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.Guid("0165109C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsPngLdOpts")] 

   public class CodecsPngLoadOptions : ObjectSafety, ICodecsPngLoadOptions
   {
      /// <summary>
      /// Wrapped options object that the interface members forward to. It stays null after the
      /// public constructor until TheObject is set. While it is null, GetTrnsChunk and SetTrnsChunk
      /// report the failure as an ArgumentException.
      /// </summary>
      private Leadtools.Codecs.CodecsPngLoadOptions _theObject;

      /// <summary>
      /// Local copy of the PNG tRNS chunk bytes, shared by GetTrnsChunk, SetTrnsChunk and both
      /// AlphaTranformChunk properties. It is null until GetTrnsChunk runs or
      /// AlphaTranformChunkCount is set. In that state the count reads 0 and AlphaTranformChunk
      /// reads null.
      /// </summary>
      byte[] _AlphaTrnsChunk;
      /// <summary>
      /// Public parameterless constructor needed for COM activation. It leaves _theObject null, so
      /// a wrapper created this way can forward nothing until TheObject is assigned from inside the
      /// assembly.
      /// </summary>
      public CodecsPngLoadOptions()
      {

      }

      /// <summary>
      /// Wraps an existing options object from inside the assembly. The cast throws
      /// InvalidCastException if theObject has any other type, while a null argument passes the
      /// cast and leaves the wrapper empty.
      /// </summary>
      internal CodecsPngLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsPngLoadOptions)(theObject));
      }

      /// <summary>
      /// Hands the wrapped object out typed as object, so COM callers can hold it without knowing
      /// the wrapped type. Only code in this assembly can replace it, and the setter applies the
      /// same cast as the internal constructor.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsPngLoadOptions)value;
         }
      }



      #region ICodecsPngLoadOptions Members

      /// <summary>
      /// Copies the chunk from the wrapped object into _AlphaTrnsChunk, replacing any earlier
      /// buffer. Call this before reading AlphaTranformChunk or AlphaTranformChunkCount; otherwise
      /// those show whatever buffer was there before, or nothing.
      /// </summary>
      void ICodecsPngLoadOptions.GetTrnsChunk()
      {
         try
         {
            _AlphaTrnsChunk = _theObject.GetTrnsChunk();
         }
         catch (Exception e)
         {
            // Any failure, a null _theObject included, reaches the caller as an ArgumentException
            // that carries only the message text. The original exception type and stack trace are
            // not attached.
            throw new ArgumentException(e.Message);
         }
      }

      /// <summary>
      /// Sends whatever _AlphaTrnsChunk holds at the moment of the call to the wrapped object. That
      /// may be bytes from GetTrnsChunk, a zero-filled array from AlphaTranformChunkCount, or null
      /// if neither has run. Until this runs, the wrapped object keeps its earlier chunk.
      /// </summary>
      void ICodecsPngLoadOptions.SetTrnsChunk()
      {
         try
         {
            _theObject.SetTrnsChunk(_AlphaTrnsChunk);
         }
         catch (Exception e)
         {
            // Failures are reported the same way as in GetTrnsChunk: an ArgumentException with the
            // original message only.
            throw new ArgumentException(e.Message);
         }
      }

      /// <summary>
      /// Read-only view of the local buffer, not of the wrapped object. It returns null while no
      /// buffer exists; otherwise each read builds a new ByteIndexProperty over _AlphaTrnsChunk.
      /// </summary>
      RalteRex.IByteIndexProperty ICodecsPngLoadOptions.AlphaTranformChunk
      {
         get
         {
            if (_AlphaTrnsChunk == null)
               return null;

            return new ByteIndexProperty(_AlphaTrnsChunk);
         }
      }

      /// <summary>
      /// The getter reports the local buffer's length, or 0 when there is none. For example, after
      /// GetTrnsChunk stores a 256-byte array it reads 256.
      /// </summary>
      int ICodecsPngLoadOptions.AlphaTranformChunkCount
      {
         get
         {
            if (_AlphaTrnsChunk != null)
               return _AlphaTrnsChunk.Length;
            else
               return 0;
         }
         // Setting replaces the buffer with a new zero-filled array of the given length,
         // discarding bytes read earlier, and leaves the wrapped object untouched until
         // SetTrnsChunk. A value of 0 gives an empty array rather than null, so AlphaTranformChunk
         // then returns a wrapper over zero bytes. A negative value throws OverflowException from
         // the array allocation.
         set
         {
            _AlphaTrnsChunk = new byte[value];
         }
      }

      #endregion

   }

   #endregion

   #region ICodecsPtokaOptions Interface
   /// <summary>
   /// COM wrapper for Ptoka options. Its only member hands out the load options as a
   /// CodecsPtokaLoadOptions wrapper.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsPtokaOpts")] 

      [System.Runtime.InteropServices.Guid("0165109D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      public class CodecsPtokaOptions : ObjectSafety, ICodecsPtokaOptions
   {

      /// <summary>
      /// Null after the public constructor, and Load throws NullReferenceException until the
      /// internal constructor or TheObject supplies it.
      /// </summary>
      private Leadtools.Codecs.CodecsPtokaOptions _theObject;

      public CodecsPtokaOptions()
      {

      }

      internal CodecsPtokaOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsPtokaOptions)(theObject));
      }

      /// <summary>
      /// Same internal-only replacement rule as the PNG wrapper; the setter's cast rejects any
      /// other options type with InvalidCastException.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsPtokaOptions)value;
         }
      }

      #region ICodecsPtokaOptions Members

      /// <summary>
      /// Returns null when the wrapped object has no load options. Otherwise each read allocates a
      /// new wrapper, so two reads give different wrapper objects even when the wrapped Load is
      /// unchanged.
      /// </summary>
      CodecsPtokaLoadOptions ICodecsPtokaOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsPtokaLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }

   #endregion

   #region ICodecsPtokaLoadOptions Interface
   /// <summary>
   /// COM wrapper for Ptoka load options, obtained through CodecsPtokaOptions.Load or created by
   /// COM activation.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165109E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsPtokaLdOpts")] 
   public class CodecsPtokaLoadOptions : ObjectSafety, ICodecsPtokaLoadOptions
   {
      /// <summary>
      /// Null after the public constructor; Resolution needs it set before use.
      /// </summary>
      private Leadtools.Codecs.CodecsPtokaLoadOptions _theObject;

      public CodecsPtokaLoadOptions()
      {

      }

      internal CodecsPtokaLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsPtokaLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsPtokaLoadOptions)value;
         }
      }

      #region ICodecsPtokaLoadOptions Members


      /// <summary>
      /// Passes the value straight through in both directions. This wrapper adds no range check, so
      /// any limits are those the wrapped object applies.
      /// </summary>
      int ICodecsPtokaLoadOptions.Resolution
      {
         get
         {
            return _theObject.Resolution;
         }
         set
         {
            _theObject.Resolution = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsRawOptions Interface
   /// <summary>
   /// COM wrapper for RAW options that exposes only the save side, through CodecsRawSaveOptions.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.Guid("0165109F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsRawOpts")] 

   public class CodecsRawOptions : ObjectSafety, ICodecsRawOptions
   {
      /// <summary>
      /// Null after the public constructor; Save dereferences it without a check.
      /// </summary>
      private Leadtools.Codecs.CodecsRawOptions _theObject;

      public CodecsRawOptions()
      {

      }

      internal CodecsRawOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsRawOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsRawOptions)value;
         }
      }

      #region ICodecsRawOptions Members

      /// <summary>
      /// Follows the same pattern as the other Load and Save getters: a null Save comes back as
      /// null, and each non-null read builds a fresh CodecsRawSaveOptions around it.
      /// </summary>
      CodecsRawSaveOptions ICodecsRawOptions.Save
      {
         get
         {
            if (_theObject.Save == null)
               return null;
            return new CodecsRawSaveOptions(_theObject.Save);
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsRawSaveOptions Interface
   /// <summary>
   /// COM wrapper for RAW save settings. Both of its flags are forwarded unchanged to the wrapped
   /// object.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsRawSvOpts")] 

   public class CodecsRawSaveOptions: ObjectSafety, ICodecsRawSaveOptions
   {
      private Leadtools.Codecs.CodecsRawSaveOptions _theObject;

      public CodecsRawSaveOptions()
      {

      }

      internal CodecsRawSaveOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsRawSaveOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsRawSaveOptions)value;
         }
      }

      #region ICodecsRawSaveOptions Members

      /// <summary>
      /// Reads and writes go directly to the wrapped object, so a change shows through every
      /// wrapper built over that same object.
      /// </summary>
      bool ICodecsRawSaveOptions.Pad4
      {
         get
         {
            return _theObject.Pad4;
         }
         set
         {
            _theObject.Pad4 = value;
         }
      }

      bool ICodecsRawSaveOptions.ReverseBits
      {
         get
         {
            return _theObject.ReverseBits;
         }
         set
         {
            _theObject.ReverseBits = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsRtfOptions Interface
   /// <summary>
   /// COM wrapper for RTF options that exposes only the load side.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsRtfOpts")] 

   [System.Runtime.InteropServices.Guid("016510A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsRtfOptions : ObjectSafety, ICodecsRtfOptions
   {
      private Leadtools.Codecs.CodecsRtfOptions _theObject;

      public CodecsRtfOptions()
      {

      }

      internal CodecsRtfOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsRtfOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsRtfOptions)value;
         }
      }

      #region ICodecsRtfOptions Members

      /// <summary>
      /// Returns null when the wrapped Load is null; otherwise it returns a new
      /// CodecsRtfLoadOptions wrapper on each read.
      /// </summary>
      CodecsRtfLoadOptions ICodecsRtfOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsRtfLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsRtfLoadOptions Interface
   /// <summary>
   /// COM wrapper for RTF page settings: paper size and four margins, each a double passed through
   /// unchanged.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsRtfLdOpts")] 

   public class CodecsRtfLoadOptions : ObjectSafety, ICodecsRtfLoadOptions
   {
      private Leadtools.Codecs.CodecsRtfLoadOptions _theObject;

      public CodecsRtfLoadOptions()
      {

      }

      internal CodecsRtfLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsRtfLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsRtfLoadOptions)value;
         }
      }

      #region ICodecsRtfLoadOptions Members
      /// <summary>
      /// No unit conversion or validation happens here. The double goes to and from the wrapped
      /// object as is, so its units are whatever the wrapped PaperHeight uses.
      /// </summary>
      double ICodecsRtfLoadOptions.PaperHeight
      {
         get
         {
            return _theObject.PaperHeight;
         }
         set
         {
            _theObject.PaperHeight = value;
         }
      }

      double ICodecsRtfLoadOptions.PaperWidth
      {
         get
         {
            return _theObject.PaperWidth;
         }
         set
         {
            _theObject.PaperWidth = value;
         }
      }

      /// <summary>
      /// The four margins follow the same rule as the paper size; this wrapper does not check them
      /// against the paper dimensions.
      /// </summary>
      double ICodecsRtfLoadOptions.BottomMargin
      {
         get
         {
            return _theObject.BottomMargin;
         }
         set
         {
            _theObject.BottomMargin = value;
         }
      }

      double ICodecsRtfLoadOptions.RightMargin
      {
         get
         {
            return _theObject.RightMargin;
         }
         set
         {
            _theObject.RightMargin = value;
         }
      }

      double ICodecsRtfLoadOptions.TopMargin
      {
         get
         {
            return _theObject.TopMargin;
         }
         set
         {
            _theObject.TopMargin = value;
         }
      }

      double ICodecsRtfLoadOptions.LeftMargin
      {
         get
         {
            return _theObject.LeftMargin;
         }
         set
         {
            _theObject.LeftMargin = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsTiffOptions Interface
   /// <summary>
   /// COM wrapper for TIFF options. Unlike the one-sided containers, it exposes both Save and Load,
   /// each as its own wrapper type.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTiffOpts")] 

   public class CodecsTiffOptions : ObjectSafety, ICodecsTiffOptions
   {
      /// <summary>
      /// Null after the public constructor; both Save and Load dereference it without a check.
      /// </summary>
      private Leadtools.Codecs.CodecsTiffOptions _theObject;

      public CodecsTiffOptions()
      {

      }

      internal CodecsTiffOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsTiffOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsTiffOptions)value;
         }
      }

      #region ICodecsTiffOptions Members

      /// <summary>
      /// Returns null when the wrapped Save is null; otherwise it returns a new
      /// CodecsTiffSaveOptions on each read.
      /// </summary>
      CodecsTiffSaveOptions ICodecsTiffOptions.Save
      {
         get
         {
            if (_theObject.Save == null)
               return null;
            return new CodecsTiffSaveOptions(_theObject.Save);
         }
      }

      /// <summary>
      /// Applies the same null rule to the load side, producing a CodecsTiffLoadOptions.
      /// </summary>
      CodecsTiffLoadOptions ICodecsTiffOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsTiffLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsTiffSaveOptions Interface
   /// <summary>
   /// COM wrapper for TIFF save settings. Most members are plain pass-throughs.
   /// PhotometricInterpretation converts between two enum types, and ImageFileDirectoryOffset casts
   /// to int on read.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTiffSvOpts")] 

   public class CodecsTiffSaveOptions : ObjectSafety, ICodecsTiffSaveOptions
   {
      private Leadtools.Codecs.CodecsTiffSaveOptions _theObject;

      public CodecsTiffSaveOptions()
      {

      }

      internal CodecsTiffSaveOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsTiffSaveOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsTiffSaveOptions)value;
         }
      }

      #region ICodecsTiffSaveOptions Members

      bool ICodecsTiffSaveOptions.NoLzwAutoClear
      {
         get
         {
            return _theObject.NoLzwAutoClear;
         }
         set
         {
            _theObject.NoLzwAutoClear = value;
         }
      }

      bool ICodecsTiffSaveOptions.SavePlanar
      {
         get
         {
            return _theObject.SavePlanar;
         }
         set
         {
            _theObject.SavePlanar = value;
         }
      }

      bool ICodecsTiffSaveOptions.UsePredictor
      {
         get
         {
            return _theObject.UsePredictor;
         }
         set
         {
            _theObject.UsePredictor = value;
         }
      }

      bool ICodecsTiffSaveOptions.PreservePalette
      {
         get
         {
            return _theObject.PreservePalette;
         }
         set
         {
            _theObject.PreservePalette = value;
         }
      }

      /// <summary>
      /// Tile sizes are forwarded without validation; this wrapper enforces no relation between
      /// them and UseTileSize.
      /// </summary>
      int ICodecsTiffSaveOptions.TileHeight
      {
         get
         {
            return _theObject.TileHeight;
         }
         set
         {
            _theObject.TileHeight = value;
         }
      }

      int ICodecsTiffSaveOptions.TileWidth
      {
         get
         {
            return _theObject.TileWidth;
         }
         set
         {
            _theObject.TileWidth = value;
         }
      }

      bool ICodecsTiffSaveOptions.UseTileSize
      {
         get
         {
            return _theObject.UseTileSize;
         }
         set
         {
            _theObject.UseTileSize = value;
         }
      }

      /// <summary>
      /// Converts between the COM-facing CodecsTiffPhotometricInterpretation and the
      /// Leadtools.Codecs enum by way of int, so the mapping depends only on numeric values. For
      /// example, a member with value 2 on one side becomes whichever member has value 2 on the
      /// other. C# enum casts do not check range, so a number with no named member passes through
      /// unchanged.
      /// </summary>
      CodecsTiffPhotometricInterpretation ICodecsTiffSaveOptions.PhotometricInterpretation
      {
         get
         {
            return (CodecsTiffPhotometricInterpretation)((int)_theObject.PhotometricInterpretation);
         }
         set
         {
            _theObject.PhotometricInterpretation = (Leadtools.Codecs.CodecsTiffPhotometricInterpretation)((int)value);
         }
      }

      bool ICodecsTiffSaveOptions.UsePhotometricInterpretation
      {
         get
         {
            return _theObject.UsePhotometricInterpretation;
         }
         set
         {
            _theObject.UsePhotometricInterpretation = value;
         }
      }

      /// <summary>
      /// The getter casts the wrapped value to int. Under C#'s default unchecked context, a wider
      /// value outside the int range would keep only its low 32 bits instead of throwing. The
      /// setter passes the int through as given.
      /// </summary>
      int ICodecsTiffSaveOptions.ImageFileDirectoryOffset
      {
         get
         {
            return (int)_theObject.ImageFileDirectoryOffset;
         }
         set
         {
            _theObject.ImageFileDirectoryOffset = value;
         }
      }

      bool ICodecsTiffSaveOptions.UseImageFileDirectoryOffset
      {
         get
         {
            return _theObject.UseImageFileDirectoryOffset;
         }
         set
         {
            _theObject.UseImageFileDirectoryOffset = value;
         }
      }

      bool ICodecsTiffSaveOptions.NoPalette
      {
         get
         {
            return _theObject.NoPalette;
         }
         set
         {
            _theObject.NoPalette = value;
         }
      }

      bool ICodecsTiffSaveOptions.NoPageNumber
      {
         get
         {
            return _theObject.NoPageNumber;
         }
         set
         {
            _theObject.NoPageNumber = value;
         }
      }

      bool ICodecsTiffSaveOptions.NoSubFileType
      {
         get
         {
            return _theObject.NoSubFileType;
         }
         set
         {
            _theObject.NoSubFileType = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsTiffLoadOptions Interface
   /// <summary>
   /// COM wrapper for TIFF load settings: four flags and a directory offset, all forwarded to the
   /// wrapped object.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTiffLdOpts")] 

   public class CodecsTiffLoadOptions: ObjectSafety, ICodecsTiffLoadOptions
   {
      private Leadtools.Codecs.CodecsTiffLoadOptions _theObject;

      public CodecsTiffLoadOptions()
      {

      }

      internal CodecsTiffLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsTiffLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsTiffLoadOptions)value;
         }
      }

      #region ICodecsTiffLoadOptions Members

      bool ICodecsTiffLoadOptions.UseFastConversion
      {
         get
         {
            return _theObject.UseFastConversion;
         }
         set
         {
            _theObject.UseFastConversion = value;
         }
      }

      bool ICodecsTiffLoadOptions.IgnorePhotometricInterpretation
      {
         get
         {
            return _theObject.IgnorePhotometricInterpretation;
         }
         set
         {
            _theObject.IgnorePhotometricInterpretation = value;
         }
      }

      bool ICodecsTiffLoadOptions.IgnoreViewPerspective
      {
         get
         {
            return _theObject.IgnoreViewPerspective;
         }
         set
         {
            _theObject.IgnoreViewPerspective = value;
         }
      }

      bool ICodecsTiffLoadOptions.UseImageFileDirectoryOffset
      {
         get
         {
            return _theObject.UseImageFileDirectoryOffset;
         }
         set
         {
            _theObject.UseImageFileDirectoryOffset = value;
         }
      }

      /// <summary>
      /// Applies the same int cast on read as the save-side ImageFileDirectoryOffset; the setter
      /// forwards the int unchanged.
      /// </summary>
      int ICodecsTiffLoadOptions.ImageFileDirectoryOffset
      {
         get
         {
            return (int)_theObject.ImageFileDirectoryOffset;
         }
         set
         {
            _theObject.ImageFileDirectoryOffset = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsTxtOptions Interface
   /// <summary>
   /// COM wrapper for text-file options that exposes only the load side.
   /// </summary>
   [System.Runtime.InteropServices.Guid("016510A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTxtOpts")] 

   public class CodecsTxtOptions : ObjectSafety, ICodecsTxtOptions
   {
      private Leadtools.Codecs.CodecsTxtOptions _theObject;

      public CodecsTxtOptions()
      {

      }

      internal CodecsTxtOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsTxtOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsTxtOptions)value;
         }
      }

      #region ICodecsTxtOptions Members

      /// <summary>
      /// Returns null when the wrapped Load is null; otherwise it returns a new
      /// CodecsTxtLoadOptions on each read.
      /// </summary>
      CodecsTxtLoadOptions ICodecsTxtOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsTxtLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsTxtLoadOptions Interface
   /// <summary>
   /// COM wrapper for text load settings: font style flags, face name and size, two colors, paper
   /// size, margins and an Enabled flag. The colors are converted between RalteRex.RasterColor and
   /// Leadtools.RasterColor; everything else passes through unchanged.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsTxtLdOpts")] 

      [System.Runtime.InteropServices.Guid("016510A9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      public class CodecsTxtLoadOptions : ObjectSafety, ICodecsTxtLoadOptions
   {
      private Leadtools.Codecs.CodecsTxtLoadOptions _theObject;

      public CodecsTxtLoadOptions()
      {

      }

      internal CodecsTxtLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsTxtLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsTxtLoadOptions)value;
         }
      }

      #region ICodecsTxtLoadOptions Members

      bool ICodecsTxtLoadOptions.Strikethrough
      {
         get
         {
            return _theObject.Strikethrough;
         }
         set
         {
            _theObject.Strikethrough = value;
         }
      }

      bool ICodecsTxtLoadOptions.Underline
      {
         get
         {
            return _theObject.Underline;
         }
         set
         {
            _theObject.Underline = value;
         }
      }

      bool ICodecsTxtLoadOptions.Italic
      {
         get
         {
            return _theObject.Italic;
         }
         set
         {
            _theObject.Italic = value;
         }
      }

      bool ICodecsTxtLoadOptions.Bold
      {
         get
         {
            return _theObject.Bold;
         }
         set
         {
            _theObject.Bold = value;
         }
      }

      /// <summary>
      /// The string is forwarded as given, including null or empty; this wrapper does not check
      /// that the face exists.
      /// </summary>
      string ICodecsTxtLoadOptions.FaceName
      {
         get
         {
            return _theObject.FaceName;
         }
         set
         {
            _theObject.FaceName = value;
         }
      }

      int ICodecsTxtLoadOptions.FontSize
      {
         get
         {
            return _theObject.FontSize;
         }
         set
         {
            _theObject.FontSize = value;
         }
      }

      /// <summary>
      /// The getter builds a new RalteRex.RasterColor around the wrapped color on each read. The
      /// setter unwraps value.TheObject with a cast to Leadtools.RasterColor, which throws
      /// InvalidCastException if TheObject holds another type.
      /// </summary>
      RalteRex.RasterColor ICodecsTxtLoadOptions.Highlight
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.Highlight);
         }
         set
         {
            _theObject.Highlight = (Leadtools.RasterColor)value.TheObject;
         }
      }

      /// <summary>
      /// Converts in both directions the same way as Highlight.
      /// </summary>
      RalteRex.RasterColor ICodecsTxtLoadOptions.FontColor
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.FontColor);
         }
         set
         {
            _theObject.FontColor = (Leadtools.RasterColor)value.TheObject;
         }
      }

      /// <summary>
      /// Paper size and margins are forwarded as doubles exactly as in the RTF load wrapper, with
      /// no checks here.
      /// </summary>
      double ICodecsTxtLoadOptions.PaperHeight
      {
         get
         {
            return _theObject.PaperHeight;
         }
         set
         {
            _theObject.PaperHeight = value;
         }
      }

      double ICodecsTxtLoadOptions.PaperWidth
      {
         get
         {
            return _theObject.PaperWidth;
         }
         set
         {
            _theObject.PaperWidth = value;
         }
      }

      double ICodecsTxtLoadOptions.BottomMargin
      {
         get
         {
            return _theObject.BottomMargin;
         }
         set
         {
            _theObject.BottomMargin = value;
         }
      }

      double ICodecsTxtLoadOptions.RightMargin
      {
         get
         {
            return _theObject.RightMargin;
         }
         set
         {
            _theObject.RightMargin = value;
         }
      }

      double ICodecsTxtLoadOptions.TopMargin
      {
         get
         {
            return _theObject.TopMargin;
         }
         set
         {
            _theObject.TopMargin = value;
         }
      }

      double ICodecsTxtLoadOptions.LeftMargin
      {
         get
         {
            return _theObject.LeftMargin;
         }
         set
         {
            _theObject.LeftMargin = value;
         }
      }

      /// <summary>
      /// Forwarded unchanged like the other flags; nothing in this wrapper reads it to skip the
      /// remaining settings.
      /// </summary>
      bool ICodecsTxtLoadOptions.Enabled
      {
         get
         {
            return _theObject.Enabled;
         }
         set
         {
            _theObject.Enabled = value;
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsWmfOptions Interface
   /// <summary>
   /// COM wrapper for WMF options that exposes only the load side.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.Guid("016510AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsWmfOpts")] 

   public class CodecsWmfOptions : ObjectSafety, ICodecsWmfOptions
   {
      private Leadtools.Codecs.CodecsWmfOptions _theObject;

      public CodecsWmfOptions()
      {

      }

      internal CodecsWmfOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsWmfOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsWmfOptions)value;
         }
      }

      #region ICodecsWmfOptions Members

      /// <summary>
      /// Returns null when the wrapped Load is null; otherwise it returns a new
      /// CodecsWmfLoadOptions on each read.
      /// </summary>
      CodecsWmfLoadOptions ICodecsWmfOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsWmfLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }
   #endregion

   #region ICodecsWmfLoadOptions Interface
   /// <summary>
   /// COM wrapper for WMF load resolution, with separate X and Y values.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
      [System.Runtime.InteropServices.ComVisible(true)]
      [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsWmfLdOpts")] 

      [System.Runtime.InteropServices.Guid("016510AB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      public class CodecsWmfLoadOptions : ObjectSafety, ICodecsWmfLoadOptions
   {
      private Leadtools.Codecs.CodecsWmfLoadOptions _theObject;

      public CodecsWmfLoadOptions()
      {

      }

      internal CodecsWmfLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsWmfLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsWmfLoadOptions)value;
         }
      }

      #region ICodecsWmfLoadOptions Members

      /// <summary>
      /// Passed through unchanged. Setting YResolution does not touch XResolution here, so callers
      /// who want equal values must set both.
      /// </summary>
      int ICodecsWmfLoadOptions.YResolution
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

      int ICodecsWmfLoadOptions.XResolution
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

      #endregion
   }
   #endregion

   #region ICodecsXpsOptions

   /// <summary>
   /// COM wrapper for XPS options that exposes only the load side.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsXpsOpts")]
   [System.Runtime.InteropServices.Guid("0165131B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CodecsXpsOptions : ObjectSafety, ICodecsXpsOptions
   {
      private Leadtools.Codecs.CodecsXpsOptions _theObject;

      public CodecsXpsOptions()
      {

      }

      internal CodecsXpsOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsXpsOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsXpsOptions)value;
         }
      }

      #region ICodecsXpsOptions Members

      /// <summary>
      /// Returns null when the wrapped Load is null; otherwise it returns a new
      /// CodecsXpsLoadOptions on each read.
      /// </summary>
      CodecsXpsLoadOptions ICodecsXpsOptions.Load
      {
         get
         {
            if (_theObject.Load == null)
               return null;
            return new CodecsXpsLoadOptions(_theObject.Load);
         }
      }

      #endregion
   }

   #endregion

   #region ICodecsXpsLoadOptions Interface
   /// <summary>
   /// COM wrapper for XPS load settings. Its one property converts a size between RalteRex.Size and
   /// the wrapped type.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165131C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ProgId("VALNODEXCodecs.CodecsXpsLdOpts")]
   public class CodecsXpsLoadOptions : ObjectSafety, ICodecsXpsLoadOptions
   {
      private Leadtools.Codecs.CodecsXpsLoadOptions _theObject;

      public CodecsXpsLoadOptions()
      {

      }

      internal CodecsXpsLoadOptions(object theObject)
      {
         _theObject = ((Leadtools.Codecs.CodecsXpsLoadOptions)(theObject));
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.Codecs.CodecsXpsLoadOptions)value;
         }
      }

      #region ICodecsXpsLoadOptions Members

      /// <summary>
      /// The getter builds a new RalteRex.Size from the wrapped Resolution on each read. The setter
      /// converts back through value.ToSize(), so the stored value is whatever that conversion
      /// yields.
      /// </summary>
      RalteRex.Size ICodecsXpsLoadOptions.Resolution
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
   #endregion

}
