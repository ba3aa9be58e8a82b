/*
 * Adapts a Leadtools border-removal command for COM clients and relays its per-border callback as
 * the COM event OnBorderRemove. Properties forward to the wrapped command in _theObject.
 * ImageRegion turns its result region into a RalteRex.RasterImage, and Region turns it into a GDI
 * region handle returned as int. The callback runs from the library's BorderRemove event, through
 * MyBorderRemoveCommandEventHandler, to OnBorderRemove, and back, with the status the client sets
 * copied into the library's event arguments. EnableEvent with OnBorderRemove starts the relaying,
 * and DisableEvent stops it.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    /// <summary>
    /// ComSourceInterfaces publishes IBorderRemoveCommandEvents as the COM event source, and COM
    /// matches it to the OnBorderRemove event by name.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("01651163-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.BorderRemoveCmd")]
    [ComSourceInterfaces(typeof(IBorderRemoveCommandEvents))]
    [ComVisible(true)]
    public class BorderRemoveCommand : RalteRex.ObjectSafety, IBorderRemoveCommand
    {
        private Leadtools.ImageProcessing.Core.BorderRemoveCommand _theObject;
        /// <summary>
        /// Null while nothing is subscribed. The handler checks this before doing any conversion
        /// work.
        /// </summary>
        public event BorderRemoveCommandDelegate OnBorderRemove;

        /// <summary>
        /// Replaces the wrapped command. A subscription that EnableEvent made on the old command
        /// does not carry over, so call this before EnableEvent.
        /// </summary>
        void IBorderRemoveCommand.Ctor(VALNODEXImageProcessingCoreInterop.BorderRemoveCommandFlags flags, VALNODEXImageProcessingCoreInterop.BorderRemoveBorderFlags border, int percent, int whiteNoiseLength, int variance)
        {
            _theObject = new Leadtools.ImageProcessing.Core.BorderRemoveCommand((Leadtools.ImageProcessing.Core.BorderRemoveCommandFlags)flags, (Leadtools.ImageProcessing.Core.BorderRemoveBorderFlags)border, percent, whiteNoiseLength, variance);
        }

        /// <summary>
        /// Returns null instead of wrapping a missing region image.
        /// </summary>
        RalteRex.RasterImage IBorderRemoveCommand.ImageRegion
        {
            get
            {
                if(_theObject.ImageRegion == null)
                {
                    return null;
                }

                return new RalteRex.RasterImage(_theObject.ImageRegion);
            }
        }

        /// <summary>
        /// Returns a region handle cast to int. Any failure, including a missing ImageRegion, comes
        /// out as an ArgumentException that carries only the original message.
        /// </summary>
        int IBorderRemoveCommand.Region
        {
            get
            {
                try
                {
                    System.Drawing.Image img;

                    // GetHrgn needs a Graphics object, so the region image is turned into an HBITMAP
                    // and then a bitmap only to obtain one.
                    img = System.Drawing.Image.FromHbitmap(_theObject.ImageRegion.ToHBitmap());
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
                    // Each read yields a fresh GDI region handle, which the caller owns.
                    return _theObject.Region.GetHrgn(g).ToInt32();
                }
                catch (Exception e)
                {
                    throw new ArgumentException(e.Message);
                }
            }
        }

        int IBorderRemoveCommand.Variance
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

        int IBorderRemoveCommand.WhiteNoiseLength
        {
            get
            {
                return _theObject.WhiteNoiseLength;
            }
            set
            {
                _theObject.WhiteNoiseLength = value;
            }
        }

        int IBorderRemoveCommand.Percent
        {
            get
            {
                return _theObject.Percent;
            }
            set
            {
                _theObject.Percent = value;
            }
        }

        VALNODEXImageProcessingCoreInterop.BorderRemoveBorderFlags IBorderRemoveCommand.Border
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.BorderRemoveBorderFlags)_theObject.Border;
            }
            set
            {
                _theObject.Border = (Leadtools.ImageProcessing.Core.BorderRemoveBorderFlags)value;
            }
        }

        VALNODEXImageProcessingCoreInterop.BorderRemoveCommandFlags IBorderRemoveCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.BorderRemoveCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.BorderRemoveCommandFlags)value;
            }
        }

        string IBorderRemoveCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Adds MyBorderRemoveCommandEventHandler to the library event; other IDs fall through the
        /// switch and do nothing. Calling it twice subscribes twice, so OnBorderRemove then fires
        /// twice per border.
        /// </summary>
        void IBorderRemoveCommand.EnableEvent(VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs EventNameStringId)
        {
            VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs eventNameCString = EventNameStringId;
            switch(eventNameCString)
            {
                case VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs.OnBorderRemove:
                _theObject.BorderRemove += new EventHandler<Leadtools.ImageProcessing.Core.BorderRemoveCommandEventArgs>(MyBorderRemoveCommandEventHandler);
                break;
            }       
        }

        /// <summary>
        /// Removes one matching subscription, because a new delegate over the same method and
        /// instance compares equal. With none present it does nothing.
        /// </summary>
        void IBorderRemoveCommand.DisableEvent(VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs EventNameStringId)
        {
            VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs eventNameCString = EventNameStringId;
            switch(eventNameCString)
            {
                case VALNODEXImageProcessingCoreInterop.BorderRemoveCommandEventsIDs.OnBorderRemove:
                _theObject.BorderRemove -= new EventHandler<Leadtools.ImageProcessing.Core.BorderRemoveCommandEventArgs>(MyBorderRemoveCommandEventHandler);
                break;
            }         
        }

        /// <summary>
        /// Runs inside the library's border-removal callback and does nothing when OnBorderRemove
        /// has no subscribers.
        /// </summary>
        private void MyBorderRemoveCommandEventHandler(object sender, Leadtools.ImageProcessing.Core.BorderRemoveCommandEventArgs e)
        {
            if(OnBorderRemove != null)
            {
                try
                {
                    // Status travels by ref so the client can change it, and the cast keeps its
                    // numeric value.
                    VALNODEXImageProcessingCoreInterop.RemoveStatus status = (VALNODEXImageProcessingCoreInterop.RemoveStatus)e.Status;
                    System.Drawing.Image img = System.Drawing.Image.FromHbitmap(e.Image.ToHBitmap());
                    // This Graphics object serves only GetHrgn for the region argument, built from
                    // the event image in the same way as in Region.
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
                    OnBorderRemove(
                    ref status,
                    RalteRex.Rectangle.FromRectangle(e.BoundingRectangle),
                    (VALNODEXImageProcessingCoreInterop.BorderRemoveBorderFlags)e.Border,
                    e.Region.GetHrgn(g).ToInt32(),
                    new RalteRex.RasterImage(e.Image));
                    // Copies the possibly changed status back into the library's event arguments;
                    // without this step, the client's choice would be dropped.
                    e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
                }
                catch (Exception ex)
                {
                    // Exceptions from the conversions or from the client handler reach the library
                    // as ArgumentException, keeping only the message.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        FendeNo.IRasterCommand IBorderRemoveCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public BorderRemoveCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.BorderRemoveCommand();
        }

        internal BorderRemoveCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.BorderRemoveCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.BorderRemoveCommand)value;
            }
        }
    }
}
