/*
 * Exposes the Leadtools DotRemoveCommand to COM clients. Flag and dot-size properties pass
 * straight through to one library command object, and the command is run through the RasterCommand
 * wrapper. While EnableEvent has attached the relay handler, each library DotRemove event is
 * converted into COM-friendly arguments and raised as OnDotRemove, and the status the subscriber
 * returns is written back. DisableEvent detaches the handler. Regions are handed over as GDI
 * region handles converted to int.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using RalteRex;
using Leadtools.ImageProcessing.Core;


namespace VALNODEXImageProcessingCoreInterop
{

   
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IDotRemoveCommandEvents))]
	[Guid("01651173-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXImgProcCore.DotRemoveCmd")]
    public class DotRemoveCommand : ObjectSafety, IDotRemoveCommand
	{
		private Leadtools.ImageProcessing.Core.DotRemoveCommand _theObject;


		/// <summary>
		/// Raised only while EnableEvent has attached the relay handler; status is passed by ref so
		/// a subscriber can change it.
		/// </summary>
		public event DotRemoveCommandDelegate OnDotRemove;

		public DotRemoveCommand()
		{
			_theObject = new Leadtools.ImageProcessing.Core.DotRemoveCommand();
		}

		internal DotRemoveCommand(object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.Core.DotRemoveCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.DotRemoveCommand)(value);
			}
		}

		/// <summary>
		/// Replaces the wrapped command, so a handler attached earlier through EnableEvent stays on
		/// the discarded object and has to be attached again.
		/// </summary>
		void IDotRemoveCommand.Ctor(DotRemoveCommandFlags flags, int minimumDotWidth, int minimumDotHeight, int maximumDotWidth, int maximumDotHeight)
		{
			_theObject = new Leadtools.ImageProcessing.Core.DotRemoveCommand( (Leadtools.ImageProcessing.Core.DotRemoveCommandFlags)flags,  minimumDotWidth,  minimumDotHeight,  maximumDotWidth,  maximumDotHeight);
		}

		int IDotRemoveCommand.Region
		{
			get
				{
					System.Drawing.Image img;
					System.Drawing.Graphics g;
					int hRgn;
					try 
					{
						// Region.GetHrgn needs a Graphics, so one is built over a bitmap copy of
						// ImageRegion just to produce the handle. Any failure, including a null
						// ImageRegion or Region, reaches the caller as an ArgumentException that
						// keeps only the original message.
						img = System.Drawing.Image.FromHbitmap(_theObject.ImageRegion.ToHBitmap());
						g = System.Drawing.Graphics.FromImage(img);
						hRgn = (_theObject.Region.GetHrgn(g)).ToInt32();
					} 
					catch (Exception e)
					{
						throw new System.ArgumentException(e.Message);
					}
					return hRgn;
				}
		}

		RasterImage IDotRemoveCommand.ImageRegion
		{
			get
			{
				// Returns null when the library has no region image; otherwise it builds a new
				// wrapper on each read.
				if(_theObject.ImageRegion == null)
					return null;
				return new RasterImage(_theObject.ImageRegion);
			}
		}

		int IDotRemoveCommand.MaximumDotHeight
		{
			get
			{
				return _theObject.MaximumDotHeight;
			}

			set
			{
				_theObject.MaximumDotHeight = value;
			}
		}

		int IDotRemoveCommand.MaximumDotWidth
		{
			get
			{
				return _theObject.MaximumDotWidth;
			}

			set
			{
				_theObject.MaximumDotWidth = value;
			}
		}

		int IDotRemoveCommand.MinimumDotHeight
		{
			get
			{
				return _theObject.MinimumDotHeight;
			}

			set
			{
				_theObject.MinimumDotHeight = value;
			}
		}

		int IDotRemoveCommand.MinimumDotWidth
		{
			get
			{
				return _theObject.MinimumDotWidth;
			}

			set
			{
				_theObject.MinimumDotWidth = value;
			}
		}

		DotRemoveCommandFlags IDotRemoveCommand.Flags
		{
			get
			{
				// The two flag enums are cast by numeric value, so each member here must keep the
				// same value as its library counterpart.
				return (VALNODEXImageProcessingCoreInterop.DotRemoveCommandFlags)_theObject.Flags;
			}

			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Core.DotRemoveCommandFlags)value;
			}
		}

		string IDotRemoveCommand.ToString()
		{
			return _theObject.ToString();
		}

		void IDotRemoveCommand.EnableEvent(DotRemoveCommandEventsIDs EventNameStringId)
		{
			// Only OnDotRemove is handled and any other ID is ignored. Each call adds another
			// attachment, so calling it twice makes every library event raise OnDotRemove twice.
			switch(EventNameStringId) 
			{
				case DotRemoveCommandEventsIDs.OnDotRemove : 
					_theObject.DotRemove += new EventHandler<DotRemoveCommandEventArgs>(this.MyDotRemoveCommandEventHandler);
					break;
			}
		}

		void IDotRemoveCommand.DisableEvent(DotRemoveCommandEventsIDs EventNameStringId)
		{
			switch(EventNameStringId) 
			{
				case DotRemoveCommandEventsIDs.OnDotRemove : 
					// Removal works with a new delegate instance because delegates with the same
					// target and method compare equal. Each call removes one attachment.
					_theObject.DotRemove -= new EventHandler<DotRemoveCommandEventArgs>(this.MyDotRemoveCommandEventHandler);
					break;
			}
		}

		FendeNo.IRasterCommand IDotRemoveCommand.RasterCommand
		{
			get
			{
				// Builds a new FendeNo.RasterCommand around TheObject, the wrapped library
				// command, on every read.
				return new FendeNo.RasterCommand(TheObject);
			}
		}

		void MyDotRemoveCommandEventHandler(Object sender, DotRemoveCommandEventArgs e)
		{
			// With no COM subscriber, the library event arguments are left unchanged.
			if (OnDotRemove != null)
			{
				try 
				{
					// Status is converted by numeric value and passed by ref. After the subscriber
					// returns, its possibly changed value is copied back into e.Status.
					RemoveStatus status = (VALNODEXImageProcessingCoreInterop.RemoveStatus)e.Status;
					// The Graphics over a bitmap copy of the event image exists only so GetHrgn
					// can produce a handle for the dot's region.
					System.Drawing.Image img = System.Drawing.Image.FromHbitmap(e.Image.ToHBitmap());
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
					OnDotRemove(ref status, e.BlackCount, e.WhiteCount, RalteRex.Rectangle.FromRectangle(e.BoundingRectangle), e.Region.GetHrgn(g).ToInt32(), new RasterImage(e.Image));
					e.Status = (Leadtools.ImageProcessing.Core.RemoveStatus)status;
				} 
				catch (Exception ex)
				{
					// Any failure, whether in conversion or in the subscriber, is rethrown from
					// inside the library event as an ArgumentException that keeps only the
					// message.
					throw new System.ArgumentException(ex.Message);
				}
			}
		}
	}

}
