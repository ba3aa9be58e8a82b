/*
 * COM-visible wrappers around four Leadtools core image commands: smoothing, background
 * subtraction, window leveling and zero-to-negative conversion. Each wrapper holds one inner
 * Leadtools command in _theObject and forwards every interface member to it, casting enums by
 * numeric value between the interop and Leadtools enum types. The inner command comes from the
 * public parameterless constructor, from the internal constructor given an existing object, or
 * from the interface's Ctor method, which replaces it. RasterCommand hands the current inner
 * command to a new FendeNo.RasterCommand. Only the smoothing wrapper raises an event, and only
 * after EnableEvent has subscribed it to the inner command.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using Leadtools;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the class only through ISmoothCommand and
    /// the other implemented interfaces; ComSourceInterfaces exposes ISmoothCommandEvents as the
    /// source interface that COM clients can attach to for OnSmooth.
    /// </summary>
    [Guid("01651194-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcCore.SmoothCmd"), ComSourceInterfaces(typeof(ISmoothCommandEvents)), ComVisible(true)]
    public class SmoothCommand : RalteRex.ObjectSafety, ISmoothCommand
    {
        /// <summary>
        /// Every member reads this field at call time, so replacing it through Ctor or TheObject
        /// changes what all later calls see. An event subscription made by EnableEvent stays on the
        /// object that was current then, so call Ctor before EnableEvent.
        /// </summary>
        Leadtools.ImageProcessing.Core.SmoothCommand _theObject;

        /// <summary>
        /// Raised from MySmoothCommandEventHandler, which runs only after EnableEvent(OnSmooth) has
        /// hooked the inner Smooth event.
        /// </summary>
        public event SmoothCommandDelegate OnSmooth;
        // Create the Smooth Object.
        public SmoothCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SmoothCommand();

        }

        /// <summary>
        /// The cast throws InvalidCastException for any object that is not a Leadtools
        /// SmoothCommand; a null passes the cast and leaves _theObject null.
        /// </summary>
        internal SmoothCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SmoothCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.SmoothCommand)value;
            }
        }

        /// <summary>
        /// Replaces the inner command, so properties set earlier on the old one are lost. The flags
        /// cast keeps the numeric value, so both flag enums must share their numbering.
        /// </summary>
        void ISmoothCommand.Ctor(SmoothCommandFlags flags, int length)
        {
            _theObject = new Leadtools.ImageProcessing.Core.SmoothCommand((Leadtools.ImageProcessing.Core.SmoothCommandFlags)flags, length);
        }

        int ISmoothCommand.Region
        {
            get
            {
                // Builds a GDI+ image from the region bitmap's HBITMAP, creates a Graphics for it,
                // and returns the region's HRGN handle as an int. A null ImageRegion or Region
                // throws here.
                try
                {
                    // Convert the image region into a GDI+ image.
                    System.Drawing.Image img = System.Drawing.Image.FromHbitmap(_theObject.ImageRegion.ToHBitmap());

                    // Create a graphics object for the image.
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);

                    // Pass the Graphics class to the GetHrgn method of the Region class.
                    return (_theObject.Region.GetHrgn(g).ToInt32());
                }
                catch (Exception ex)
                {
                    // Any failure, including OverflowException from ToInt32 when a 64-bit handle
                    // exceeds the int range, reaches the caller as an ArgumentException. That
                    // exception keeps only the message, without the inner exception or the
                    // original stack trace.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        RalteRex.RasterImage ISmoothCommand.ImageRegion
        {
            get
            {
                // Returns null rather than a RasterImage wrapper around nothing when the inner
                // command has no region image.
                if (_theObject.ImageRegion == null)
                    return null;
                return new RalteRex.RasterImage(_theObject.ImageRegion);
            }
        }

        int ISmoothCommand.Length
        {
            get
            {
                return _theObject.Length;
            }
            set
            {
                _theObject.Length = value;
            }
        }

        SmoothCommandFlags ISmoothCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.SmoothCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.SmoothCommandFlags)value;
            }
        }

        string ISmoothCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Only OnSmooth is handled; other IDs are ignored. Each call adds another subscription, so
        /// enabling twice makes OnSmooth fire twice for each bump or nick.
        /// </summary>
        void ISmoothCommand.EnableEvent(SmoothCommandEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case SmoothCommandEventsIDs.OnSmooth:
                    _theObject.Smooth += new EventHandler<Leadtools.ImageProcessing.Core.SmoothCommandEventArgs>(MySmoothCommandEventHandler);
                    break;
            }
        }

        /// <summary>
        /// A freshly created delegate removes the earlier one because delegates compare equal when
        /// their target and method match. Each call removes one subscription, and removing when
        /// none was added does nothing.
        /// </summary>
        void ISmoothCommand.DisableEvent(SmoothCommandEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case SmoothCommandEventsIDs.OnSmooth:
                    _theObject.Smooth -= new EventHandler<Leadtools.ImageProcessing.Core.SmoothCommandEventArgs>(MySmoothCommandEventHandler);
                    break;
            }
        }
        /// <summary>
        /// Each read builds a new FendeNo.RasterCommand around whatever inner command is current at
        /// that moment.
        /// </summary>
        FendeNo.IRasterCommand ISmoothCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }
        void MySmoothCommandEventHandler(object sender, Leadtools.ImageProcessing.Core.SmoothCommandEventArgs e)
        {
            // The inner event data goes to COM clients; the status travels by ref and is written
            // back, so the client decides per bump or nick whether to remove, keep or cancel.
            if (OnSmooth != null)
            {
                // The status enums are cast by numeric value in both directions. For example, a
                // value the client writes back is stored unchanged as the Leadtools RemoveStatus
                // with the same number.
                RemoveStatus status = (RemoveStatus)e.Status;
                // A new RasterImage wrapper is created for each event, around the image the inner
                // command passes in its event data.
                OnSmooth(ref status, (SmoothCommandDirectionType)e.Direction, e.Length, e.StartColumn, e.StartRow,
                         (SmoothCommandBumpNickType)e.BumpNick, new RalteRex.RasterImage(e.Image));
                e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
            }
        }

    }

    /// <summary>
    /// No ComSourceInterfaces attribute is given, so this wrapper offers COM clients no events.
    /// </summary>
    [Guid("01651195-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcCore.SubtractBackgroundCmd"), ComVisible(true)]
    public class SubtractBackgroundCommand : RalteRex.ObjectSafety, ISubtractBackgroundCommand
    {
        Leadtools.ImageProcessing.Core.SubtractBackgroundCommand _theObject;

        // Create the SubtractBackground Object.
        public SubtractBackgroundCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SubtractBackgroundCommand();
        }

        internal SubtractBackgroundCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SubtractBackgroundCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.SubtractBackgroundCommand)value;
            }
        }

        /// <summary>
        /// Replaces the inner command, with the four arguments forwarded in the same order. The two
        /// enum arguments are cast by numeric value to their Leadtools counterparts.
        /// </summary>
        void ISubtractBackgroundCommand.Ctor(int rollingBall, SubtractBackgroundCommandType shrinkingSize, int brightnessFactor, SubtractBackgroundCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.SubtractBackgroundCommand(rollingBall, (Leadtools.ImageProcessing.Core.SubtractBackgroundCommandType)shrinkingSize, brightnessFactor, (Leadtools.ImageProcessing.Core.SubtractBackgroundCommandFlags)flags);
        }

        SubtractBackgroundCommandFlags ISubtractBackgroundCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.SubtractBackgroundCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.SubtractBackgroundCommandFlags)value;
            }
        }

        int ISubtractBackgroundCommand.BrightnessFactor
        {
            get
            {
                return _theObject.BrightnessFactor;
            }
            set
            {
                _theObject.BrightnessFactor = value;
            }
        }

        SubtractBackgroundCommandType ISubtractBackgroundCommand.ShrinkingSize
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.SubtractBackgroundCommandType)_theObject.ShrinkingSize;
            }
            set
            {
                _theObject.ShrinkingSize = (Leadtools.ImageProcessing.Core.SubtractBackgroundCommandType)value;
            }
        }

        int ISubtractBackgroundCommand.RollingBall
        {
            get
            {
                return _theObject.RollingBall;
            }
            set
            {
                _theObject.RollingBall = value;
            }
        }

        string ISubtractBackgroundCommand.ToString()
        {
            return _theObject.ToString();
        }
        /// <summary>
        /// Each read returns a new wrapper around the current inner command.
        /// </summary>
        FendeNo.IRasterCommand ISubtractBackgroundCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

    }

    [Guid("01651196-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcCore.WindowLevelCmd"), ComVisible(true)]
    public class WindowLevelCommand : RalteRex.ObjectSafety, IWindowLevelCommand
    {
        Leadtools.ImageProcessing.Core.WindowLevelCommand _theObject;

        // Create the WindowLevel Object.
        public WindowLevelCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.WindowLevelCommand();
        }

        internal WindowLevelCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.WindowLevelCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.WindowLevelCommand)value;
            }
        }

        void IWindowLevelCommand.Ctor(int lowBit, int highBit, RalteRex.RasterByteOrder order)
        {
            // Passes the current command's LookupTable to the new one, so a table sized earlier
            // through LookupTableCount carries over. For example, set LookupTableCount to 256,
            // then call Ctor(0, 11, order), and the new command gets that same 256-entry array.
            // This reads _theObject, so it throws NullReferenceException if no inner command
            // exists.
            _theObject = new Leadtools.ImageProcessing.Core.WindowLevelCommand(lowBit, highBit, _theObject.LookupTable, (Leadtools.RasterByteOrder)order);
        }

        RalteRex.RasterByteOrder IWindowLevelCommand.Order
        {
            get
            {
                return (RalteRex.RasterByteOrder)_theObject.Order;
            }
            set
            {
                _theObject.Order = (Leadtools.RasterByteOrder)value;
            }
        }

        int IWindowLevelCommand.HighBit
        {
            get
            {
                return _theObject.HighBit;
            }
            set
            {
                _theObject.HighBit = value;
            }
        }

        int IWindowLevelCommand.LowBit
        {
            get
            {
                return _theObject.LowBit;
            }
            set
            {
                _theObject.LowBit = value;
            }
        }

        RalteRex.IRasterColorIndexProperty IWindowLevelCommand.LookupTable
        {
            get
            {
                // Wraps the inner table in a new RasterColorIndexProperty on each read.
                try
                {
                    return new RalteRex.RasterColorIndexProperty(_theObject.LookupTable);
                }
                catch (ArgumentException ex)
                {
                    // The rethrow keeps only the message; the inner exception and the original
                    // stack trace are dropped.
                    throw new ArgumentException(ex.Message);
                }
            }
        }

        string IWindowLevelCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Exposes the table's size instead of its entries. The getter throws
        /// NullReferenceException while LookupTable is null.
        /// </summary>
        int IWindowLevelCommand.LookupTableCount
        {
            get
            {
                return _theObject.LookupTable.Length;
            }
            set
            {
                // Allocates a fresh array of default RasterColor entries and drops the old
                // contents, even when the size is unchanged. A negative value throws
                // OverflowException. For example, setting 4096 yields 4096 default colors, which
                // then have to be filled through LookupTable.
                _theObject.LookupTable = new RasterColor[value];
            }
        }
        FendeNo.IRasterCommand IWindowLevelCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

    }
    
    /// <summary>
    /// Like the wrappers above, this one has no event source and forwards every member to its inner
    /// command.
    /// </summary>
    [Guid("01651197-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcCore.ZeroToNegativeCmd"), ComVisible(true)]
    public class ZeroToNegativeCommand : RalteRex.ObjectSafety, IZeroToNegativeCommand
    {
        Leadtools.ImageProcessing.Core.ZeroToNegativeCommand _theObject;

        // Create the ZeroToNegative Object.
        public ZeroToNegativeCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ZeroToNegativeCommand();
        }

        internal ZeroToNegativeCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ZeroToNegativeCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ZeroToNegativeCommand)value;
            }
        }

        /// <summary>
        /// Forwards the shift amount and the input and output ranges in the same order. The values
        /// are passed through without being checked against each other here.
        /// </summary>
        void IZeroToNegativeCommand.Ctor(int shiftAmount, int minimumInput, int maximumInput, int minimumOutput, int maximumOutput)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ZeroToNegativeCommand(shiftAmount, minimumInput, maximumInput, minimumOutput, maximumOutput);
        }

        int IZeroToNegativeCommand.MaximumOutput
        {
            get
            {
                return _theObject.MaximumOutput;
            }
            set
            {
                _theObject.MaximumOutput = value;
            }
        }

        int IZeroToNegativeCommand.MinimumOutput
        {
            get
            {
                return _theObject.MinimumOutput;
            }
            set
            {
                _theObject.MinimumOutput = value;
            }
        }

        int IZeroToNegativeCommand.MaximumInput
        {
            get
            {
                return _theObject.MaximumInput;
            }
            set
            {
                _theObject.MaximumInput = value;
            }
        }
        int IZeroToNegativeCommand.MinimumInput
        {
            get
            {
                return _theObject.MinimumInput;
            }
            set
            {
                _theObject.MinimumInput = value;
            }
        }
        int IZeroToNegativeCommand.ShiftAmount
        {
            get
            {
                return _theObject.ShiftAmount;
            }
            set
            {
                _theObject.ShiftAmount = value;
            }
        }
        string IZeroToNegativeCommand.ToString()
        {
            return _theObject.ToString();
        }
        /// <summary>
        /// Each read returns a new wrapper around the current inner command.
        /// </summary>
        FendeNo.IRasterCommand IZeroToNegativeCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

    }
}
