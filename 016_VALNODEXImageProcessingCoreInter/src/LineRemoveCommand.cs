/*
 * Wraps a Leadtools LineRemoveCommand for COM callers, forwarding each line-removal setting to the
 * single wrapped command and casting enums by number between the interop and library types. Ctor
 * and the internal TheObject setter replace that command, which loses earlier settings and event
 * hookups; EnableEvent belongs after them. With the hookup on, each library LineRemove event
 * becomes OnLineRemove with the line's length, start column and row, a region handle and the
 * image. The subscriber's status is written back into the library's event args.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComSourceInterfaces(typeof(ILineRemoveCommandEvents))]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcCore.LineRemoveCmd")]
   [Guid("01651184-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class LineRemoveCommand : ObjectSafety, ILineRemoveCommand
   {
      public event LineRemoveCommandDelegate OnLineRemove;
      /// <summary>
      /// The single library command every member uses; RasterCommand passes this same object on.
      /// </summary>
      private Leadtools.ImageProcessing.Core.LineRemoveCommand _theObject;

      /// <summary>Initializes a new instance of the <see cref="LineRemoveCommand"/> class.</summary>
      public LineRemoveCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.LineRemoveCommand();
      }

      internal LineRemoveCommand(object theObject)
      {
         // Null is stored as given; any type other than the library LineRemoveCommand fails the
         // cast.
         _theObject = (Leadtools.ImageProcessing.Core.LineRemoveCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.LineRemoveCommand)value; }
      }

      #region ILineRemoveCommand Members
      void ILineRemoveCommand.Ctor(LineRemoveCommandFlags flags, int minimumLineLength, int maximumLineWidth, int wall, int maximumWallPercent,
         int gapLength, int variance, LineRemoveCommandType type)
      {
         // Creates a new library command from the arguments. Values set through the properties and
         // a handler attached by EnableEvent stay behind on the replaced object.
         _theObject = new Leadtools.ImageProcessing.Core.LineRemoveCommand((Leadtools.ImageProcessing.Core.LineRemoveCommandFlags)flags, minimumLineLength, maximumLineWidth, wall, maximumWallPercent,
            gapLength, variance, (Leadtools.ImageProcessing.Core.LineRemoveCommandType)type);
      }

      RasterImage ILineRemoveCommand.ImageRegion
      {
         get
         {
            // Returns null when the library has no region image, instead of wrapping null.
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

      int ILineRemoveCommand.Region
      {
         get
         {
            System.Drawing.Image img;
            System.Drawing.Graphics g;
            int hrgn;

            try
            {
               // The region image is turned into a System.Drawing bitmap only so a Graphics exists
               // for GetHrgn. A null ImageRegion or Region surfaces as ArgumentException, and each
               // read gives the caller a new handle as an int.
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

      #region LineRemoveCommand Necessary Properties

      LineRemoveCommandType ILineRemoveCommand.Type
      {
         get
         {
            // The enum is cast by number; a value not defined in the target enum passes through
            // unchecked, as with Flags.
            return (VALNODEXImageProcessingCoreInterop.LineRemoveCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.Core.LineRemoveCommandType)value;
         }
      }

      int ILineRemoveCommand.Variance
      {
         get
         {
            return _theObject.Variance;
         }
         set
         {
            _theObject.Variance = value;
         }
      }

      int ILineRemoveCommand.GapLength
      {
         get
         {
            return _theObject.GapLength;
         }
         set
         {
            _theObject.GapLength = value;
         }
      }

      int ILineRemoveCommand.MaximumWallPercent
      {
         get
         {
            return _theObject.MaximumWallPercent;
         }
         set
         {
            _theObject.MaximumWallPercent = value;
         }
      }

      int ILineRemoveCommand.Wall
      {
         get
         {
            return _theObject.Wall;
         }
         set
         {
            _theObject.Wall = value;
         }
      }

      int ILineRemoveCommand.MaximumLineWidth
      {
         get
         {
            return _theObject.MaximumLineWidth;
         }
         set
         {
            _theObject.MaximumLineWidth = value;
         }
      }

      int ILineRemoveCommand.MinimumLineLength
      {
         get
         {
            return _theObject.MinimumLineLength;
         }
         set
         {
            _theObject.MinimumLineLength = value;
         }
      }

      LineRemoveCommandFlags ILineRemoveCommand.Flags
      {
         get
         {
            return (VALNODEXImageProcessingCoreInterop.LineRemoveCommandFlags)_theObject.Flags;
         }
         set
         {
            _theObject.Flags = (Leadtools.ImageProcessing.Core.LineRemoveCommandFlags)value;
         }
      }

      string ILineRemoveCommand.ToString()
      {
         return _theObject.ToString();
      }
      #endregion

      #region  Events Methods
      void ILineRemoveCommand.EnableEvent(LineRemoveCommandEventsIDs EventNameStringId)
      {
         // Only LineRemoveCommandEventsIDs.OnLineRemove attaches the handler; other ids do
         // nothing. Each repeated call adds another attachment, so the handler would run once per
         // attachment.
         switch (EventNameStringId)
         {
            case LineRemoveCommandEventsIDs.OnLineRemove:
               _theObject.LineRemove += new EventHandler<LineRemoveCommandEventArgs>(MyLineRemoveCommandEventHandler);
               break;
         }
      }

      void ILineRemoveCommand.DisableEvent(LineRemoveCommandEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case LineRemoveCommandEventsIDs.OnLineRemove:
               // The fresh delegate matches the attached one by target and method, so one
               // attachment is removed per call.
               _theObject.LineRemove -= new EventHandler<LineRemoveCommandEventArgs>(MyLineRemoveCommandEventHandler);
               break;
         }
      }
      #endregion
      #endregion

      #region  ILineRemoveCommand Members
      FendeNo.IRasterCommand ILineRemoveCommand.RasterCommand
      {
         get
         {
            // Built anew from the current TheObject at every read.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion

      #region Protected and private Methods

      private void MyLineRemoveCommandEventHandler(object sender, LineRemoveCommandEventArgs e)
      {
         // No subscriber means no work, and e.Status stays as the library set it.
         if (this.OnLineRemove != null)
         {
            try
            {
               System.Drawing.Image img;
               System.Drawing.Graphics g;
               RemoveStatus status;
               RasterImage image;

               status = (VALNODEXImageProcessingCoreInterop.RemoveStatus)e.Status;
               // The image conversion and Graphics exist only so e.Region.GetHrgn below can be
               // called.
               img = System.Drawing.Image.FromHbitmap(e.Image.ToHBitmap());
               g = System.Drawing.Graphics.FromImage(img);
               image = new RasterImage(e.Image);
               // status is passed by ref, and the value the subscriber leaves is cast back into
               // e.Status on the next line.
               this.OnLineRemove(ref status, e.Length, e.StartColumn, e.StartRow,
                                 e.Region.GetHrgn(g).ToInt32(), image);
               e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
            }
            catch (Exception exc)
            {
               // A throw from the subscriber or a conversion skips the status write-back and
               // reaches the library's event raise as ArgumentException.
               throw new ArgumentException(exc.Message);
            }
         }
      }
      #endregion
   }
}
