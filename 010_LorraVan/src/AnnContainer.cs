/*
 * Lets COM clients create, draw, hit-test and manage an annotation container by wrapping a
 * Leadtools AnnContainer and forwarding to it. Reads of object-valued properties wrap the library
 * value anew, with null kept as null, and writes unwrap through TheObject. Drawing crosses the COM
 * boundary as an integer HDC: Draw turns an incoming HDC into a Graphics, and the two painting
 * events hand a Graphics's HDC out to the client. A client receives an event only after it
 * subscribes to the managed event and calls EnableEvent for it; DisableEvent unhooks the library
 * side.
 */
namespace LorraVan
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.InteropServices;

	[ProgId("JalraVia.AnnContainer")]
	[GuidAttribute("01651008-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IAnnContainerEvents))] 
	public class AnnContainer : RalteRex.ObjectSafety, IAnnContainer
	{
		/// <summary>
		/// All members delegate to this container, and EnableEvent attaches its hooks to this
		/// instance, so replacing it through TheObject leaves earlier hooks on the old instance.
		/// </summary>
		private Leadtools.Annotations.AnnContainer _theObject;

		public AnnContainer()
		{
			_theObject = new Leadtools.Annotations.AnnContainer();
		}

		internal AnnContainer(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnContainer)theObject;
		}

		#region Public Properties
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Annotations.AnnContainer)value;
			}
		}
		#endregion Public Properties

		#region Implementation of IAnnContainer
		IAnnObjectIndexProperty IAnnContainer.Objects
		{
			get
			{
				// The index wrapper receives both the object collection and the owning library
				// container.
				if (_theObject.Objects == null)
					return null;
				else
					return new AnnObjectIndexProperty(_theObject.Objects, _theObject);
			}
		}

		public AnnRectangle Bounds
		{
			get
			{
				return new AnnRectangle(_theObject.Bounds);
			}
			set
			{
				// There is no null check: a null value throws when TheObject is read, unlike
				// Transform and UnitConverter, which map null to null.
				_theObject.Bounds = (Leadtools.Annotations.AnnRectangle)value.TheObject;
			}
		}

		string IAnnContainer.Name
		{
			get
			{
				return _theObject.Name;
			}
			set
			{
				_theObject.Name = value;
			}
		}

		public RalteRex.Matrix Transform
		{
			get
			{
				if (_theObject.Transform == null)
					return null;
				else
					return new RalteRex.Matrix(_theObject.Transform);
			}
			set
			{
				// A null value clears the library transform.
				_theObject.Transform = value == null ? null : (System.Drawing.Drawing2D.Matrix)value.TheObject;
			}
		}

		bool IAnnContainer.Visible
		{
			get
			{
				return _theObject.Visible;
			}
			set
			{
				_theObject.Visible = value;
			}
		}

		public AnnUnitConverter UnitConverter
		{
			get
			{
				if (_theObject.UnitConverter == null)
					return null;
				else
					return new AnnUnitConverter(_theObject.UnitConverter);
			}
			set
			{
				_theObject.UnitConverter = value == null ? null : (Leadtools.Annotations.AnnUnitConverter)value.TheObject;
			}
		}

		AnnPicture IAnnContainer.LockPicture
		{
			get
			{
				if (_theObject.LockPicture == null)
					return null;
				else
					return new AnnPicture(_theObject.LockPicture);
			}
			set
			{
				_theObject.LockPicture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
			}
		}

		AnnUserMode IAnnContainer.UserMode
		{
			get
			{
				return (LorraVan.AnnUserMode)_theObject.UserMode;
			}
			set
			{
				_theObject.UserMode = (Leadtools.Annotations.AnnUserMode)value;
			}
		}

		bool IAnnContainer.DrawLockedInRunMode
		{
			get
			{
				return _theObject.DrawLockedInRunMode;
			}
			set
			{
				_theObject.DrawLockedInRunMode = value;
			}
		}

		// Events
		public event BeforeDrawingObjectsDelegate                                               OnBeforeDrawingObjects;
		/// <summary>
		/// These two events are the client-facing side of IAnnContainerEvents; they fire only after
		/// EnableEvent has hooked the matching library event.
		/// </summary>
		public event AfterDrawingObjectsDelegate                                                OnAfterDrawingObjects;

		RalteRex.Rectangle IAnnContainer.InvalidRectangle
		{
			get
			{
				// Converted to a RalteRex.Rectangle on every read.
				return RalteRex.Rectangle.FromRectangle(_theObject.InvalidRectangle);
			}
		}

		void IAnnContainer.Dispose()
		{
			_theObject.Dispose();
		}

		void IAnnContainer.DisableDrawObjectEvents()
		{
			_theObject.DisableDrawObjectEvents();
		}

		void IAnnContainer.EnableDrawObjectEvents()
		{
			_theObject.EnableDrawObjectEvents();
		}

		string IAnnContainer.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// hdc is taken as int and widened to IntPtr; the Graphics built from it lives only for
		/// this call and is disposed as soon as the library has drawn.
		/// </summary>
		public void Draw(int /* System.IntPtr */ hdc)
		{
            // Here we need to get the graphics pointer from the HDC value
            IntPtr ptr = new IntPtr(hdc);
            using (Graphics g = Graphics.FromHdc(ptr))
            {
                // Call the actual method
                _theObject.Draw(g);
            }
        }

		AnnObject IAnnContainer.HitTest(AnnPoint testPoint, int buffer)
		{
			// testPoint is unwrapped without a null check, so a null point throws; buffer is
			// passed unchanged.
			Leadtools.Annotations.AnnObject theObject = _theObject.HitTest((Leadtools.Annotations.AnnPoint)testPoint.TheObject, buffer);

			if (theObject == null)
			{
				return null;
			}
			else
			{
				// A null library result is returned as null above rather than wrapped; any hit
				// gets a fresh AnnObject wrapper.
				return new AnnObject(theObject);
			}
		}

		/// <summary>
		/// Push and Pop return the library's integer result unchanged; pairing them is left to the
		/// caller.
		/// </summary>
		int IAnnContainer.PushFixedState()
		{
			return _theObject.PushFixedState();
		}

		int IAnnContainer.PopFixedState()
		{
			return _theObject.PopFixedState();
		}

		    /// <summary>
		    /// Each call adds another subscription to the library event, so enabling the same event
		    /// twice makes the handler run twice per paint; unlisted IDs do nothing.
		    /// </summary>
		    void IAnnContainer.EnableEvent(AnnContainerEventsIDs EventNameStringId)
		    {
			    switch(EventNameStringId)
			    {
                    case AnnContainerEventsIDs.OnBeforeDrawingObjects:
                        _theObject.BeforeDrawingObjects += new EventHandler<Leadtools.Annotations.AnnPaintEventArgs>(MyBeforeDrawingObjectsEventHandler);
                        break;
                    case AnnContainerEventsIDs.OnAfterDrawingObjects:
                        _theObject.AfterDrawingObjects += new EventHandler<Leadtools.Annotations.AnnPaintEventArgs>(MyAfterDrawingObjectsEventHandler);
                        break;
                }
		    }

		    /// <summary>
		    /// Removal runs only while the managed event still has a client handler. A new delegate
		    /// for the same method and target compares equal, so it removes one earlier
		    /// subscription. If the client unsubscribes first, the library hook stays attached, but
		    /// the handler then does nothing.
		    /// </summary>
		    void IAnnContainer.DisableEvent(AnnContainerEventsIDs EventNameStringId)
		    {
			    switch(EventNameStringId)
			    {
				    case AnnContainerEventsIDs.OnBeforeDrawingObjects:
					    if (OnBeforeDrawingObjects != null)
						    _theObject.BeforeDrawingObjects -= new EventHandler<Leadtools.Annotations.AnnPaintEventArgs>(MyBeforeDrawingObjectsEventHandler);
					    break;
				    case AnnContainerEventsIDs.OnAfterDrawingObjects:
					    if (OnAfterDrawingObjects != null)
						    _theObject.AfterDrawingObjects -= new EventHandler<Leadtools.Annotations.AnnPaintEventArgs>(MyAfterDrawingObjectsEventHandler);
					    break;
			    }
		    }

		int IAnnContainer.ObjectsCount
		{
			get
			{
				// Reads Objects.Count directly, so a null Objects collection throws here, while
				// the Objects property returns null for it.
				return _theObject.Objects.Count;
			}
			// Setting the count clears every object and adds value new rectangle objects;
			// 3 gives three distinct objects, 0 leaves the container empty.
			set
			{
				// A negative value also leaves the container empty, since the loop does not run.
				_theObject.Objects.Clear();

				for (int i = 0; i < value; i++)
				{
					// Each object is created through the local wrapper, but only its library
					// object is added; the wrapper itself is not kept.
					LorraVan.AnnRectangleObject annObj = new LorraVan.AnnRectangleObject();
					_theObject.Objects.Add((Leadtools.Annotations.AnnObject)annObj.TheObject);
				}
			}
		}
		#endregion Implementation of IAnnContainer

		#region Implementation of IAnnContainerEvents
		/// <summary>
		/// Does nothing when no client handler is attached, so no HDC is taken needlessly.
		/// </summary>
		private void MyBeforeDrawingObjectsEventHandler(object sender, Leadtools.Annotations.AnnPaintEventArgs e)
		{
			if (OnBeforeDrawingObjects != null)
			{
				// The HDC is held while the client is called and released afterwards.
				int hdc = e.Graphics.GetHdc().ToInt32();
				// finally releases the HDC even if the client handler throws; GDI+ calls on this
				// Graphics are not allowed while the HDC is held, so skipping the release would
				// break later painting.
				try
				{
					OnBeforeDrawingObjects(hdc);
				}
				finally
				{
					e.Graphics.ReleaseHdc();
				}
			}
		}

		/// <summary>
		/// Same pattern as the before-drawing handler, applied to the after-drawing event.
		/// </summary>
		private void MyAfterDrawingObjectsEventHandler(object sender, Leadtools.Annotations.AnnPaintEventArgs e)
		{
			if (OnAfterDrawingObjects != null)
			{
				int hdc = e.Graphics.GetHdc().ToInt32();
				try
				{
					OnAfterDrawingObjects(hdc);
				}
				finally
				{
					e.Graphics.ReleaseHdc();
				}
			}
		}
		#endregion Implementation of IAnnContainerEvents
	}
}
