using System;
using System.Runtime.InteropServices;
using Leadtools.Forms.Ocr;
using Leadtools.Codecs;
using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
namespace Leadtools.Forms.Ocr.Professional
{

   /// <summary>Base class for an engine page created by Leadtools.OcrEngine.</summary>
   /// <remarks>Call a member of this class to operate on a primary OCR engine page.
   /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
   /// </remarks>
   /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
   /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
   /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
   /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
   /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
   /// <seealso cref="Leadtools.RasterImage"/>
   public unsafe partial class OcrPage : MarshalByRefObject, IOcrPage
   {
      #region Global Variables
      /// <summary>
      /// Cached from the engine page when it is created or replaced, so these getters need no
      /// engine call and work even after the page is detached.
      /// </summary>
      private int _width;
      private int _height;
      private int _bitsPerPixel;
      private int _bytesPerLine;
      private int _dpiX;
      private int _dpiY;
      private byte[] _palette;
      private Leadtools.RasterImageFormat _originalFormat;
      private bool _isRecognized;

      /// <summary>
      /// -1 while the page is not inserted into the document handle; see IsInsertedToHDoc.
      /// </summary>
      private int _insertHDocIndex;
      private OcrPageCollection _owner;
      /// <summary>
      /// Native engine page; null means the page cannot be used, which CheckIfOk rejects.
      /// </summary>
      private tagRECPAGESTRUCT* _hpage;

      /// <summary>
      /// Set to null by ResetOwner, so members that use it directly need a page still attached to
      /// its collection.
      /// </summary>
      private IOcrZoneCollection _zones;
      #endregion

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual IOcrDocument Document
      {
         get
         {
            CheckIfOk();
            // Null if the owner of the collection is not an IOcrDocument.
            IOcrDocument document = _owner.Owner as IOcrDocument;
            return document;
         }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int Width
      {
         get { return _width; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int Height
      {
         get { return _height; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int BitsPerPixel
      {
         get { return _bitsPerPixel; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int BytesPerLine
      {
         get { return _bytesPerLine; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int DpiX
      {
         get { return _dpiX; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual int DpiY
      {
         get { return _dpiY; }
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.BitsPerPixel"/>
      public virtual byte[] GetPalette()
      {
         // The cached array itself is returned, so a caller changing it changes the palette this
         // page reports; null above 8 bits per pixel.
         byte[] palette = _palette;
         return palette;
      }

      /// <overloads>Read/Write/Operate on an engine page.
      /// </overloads>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual bool IsRecognized
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            bool isRecognized = _isRecognized;
            return isRecognized;
         }
      }


      /// <overloads>Read/Write/Operate on an engine page.</overloads>
      /// <summary>Returns the <see cref="Leadtools.RasterImage"/> of this engine page.</summary>
      /// <remarks>
      /// Use this method to get the actual <see cref="Leadtools.RasterImage"/> used by this engine page.
      /// </remarks>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual RasterImage GetRasterImage()
      {
         RasterImage rasterImage = null;
         CheckIfOk();

         // Built from the engine page each call, so changes made by preprocessing show up in the
         // result.
         rasterImage = PagesHelper.GetPageFromEngine(_owner.Owner.MyEngine, _hpage, _originalFormat);

         RasterImage image = rasterImage;
         return image;
      }


      /// <overloads>Read/Write/Operate on an engine page.</overloads>
      /// <summary>Sets the <see cref="Leadtools.RasterImage"/> of this engine page.</summary>
      /// <remarks><note>
      /// This method may fail if the <see cref="Leadtools.RasterImage"/> cannot be converted to a format supported by <see cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>.
      /// </note></remarks>
      /// <param name="image"><b>RasterImage</b> to set to this engine page.</param>
      /// <exception cref="System.ArgumentNullException"><i>image</i> is a null reference (<b>Nothing</b> in Visual Basic) (<b>Nil</b> in Delphi).</exception>
      /// <exception cref="System.InvalidOperationException">The engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="System.InvalidOperationException">LEADTOOLS could not convert the <see cref="Leadtools.RasterImage"/> into a format that is supported by engine.</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual void SetRasterImage(RasterImage image)
      {
         PagesHelper.PageProperties properties = null;

         if (image == null)
            throw new ArgumentNullException("image");

         CheckIfOk();

         // The new engine page is built before the old one is deleted, so a failed conversion
         // leaves this page unchanged.
         properties = PagesHelper.CreateEnginePage(_owner.Owner.MyEngine, image, image.Page, ProgressCallbackHelper.Empty);
         // When no properties come back, the current image and handle stay as they were.
         if (properties != null)
         {
            // Deletes the old handle, still held by this page, before InitializeFromProperties
            // overwrites it with the new one.
            PagesHelper.DeleteEnginePage(_owner.Owner.MyEngine, _owner.Owner, this);
            // This also resets the document insertion index to -1, so the new handle counts as not
            // inserted.
            InitializeFromProperties(properties);
         }
      }


      /// <overloads>Read/Write/Operate on an engine page.</overloads>
      /// <summary>Creates a thumbnail from an engine page.</summary>
      /// <param name="thumbnailWidth">Width of the thumbnail, in pixels.</param>
      /// <param name="thumbnailHeight">Height of the thumbnail, in pixels.</param>
      /// <returns>The thumbnail created from the engine page.</returns>
      /// <exception cref="System.InvalidOperationException">The engine page is not valid, was probably disposed of.</exception>
      /// <remarks>Use this method to create a thumbnail from this engine page.</remarks>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      public virtual RasterImage CreateThumbnail(int thumbnailWidth, int thumbnailHeight)
      {
         RasterImage rasterImage = null;
         CheckIfOk();

         rasterImage = PagesHelper.GetPageFromEngine(_owner.Owner.MyEngine, _hpage, _originalFormat);

         // Always a 24-bit bicubic thumbnail, whatever the page's bit depth.
         RasterImage thumbnailRasterImage = rasterImage.CreateThumbnail(thumbnailWidth,
                                                                        thumbnailHeight,
                                                                        24,
                                                                        RasterViewPerspective.TopLeft,
                                                                        RasterSizeFlags.Bicubic);

         rasterImage.Dispose();
         return thumbnailRasterImage;
      }



      /// <overloads>Read/Write/Operate on an engine page.</overloads>
      /// <summary>Uses a specified auto preprocess technique of an engine page.</summary>
      /// <param name="command">A <see cref="OcrAutoPreprocessPageCommand"/> containing specific auto preprocess operations to use. One or more operations may be specified. Refer to the <see cref="OcrAutoPreprocessPageCommand"/> enumeration.</param>
      /// <param name="callback">A callback which provides progress and error information during the operation.</param>
      /// <exception cref="System.InvalidOperationException">The engine page is not valid, was probably disposed of.</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrEngine"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.DocumentWriters.DocumentWriter"/>
      /// <seealso cref="Leadtools.Forms.DocumentReaders.DocumentReader"/>
      /// <seealso cref="Leadtools.RasterImage"/>
      /// <seealso cref="OcrProgressCallback"/>
      public virtual void AutoPreprocess(OcrAutoPreprocessPageCommand command, OcrProgressCallback callback)
      {
         ProgressCallbackHelper callbackHelper = null;

         CheckIfOk();

         // The page's position in its collection is used as both first and last index for
         // progress.
         int pageNumber = _owner.IndexOf(this);
         callbackHelper = new ProgressCallbackHelper();
         // Starting the helper makes it the current static instance for the native progress
         // callbacks.
         callbackHelper.Start(this._owner.Owner.MyEngine, callback, pageNumber, pageNumber);

         try
         {
            AutoPreprocess(command, callbackHelper);
         }
         finally
         {
            // Runs even when preprocessing throws, so the callback is detached.
            callbackHelper.Stop(this._owner.Owner.MyEngine);
         }
      }

      /// <summary>Returns the Zone Collection for this page.</summary>
      /// <remarks>OCR Zones are usually created from <see cref="Leadtools.Forms.Ocr.Professional.OcrPage"/> instances.
      /// Use this property to get these zones.
      /// </remarks>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZoneCollection.Add(Leadtools.LeadRect)"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZoneCollection.AddRange(System.Collections.Generic.ICollection{Leadtools.LeadRect})"/>
      public virtual IOcrZoneCollection Zones
      {
         get
         {
            IOcrZoneCollection zones = _zones;
            return zones;
         }
      }

      /// <overloads>Returns the bounds of a zone in pixels.</overloads>
      /// <summary>Returns the bounds of a zone according to this engine page DPI.</summary>
      /// <param name="zoneIndex">The index of the zone.</param>
      /// <returns>The bounds of a zone according to this engine page DPI.</returns>
      /// <exception cref="System.InvalidOperationException">The engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="System.ArgumentOutOfRangeException"><i>zoneIndex</i> is outside the range of valid indexes for the page Zone Collection.</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Zones"/>
      public virtual RectangleF GetZoneBoundsInPixels(int zoneIndex)
      {
         CheckIfOk();

         OcrZone zone = _zones[zoneIndex];
         // Zone bounds are kept in logical units; the page resolution converts them to pixels.
         RectangleF rectF = zone.Bounds.ToRectangleF(_dpiX, _dpiY);
         return rectF;
      }

      /// <summary>Returns the index of zone hit by a point.</summary>
      /// <param name="point">The point to check if it hits any zone. The point must be in pixels at the resolution of the engine page.</param>
      /// <returns>The index of a zone, hit by the specified point. Returns -1 if no zone is hit.</returns>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZone"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Zones"/>
      public virtual int HitTestZone(LogicalPoint point)
      {
         CheckIfOk();

         int hitZoneIndex;
         // With no zones there is nothing to test, so -1 is returned at once.
         if (_zones.Count == 0)
         {
            hitZoneIndex = -1;
         }
         else
         {
            PointF pt = point.ToPointF(_dpiX, _dpiY);

            hitZoneIndex = -1;
            // The search stops at the first match, so with overlapping zones the lowest index
            // wins.
            for (int zoneIndex = 0; zoneIndex < _zones.Count && hitZoneIndex == -1; zoneIndex++)
            {
               // Each zone is converted with the page DPI so it is compared in the same units as
               // the point.
               RectangleF bounds = _zones[zoneIndex].Bounds.ToRectangleF(_dpiX, _dpiY);
               if (bounds.Contains(pt))
               {
                  hitZoneIndex = zoneIndex;
               }
            }
         }
         return hitZoneIndex;
      }

      #region Non-Public Members
      #region Auto Zone
      /// <summary>
      /// Shared by the public overloads; the caller owns the helper and starts and stops it.
      /// </summary>
      internal void AutoZone(OcrZoneParser zoneParser, OcrZoneFillMethod fillMethod, LogicalUnit zonesUnit, ProgressCallbackHelper callbackHelper)
      {
         // Checked before any zone is cleared, so an unsupported method leaves the existing zones
         // intact.
         if (!_owner.Owner.MyEngine.ZoneManager.IsFillMethodSupported(fillMethod))
            throw new System.InvalidOperationException("Unsupported fill method: " + fillMethod.ToString());

         // ICR, OMR and MICR fill methods need their support unlocked; other methods need no extra
         // check.
         if (fillMethod == OcrZoneFillMethod.Icr) 
            SupportHelper.CheckIfSupportIsUnlocked(RasterSupportType.IcrProfessional);
         else if (fillMethod == OcrZoneFillMethod.Omr)
            SupportHelper.CheckIfSupportIsUnlocked(RasterSupportType.Omr);
         else if (fillMethod == OcrZoneFillMethod.Micr)
            SupportHelper.CheckIfSupportIsUnlocked(RasterSupportType.Micr);

         // The old zones are gone even if automatic zoning then fails.
         _zones.Clear();

         callbackHelper.BeginPage();

         try
         {
            // The engine zones the page first; FindZones then reads the result into the managed
            // collection in the requested unit.
            ZonesHelper.AutoZone(_owner.Owner.MyEngine, _hpage, zoneParser, fillMethod);
            ZonesHelper.FindZones(_owner.Owner.MyEngine, _hpage, _zones, _dpiX, _dpiY, zonesUnit);
            (_zones as OcrZoneCollection).CheckAgainstEngineZones();
            (_zones as OcrZoneCollection).UpdateZoneIndicies();
         }
         finally
         {
            // Resets duplicate detection even if zoning throws.
            callbackHelper.EndPage();
         }
      }
      #endregion
      #endregion

      #region Auto Zone
      /// <overloads>Uses an automatic zone method in the current <see cref="OcrZoneFillMethod"/> specified to recreate the page Zone Collection. 
      /// The coordinates of the new zones are in <see cref="LogicalUnit.Pixel"/> units.</overloads>
      /// <summary>Uses an automatic zone method in the current <see cref="OcrZoneFillMethod"/> specified to recreate the page Zone Collection. 
      /// The coordinates of the new zones are in <see cref="LogicalUnit.Pixel"/> units.</summary>
      /// <param name="zoneParser">Specifies the zone parser method used by the engine. If specified in pixels, the rectangles returned are in the resolution of the engine page.</param>
      /// <param name="fillMethod"><see cref="Leadtools.Forms.Ocr.OcrZoneFillMethod"/> to use when automatically parsing zones on this engine.</param>
      /// <param name="zonesUnit"><b>LogicalUnit</b> to use to create new zones. All zones in this zone collection are created using this unit.</param>
      /// <param name="callback">A callback which provides progress and error information during the operation.</param>
      /// <remarks>Use this method to create a new set of zones of this engine page.  Any previous zones are erased before the new zones are created.</remarks>
      /// <exception cref="System.InvalidOperationException">The OCR engine page is not valid, was probably disposed of.</exception>
      public virtual void AutoZone(OcrZoneParser zoneParser, OcrZoneFillMethod fillMethod, LogicalUnit zonesUnit, OcrProgressCallback callback)
      {
         ProgressCallbackHelper callbackHelper = null;

         CheckIfOk();

         int pageNumber = _owner.IndexOf(this);
         callbackHelper = new ProgressCallbackHelper();
         callbackHelper.Start(this._owner.Owner.MyEngine, callback, pageNumber, pageNumber);

         try
         {
            AutoZone(zoneParser, fillMethod, zonesUnit, callbackHelper);
         }
         finally
         {
            callbackHelper.Stop(this._owner.Owner.MyEngine);
         }
      }

      /// <summary>
      /// Uses the default zone parser and fill method to recreate the page Zone Collection.
      /// The coordinates of the new zones are in <see cref="LogicalUnit.Pixel"/> units.
      /// </summary>
      /// <param name="callback">A callback which provides progress and error information during the operation.</param>
      public virtual void AutoZone(OcrProgressCallback callback)
      {
         // Defaults: one-column parsing, the default fill method and pixel coordinates.
         AutoZone(OcrZoneParser.OneColumn, OcrZoneFillMethod.Default, LogicalUnit.Pixel, callback);
      }
      #endregion

      #region UpdateFillMethod
      /// <summary>
      /// Asks the engine to redo the fill method of existing zones, then reloads the managed
      /// collection from the engine.
      /// </summary>
      public virtual void UpdateFillMethod()
      {
         CheckIfOk();

         // Without zones the engine is not called at all.
         if (_zones.Count > 0)
         {
            tagRECERR ret;
            ret = NativeMethods.RecUpdateFillMethod(_owner.Owner.MyEngine.RecHelper, _owner.Owner.MyEngine.SID, _hpage, 0);
            ExceptionHelper.Check(ret);

            (_zones as OcrZoneCollection).UpdateFromEngine();
            (_zones as OcrZoneCollection).CheckAgainstEngineZones();
            (_zones as OcrZoneCollection).UpdateZoneIndicies();

         }
      }
      #endregion

      #region LoadZones
      /// <overloads>Loads a Zone Collection in the specified format from the specified sources and assigns it to this engine page.</overloads>
      /// <summary>Loads a Zone Collection in the specified format from the specified <see cref="System.IO.Stream"/> and assigns it to this engine page.</summary>
      /// <param name="stream">Stream to read from.</param>
      /// <remarks><note>This method loads all zones saved in any supported format. For zone information not supported by OCR engines, no additional information is preserved. To save all zone identification information, use the LEADTOOLS <b>XML</b> format.</note></remarks>
      /// <exception cref="System.InvalidOperationException">The OCR engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="System.ArgumentNullException"><i>stream</i> is a null reference (<b>Nothing</b> in Visual Basic) (<b>Nil</b> in Delphi).</exception>
      public virtual void LoadZones(System.IO.Stream stream)
      {
         // Zones read from a stream or file replace all current zones; on a load failure the
         // current zones stay.
         List<OcrZone> zones = null;
         if (stream == null)
            throw new ArgumentNullException("stream");

         CheckIfOk();

         // Get the zones
         zones = ZonesSerializer.Load(null, stream);

         // Clear out the zones add copy the items. We have to make sure the ZON is valid
         this.ClearAndCopyZones(zones);

      }


      /// <summary>Loads a Zone Collection in the specified format from the specified file and assigns it to this engine page.</summary>
      /// <param name="fileName">Path to the file to be read from.</param>
      /// <remarks><para><note>This method loads all zones saved in any supported format. For zone information not supported by OCR engines, no additional information is preserved. To save all zone identification information, use the LEADTOOLS <b>XML</b> format.</note></para></remarks>
      /// <exception cref="System.ArgumentNullException"><i>fileName</i> is null (<b>Nothing</b> in Visual Basic).</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZone"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Zones"/>
      public virtual void LoadZones(string fileName)
      {
         List<OcrZone> zones = null;
         if (fileName == null)
            throw new ArgumentNullException("fileName");

         CheckIfOk();

         // Get the zones
         zones = ZonesSerializer.Load(fileName, null);

         // Clear out the zones add copy the items. We have to make sure the ZON is valid
         this.ClearAndCopyZones(zones);
      }
      #endregion

      #region SaveZones
      /// <overloads>Saves the zones of this engine page in a specific format to a specified destination.</overloads>
      /// <summary>Saves the zones of this engine page in a specific format to a specified <see cref="System.IO.Stream"/>.</summary>
      /// <param name="stream"><see cref="System.IO.Stream"/> to save zones to.</param>
      /// <exception cref="System.InvalidOperationException">The OCR engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="System.ArgumentNullException"><i>stream</i> is a null reference (<b>Nothing</b> in Visual Basic) (<b>Nil</b> in Delphi).</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.LoadZones(System.IO.Stream)"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.LoadZones(System.String)"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZone"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Zones"/>
      public virtual void SaveZones(System.IO.Stream stream)
      {
         if (stream == null)
            throw new ArgumentNullException("stream");

         CheckIfOk();

         // Format selection is left to the serializer; only one of file name or stream is passed.
         ZonesSerializer.Save(null, stream, _zones);
      }

      /// <summary>Saves the zones in a specific format to the specified location on disk.</summary>
      /// <param name="fileName">Path to a file. Any existing file with the same name in the path location, is overwritten.</param>
      /// <exception cref="System.InvalidOperationException">The OCR engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="System.ArgumentNullException"><i>fileName</i> is null (<b>Nothing</b> in Visual Basic).</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.LoadZones(System.IO.Stream)"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.LoadZones(System.String)"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrZone"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Zones"/>
      public virtual void SaveZones(string fileName)
      {
         if (fileName == null)
            throw new ArgumentNullException("fileName");

         CheckIfOk();

         ZonesSerializer.Save(fileName, null, _zones);
      }

      #endregion

      #region Recognize
      /// <overloads>Recognizes the OCR engine page</overloads>
      /// <summary>Recognizes this OCR engine page.</summary>
      /// <param name="callback"><see cref="OcrProgressCallback"/> to monitor the process.</param>
      /// <remarks>Use this method convert the images inside this engine page into computer-editable text. Once recognized, you may access text related properties and methods 
      /// such as the the <see cref="Leadtools.Forms.Ocr.Professional.OcrCharacter"/> structure and other related classes.</remarks>
      /// <exception cref="System.InvalidOperationException"> The OCR engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="LeadOcrException"> Recognition error has occurred.</exception>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.Unrecognize"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.IsRecognized"/>
      public virtual void Recognize(OcrProgressCallback callback)
      {
         ProgressCallbackHelper callbackHelper = null;

         CheckIfOk();

         int pageNumber = _owner.IndexOf(this);
         callbackHelper = new ProgressCallbackHelper();
         callbackHelper.Start(this._owner.Owner.MyEngine, callback, pageNumber, pageNumber);

         try
         {
            Recognize(callbackHelper);
         }
         finally
         {
            callbackHelper.Stop(this._owner.Owner.MyEngine);
         }
      }
      #endregion

      #region RecognizeText
      /// <overloads>Recognizes this OCR engine page and returns all the text represented by its zones.</overloads>
      /// <summary>Recognizes this OCR engine page and returns the recognized text as a string.</summary>
      /// <param name="callback"><see cref="OcrProgressCallback"/> to monitor the process.</param>
      /// <returns>All the recognized text from this page.</returns>
      /// <exception cref="System.InvalidOperationException"> The OCR engine page is not valid, was probably disposed of.</exception>
      /// <exception cref="LeadOcrException"> Recognition error has occurred.</exception>
      /// <remarks><note>Words are separated by an <see cref="Environment.NewLine"/> according to <see cref="OcrWordPosition"/>.</note></remarks>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrCompressedDocument"/>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrDocument"/>
      public virtual string RecognizeText(OcrProgressCallback callback)
      {
         StringBuilder ret = null;
         IEnumerator<OcrWord> wordsEnumerator;
         IEnumerator<IOcrZoneCharacters> zonesEnumerator = null;
         IOcrPageCharacters pageCharacters = null;

         zonesEnumerator = null;
         IOcrZoneCharacters zoneCharacters = null;
         ICollection<OcrWord> wordList = null; wordsEnumerator = null;

         // Recognition always runs first, so earlier results are replaced.
         Recognize(callback);

         // The space setting is turned off while words are gathered and restored afterwards, only
         // if the engine supports it.
         bool oldSpaceIsValidCharacter = false;
         if (_owner.Owner.MyEngine.SettingManager.IsSettingNameSupported("Recognition.SpaceIsValidCharacter"))
         {
            oldSpaceIsValidCharacter = _owner.Owner.MyEngine.SettingManager.GetBooleanValue("Recognition.SpaceIsValidCharacter");
            _owner.Owner.MyEngine.SettingManager.SetBooleanValue("Recognition.SpaceIsValidCharacter", false);
         }

         ret = new StringBuilder();

         // Null or empty results give an empty string.
         pageCharacters = GetRecognizedCharacters();
         if (pageCharacters != null && pageCharacters.Count > 0)
         {
            using (zonesEnumerator = pageCharacters.GetEnumerator())
            {
               while (zonesEnumerator.MoveNext())
               {
                  zoneCharacters = zonesEnumerator.Current;

                  // Words are asked for in pixels at the page's own resolution.
                  wordList = zoneCharacters.GetWords(this.DpiX, this.DpiY, LogicalUnit.Pixel);

                  using (wordsEnumerator = wordList.GetEnumerator())
                  {
                     while (wordsEnumerator.MoveNext())
                     {
                        OcrWord word = wordsEnumerator.Current;

                        ret.Append(word.Value);

                        // The last character of the word decides the separator.
                        OcrCharacter ch = zoneCharacters[word.LastCharacterIndex];

                        // A line or break flag ends the line; otherwise words are joined by a
                        // single space, so the text ends with a space or newline.
                        if (((ch.Position & OcrCharacterPosition.TopLine) == OcrCharacterPosition.TopLine) ||
                            ((ch.Position & OcrCharacterPosition.Break) == OcrCharacterPosition.Break) ||
                           ((ch.Position & OcrCharacterPosition.LineStart) == OcrCharacterPosition.LineStart) ||
                           ((ch.Position & OcrCharacterPosition.MultiRange) == OcrCharacterPosition.MultiRange))
                        {
                           ret.AppendLine();
                        }
                        else
                        {
                           ret.Append(" ");
                        }
                     }
                  }
               }
            }
         }

         // Not reached if an exception is thrown above, leaving the setting off.
         if (_owner.Owner.MyEngine.SettingManager.IsSettingNameSupported("Recognition.SpaceIsValidCharacter"))
            _owner.Owner.MyEngine.SettingManager.SetBooleanValue("Recognition.SpaceIsValidCharacter", oldSpaceIsValidCharacter);


         string retStr = ret.ToString();

         return retStr;
      }
      #endregion

      /// <overloads>Remove the recognition information in 
      /// an OCR engine page.</overloads>
      /// <summary>Removes the recognition information in this OCR engine page
      /// while maintaining the zone collection.</summary>
      /// <seealso cref="Leadtools.Forms.Ocr.Professional.OcrPage.IsRecognized"/>
      public virtual void Unrecognize()
      {
         CheckIfOk();

         tagRECERR ret;

         // Only the recognition data is released; the zones and the image stay.
         ret = NativeMethods.RecFreeRecognitionData(_owner.Owner.MyEngine.RecHelper, _hpage);
         ExceptionHelper.Check(ret);

         _isRecognized = false;
      }

      #region Non-Public Members

      /// <summary>
      /// The collection must be set before anything else, since CheckIfOk and the zone collection
      /// rely on it.
      /// </summary>
      internal OcrPage(OcrPageCollection owner, PagesHelper.PageProperties pageProperties)
      {
         _owner = owner;
         InitializeFromProperties(pageProperties);
         _zones = new OcrZoneCollection(this);
      }


      private OcrPage()
      {
      }

      /// <summary>
      /// Detaches the page from its collection; afterwards CheckIfOk throws and Zones returns null.
      /// </summary>
      internal unsafe void ResetOwner()
      {
         _owner = null;
         if (_zones != null)
         {
            (_zones as OcrZoneCollection).ResetOwner();
            _zones = null;
         }
      }

      internal virtual bool IsInsertedToHDoc
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            bool bRet = (_insertHDocIndex != -1);
            return bRet;
         }
      }

      internal virtual int InsertHDocIndex
      {
         get { return _insertHDocIndex; }
         set { _insertHDocIndex = value; }
      }

      internal tagRECPAGESTRUCT* HPage
      {
         get
         {
            tagRECPAGESTRUCT* hpage = _hpage;
            return hpage;
         }
      }

      internal OcrPageCollection Owner
      {
         get
         {
            OcrPageCollection owner = _owner;
            return owner;
         }
      }


      /// <summary>
      /// A page is usable only while it has an owner, the owner passes its own check, and an engine
      /// handle exists.
      /// </summary>
      internal unsafe void CheckIfOk()
      {
         // Check for destroyed collection
         if (_owner == null)
            throw new System.InvalidOperationException("Page is not part of a valid OCR engine");

         // Checks the collection, so pages of a destroyed engine or document are rejected too.
         _owner.CheckIfOk();

         if (_hpage == null) 
            throw new System.InvalidOperationException("Page is not part of a valid OCR engine");

      }

      /// <summary>
      /// Also marks the page as not inserted into the document handle, since a new engine page has
      /// no slot yet.
      /// </summary>
      private void InitializeFromProperties(PagesHelper.PageProperties pageProperties)
      {
         _width = pageProperties.Width;
         _height = pageProperties.Height;
         _bitsPerPixel = pageProperties.BitsPerPixel;
         _bytesPerLine = pageProperties.BytesPerLine;
         _dpiX = pageProperties.DpiX;
         _dpiY = pageProperties.DpiY;
         _palette = pageProperties.Palette;
         _originalFormat = pageProperties.OriginalFormat;
         _hpage = pageProperties.HPage;
         _insertHDocIndex = -1;
      }

      /// <summary>
      /// Clears first so loaded zones replace instead of append; an empty list leaves no zones.
      /// </summary>
      private void ClearAndCopyZones(List<OcrZone> zones)
      {
         _zones.Clear();
         foreach (OcrZone zone in zones)
         {
            _zones.Add(zone);
         }
         (_zones as OcrZoneCollection).CheckAgainstEngineZones();
         (_zones as OcrZoneCollection).UpdateZoneIndicies();
      }

      /// <summary>
      /// A fresh image built from the engine page each call, as GetRasterImage does.
      /// </summary>
      internal RasterImage GetProcessingRasterImage()
      {
         RasterImage rasterImage = GetRasterImage();
         return rasterImage;
      }
      #endregion
   }
}
