/*
 * Wraps a Leadtools HolePunchRemoveCommand for COM callers. Each interface property reads or
 * writes the matching member of the single wrapped command, and enums are cast by number between
 * the interop and library types. Ctor and the internal TheObject setter replace the wrapped
 * command outright, so settings and event hookups made on the old one do not carry over. Configure
 * the command first and call EnableEvent afterwards. Once the hookup is on, the library's
 * HolePunchRemove event is passed on as OnHolePunchRemove with counts, a rectangle, a region
 * handle and the image. The status the subscriber leaves is written back into the library's event
 * args.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComSourceInterfaces(typeof(IHolePunchRemoveCommandEvents))]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcCore.HolePunchRemoveCmd")]
   [Guid("0165117F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class HolePunchRemoveCommand : ObjectSafety, IHolePunchRemoveCommand
   {
      public event HolePunchRemoveCommandDelegate OnHolePunchRemove;
      /// <summary>
      /// The one library command that every member here reads and writes. RasterCommand hands this
      /// same object out as well.
      /// </summary>
      private Leadtools.ImageProcessing.Core.HolePunchRemoveCommand _theObject;

      /// <summary>Initializes a new instance of the <see cref="HolePunchRemoveCommand"/> class.</summary>
      public HolePunchRemoveCommand()
         : base()
      {
         _theObject = new Leadtools.ImageProcessing.Core.HolePunchRemoveCommand();
      }

      internal HolePunchRemoveCommand(object theObject)
      {
         // Anything other than a library HolePunchRemoveCommand fails this cast with
         // InvalidCastException; null is accepted and stored.
         _theObject = (Leadtools.ImageProcessing.Core.HolePunchRemoveCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Core.HolePunchRemoveCommand)value; }
      }

      #region IHolePunchRemoveCommand Members
      void IHolePunchRemoveCommand.Ctor(HolePunchRemoveCommandFlags flags, HolePunchRemoveCommandLocation location,
         int minimumHoleCount, int maximumHoleCount, int minimumHoleWidth, int minimumHoleHeight, int maximumHoleWidth,
         int maximumHoleHeight)
      {
         // Builds a fresh library command from the arguments and drops the previous one, together
         // with any handler EnableEvent had attached to it.
         _theObject = new Leadtools.ImageProcessing.Core.HolePunchRemoveCommand((Leadtools.ImageProcessing.Core.HolePunchRemoveCommandFlags)flags, (Leadtools.ImageProcessing.Core.HolePunchRemoveCommandLocation)location, minimumHoleCount, maximumHoleCount,
            minimumHoleWidth, minimumHoleHeight, maximumHoleWidth, maximumHoleHeight);
      }

      RasterImage IHolePunchRemoveCommand.ImageRegion
      {
         get
         {
            // A missing region image comes back as null instead of a wrapper.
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

      /// <summary>
      /// GetHrgn needs a Graphics, so one is built over a bitmap made from the region image's HBITMAP.
      /// If ImageRegion or Region is null, the resulting exception comes out as ArgumentException.
      /// </summary>
      int IHolePunchRemoveCommand.Region
      {
         get
         {
            System.Drawing.Image img;
            System.Drawing.Graphics g;
            int hrgn;

            try
            {
               img = System.Drawing.Image.FromHbitmap(_theObject.ImageRegion.ToHBitmap());
               g = System.Drawing.Graphics.FromImage(img);
               // Each read gets a new handle from GetHrgn and returns it to the caller as an int;
               // this getter keeps no copy of it.
               hrgn = _theObject.Region.GetHrgn(g).ToInt32();
            }
            catch (Exception exc)
            {
               throw new ArgumentException(exc.Message);
            }
            return hrgn;
         }
      }

      #region HolePunchRemoveCommand Necessary Properties

      HolePunchRemoveCommandLocation IHolePunchRemoveCommand.Location
      {
         get
         {
            // The cast maps by number, not by name, and no check is made that the value is a
            // defined member; the other enum properties work the same way.
            return (VALNODEXImageProcessingCoreInterop.HolePunchRemoveCommandLocation)_theObject.Location;
         }
         set
         {
            _theObject.Location = (Leadtools.ImageProcessing.Core.HolePunchRemoveCommandLocation)value;
         }
      }

      int IHolePunchRemoveCommand.MaximumHoleHeight
      {
         get
         {
            return _theObject.MaximumHoleHeight;
         }
         set
         {
            _theObject.MaximumHoleHeight = value;
         }
      }

      int IHolePunchRemoveCommand.MaximumHoleWidth
      {
         get
         {
            return _theObject.MaximumHoleWidth;
         }
         set
         {
            _theObject.MaximumHoleWidth = value;
         }
      }

      int IHolePunchRemoveCommand.MinimumHoleHeight
      {
         get
         {
            return _theObject.MinimumHoleHeight;
         }
         set
         {
            _theObject.MinimumHoleHeight = value;
         }
      }

      int IHolePunchRemoveCommand.MinimumHoleWidth
      {
         get
         {
            return _theObject.MinimumHoleWidth;
         }
         set
         {
            _theObject.MinimumHoleWidth = value;
         }
      }

      int IHolePunchRemoveCommand.MaximumHoleCount
      {
         get
         {
            return _theObject.MaximumHoleCount;
         }
         set
         {
            _theObject.MaximumHoleCount = value;
         }
      }

      int IHolePunchRemoveCommand.MinimumHoleCount
      {
         get
         {
            return _theObject.MinimumHoleCount;
         }
         set
         {
            _theObject.MinimumHoleCount = value;
         }
      }
      HolePunchRemoveCommandFlags IHolePunchRemoveCommand.Flags
      {
         get
         {
            return (VALNODEXImageProcessingCoreInterop.HolePunchRemoveCommandFlags)_theObject.Flags;
         }
         set
         {
            _theObject.Flags = (Leadtools.ImageProcessing.Core.HolePunchRemoveCommandFlags)value;
         }
      }
      string IHolePunchRemoveCommand.ToString()
      {
         return _theObject.ToString();
      }

      #endregion

      #region  Events Methods
      void IHolePunchRemoveCommand.EnableEvent(SmoothCommandEventsIDs EventNameStringId)
      {
         // Only SmoothCommandEventsIDs.OnSmooth attaches the handler; any other id falls through
         // the switch and does nothing. Calling this twice attaches the handler twice, so it then
         // runs twice per event.
         switch (EventNameStringId)
         {
            case SmoothCommandEventsIDs.OnSmooth:
               _theObject.HolePunchRemove += new EventHandler<HolePunchRemoveCommandEventArgs>(MyHolePunchRemoveCommandEventHandler);
               break;
         }
      }

      void IHolePunchRemoveCommand.DisableEvent(SmoothCommandEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case SmoothCommandEventsIDs.OnSmooth:
               // A new delegate still removes the earlier one, because delegates compare equal by
               // target and method. Each call removes one attachment.
               _theObject.HolePunchRemove -= new EventHandler<HolePunchRemoveCommandEventArgs>(MyHolePunchRemoveCommandEventHandler);
               break;
         }
      }
      #endregion

      #region IHolePunchRemoveCommand Members
      FendeNo.IRasterCommand IHolePunchRemoveCommand.RasterCommand
      {
         get
         {
            // Built anew from the current TheObject on every read.
            return new FendeNo.RasterCommand(TheObject);
         }
      }
      #endregion
      #endregion

      private void MyHolePunchRemoveCommandEventHandler(object sender, HolePunchRemoveCommandEventArgs e)
      {
         // With no subscriber nothing runs, and e.Status stays as the library set it.
         if (this.OnHolePunchRemove != null)
         {
            try
            {
               System.Drawing.Image img;
               System.Drawing.Graphics g;
               RemoveStatus status;
               RasterImage image;

               status = (VALNODEXImageProcessingCoreInterop.RemoveStatus)e.Status;
               // e.Image is turned into a System.Drawing image only so that a Graphics is
               // available for e.Region.GetHrgn in the call below.
               img = System.Drawing.Image.FromHbitmap(e.Image.ToHBitmap());
               g = System.Drawing.Graphics.FromImage(img);
               image = new RasterImage(e.Image);
               // status goes by ref. Whatever the subscriber leaves in it is cast back into
               // e.Status on the next line, which is how its choice reaches the library command.
               this.OnHolePunchRemove(ref status, e.BlackCount, e.WhiteCount, e.HoleTotalCount, e.HoleIndex,
                                      Rectangle.FromRectangle(e.BoundingRectangle), e.Region.GetHrgn(g).ToInt32(), image);
               e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
            }
            catch (Exception exc)
            {
               // If the subscriber or any conversion throws, e.Status is left unchanged and an
               // ArgumentException escapes from inside the library's event raise.
               throw new ArgumentException(exc.Message);
            }
         }
      }
   }
}
