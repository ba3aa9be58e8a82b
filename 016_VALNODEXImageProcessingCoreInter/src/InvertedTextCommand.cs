/*
 * Wraps a Leadtools InvertedTextCommand for COM callers, forwarding each property to the single
 * wrapped command and casting enums by number. Ctor and the internal TheObject setter swap in a
 * new command, which drops earlier settings and any attached event handler. EnableEvent should
 * therefore follow them. When enabled, the library's InvertedText event is relayed as
 * OnInvertedText with pixel counts, the bounding rectangle, a region handle and the image. The
 * status the subscriber returns through a ref parameter is copied back to the library.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComSourceInterfaces(typeof(IInvertedTextCommandEvents))]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcCore.InvertedTxtCmd")]
   [Guid("01651181-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class InvertedTextCommand : ObjectSafety, IInvertedTextCommand
   {
      public event InvertedTextCommandDelegate OnInvertedText;
      /// <summary>
      /// The single library command behind every member, including the one RasterCommand returns.
      /// </summary>
      private Leadtools.ImageProcessing.Core.InvertedTextCommand _theObject;

      /// <summary>Initializes a new instance of the <see cref="InvertedTextCommand"/> class.</summary>
      public InvertedTextCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.InvertedTextCommand();
      }

      internal InvertedTextCommand(object theObject)
      {
         // The cast accepts null but throws InvalidCastException for any other type.
         _theObject = (Leadtools.ImageProcessing.Core.InvertedTextCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.InvertedTextCommand)value; }
      }

      #region IInvertedTextCommand Members
      void IInvertedTextCommand.Ctor(InvertedTextCommandFlags flags, int minimumInvertWidth, int minimumInvertHeight,
         int minimumBlackPercent, int maximumBlackPercent)
      {
         // Replaces the wrapped command with one built from these arguments. Properties set
         // earlier and a handler from EnableEvent stay on the discarded object.
         _theObject = new Leadtools.ImageProcessing.Core.InvertedTextCommand((Leadtools.ImageProcessing.Core.InvertedTextCommandFlags)flags, minimumInvertWidth, minimumInvertHeight, minimumBlackPercent,
         maximumBlackPercent);
      }

      RasterImage IInvertedTextCommand.ImageRegion
      {
         get
         {
            // Null is passed back as null rather than wrapped.
            if (_theObject.ImageRegion == null)
            {
               return null;
            }
            else
            {
               return new RasterImage(_theObject.ImageRegion);
            }
         }
      }

      int IInvertedTextCommand.Region
      {
         get
         {
            System.Drawing.Image img;
            System.Drawing.Graphics g;
            int hrgn;

            try
            {
               // GetHrgn needs a Graphics, so one is made over a bitmap built from the region
               // image's HBITMAP. A null ImageRegion or Region ends as ArgumentException, and each
               // read hands the caller a new handle as an int.
               img = System.Drawing.Image.FromHbitmap(_theObject.ImageRegion.ToHBitmap());
               g = System.Drawing.Graphics.FromImage(img);
               hrgn = _theObject.Region.GetHrgn(g).ToInt32();
            }
            catch (Exception exc)
            {
               throw new ArgumentException(exc.Message);
            }
            return hrgn;
         }
      }

      #region InvertedTextCommand Necessary Properties

      int IInvertedTextCommand.MaximumBlackPercent
      {
         get
         {
            return _theObject.MaximumBlackPercent;
         }
         set
         {
            _theObject.MaximumBlackPercent = value;
         }
      }

      int IInvertedTextCommand.MinimumBlackPercent
      {
         get
         {
            return _theObject.MinimumBlackPercent;
         }
         set
         {
            _theObject.MinimumBlackPercent = value;
         }
      }

      int IInvertedTextCommand.MinimumInvertHeight
      {
         get
         {
            return _theObject.MinimumInvertHeight;
         }
         set
         {
            _theObject.MinimumInvertHeight = value;
         }
      }

      int IInvertedTextCommand.MinimumInvertWidth
      {
         get
         {
            return _theObject.MinimumInvertWidth;
         }
         set
         {
            _theObject.MinimumInvertWidth = value;
         }
      }

      InvertedTextCommandFlags IInvertedTextCommand.Flags
      {
         get
         {
            // The cast converts by numeric value only; undefined values pass through unchecked.
            return (VALNODEXImageProcessingCoreInterop.InvertedTextCommandFlags)_theObject.Flags;
         }
         set
         {
            _theObject.Flags = (Leadtools.ImageProcessing.Core.InvertedTextCommandFlags)value;
         }
      }

      string IInvertedTextCommand.ToString()
      {
         return _theObject.ToString();
      }
      #endregion

      #region  Events Methods

      void  IInvertedTextCommand.EnableEvent(InvertedTextCommandEventsIDs EventNameStringId)
      {
         // Only InvertedTextCommandEventsIDs.OnInvertedText attaches the handler, and repeat calls
         // attach it again each time.
         switch (EventNameStringId)
         {
            case InvertedTextCommandEventsIDs.OnInvertedText:
               _theObject.InvertedText += new EventHandler<InvertedTextCommandEventArgs>(MyInvertedTextCommandEventHandler);
               break;
         }
      }

      void IInvertedTextCommand.DisableEvent(InvertedTextCommandEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case InvertedTextCommandEventsIDs.OnInvertedText:
               // Removal with a fresh delegate works because delegate equality compares target and
               // method; each call detaches one attachment.
               _theObject.InvertedText -= new EventHandler<InvertedTextCommandEventArgs>(MyInvertedTextCommandEventHandler);
               break;
         }
      }
      #endregion
      #endregion

      #region IInvertedTextCommand Members
      FendeNo.IRasterCommand IInvertedTextCommand.RasterCommand
      {
         get
         {
            // A new FendeNo.RasterCommand is built from the current TheObject at every read.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion

      #region Protected and private Methods

      private void MyInvertedTextCommandEventHandler(object sender, InvertedTextCommandEventArgs e)
      {
         // Without a subscriber the event is ignored, and e.Status keeps the library's value.
         if (this.OnInvertedText != null)
         {
            try
            {
               System.Drawing.Image img;
               System.Drawing.Graphics g;
               RemoveStatus status;
               RasterImage image;

               status = (VALNODEXImageProcessingCoreInterop.RemoveStatus)e.Status;
               // The bitmap and Graphics serve only to obtain the HRGN passed to the subscriber.
               img = System.Drawing.Image.FromHbitmap(e.Image.ToHBitmap());
               g = System.Drawing.Graphics.FromImage(img);
               image = new RasterImage(e.Image);
               // The subscriber may change status; the next line casts it back into e.Status for
               // the library.
               this.OnInvertedText(ref status, e.BlackCount, e.WhiteCount, Rectangle.FromRectangle(e.BoundingRectangle),
                                   e.Region.GetHrgn(g).ToInt32(), image);
               e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
            }
            catch (Exception exc)
            {
               // A subscriber's exception, like any conversion failure, skips the status
               // write-back and leaves the library's raise as ArgumentException.
               throw new ArgumentException(exc.Message);
            }
         }
      }

      #endregion
   }
}
