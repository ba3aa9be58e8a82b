/*
 * Exposes a library annotation automation manager to COM clients. AnnAutomationManager holds one
 * library manager in _theObject and forwards each interface member to it, wrapping returned
 * library objects in local wrapper types and unwrapping incoming ones through their TheObject.
 * Library events reach COM sinks only after EnableEvent subscribes a private handler, and that
 * handler raises the matching parameterless event. A Form kept in m_wnd is the floating container
 * for the library toolbar; ToolBar passes both to the Toolbar class, whose Show docks the toolbar
 * into that form, sizes it from its buttons and shows it owned by a caller-supplied window handle.
 * Closing the form detaches the toolbar and clears m_wnd, so the next ToolBar read builds a new
 * form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using Microsoft.Win32;

namespace LorraVan
{
	//===========================================================================
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("JalraVia.AnnAutoManager")]
	[Guid("01651001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[ComSourceInterfaces(typeof(IAnnAutomationManagerEvents))]
	public class AnnAutomationManager:RalteRex.ObjectSafety, IAnnAutomationManager {
		/// <summary>
		/// The wrapped library manager. Every forwarded member dereferences it, so a constructor or
		/// the TheObject setter must set it before any interface call.
		/// </summary>
		private Leadtools.Annotations.AnnAutomationManager _theObject;

		//Event Declaration
		public event CurrentObjectIdChangedDelegate OnCurrentObjectIdChanged;
		public event CurrentRubberStampTypeChangedDelegate OnCurrentRubberStampTypeChanged;
		public event UserModeChangedDelegate OnUserModeChanged;
		/// <summary>
		/// Field initializers run before a constructor body, so m_wnd already holds a form when the
		/// closing handler is attached here.
		/// </summary>
		public AnnAutomationManager()
		{
			m_wnd.FormClosing += new FormClosingEventHandler(m_wnd_FormClosing);

			_theObject = new Leadtools.Annotations.AnnAutomationManager();
		}
		/// <summary>
		/// Wraps an existing library manager instead of creating one. The FormClosing handler is
		/// attached on this path too.
		/// </summary>
		internal AnnAutomationManager(object theObject)
		{
			m_wnd.FormClosing += new FormClosingEventHandler(m_wnd_FormClosing);

			_theObject = (Leadtools.Annotations.AnnAutomationManager)theObject;

		}
		/// <summary>
		/// Lets other wrappers reach the library manager as a plain object. The internal setter
		/// casts, so a value of any other type throws InvalidCastException.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Annotations.AnnAutomationManager)value; }
		}

		/// <summary>
		/// Container for the floating toolbar. m_wnd_FormClosing sets it to null, and the ToolBar
		/// getter treats null as the signal to build a fresh form.
		/// </summary>
		private Form m_wnd = new Form();

		#region IAnnAutomationManager Members

		/// <summary>
		/// The object id properties return fixed constants rather than values read from the
		/// library: 0 for group, 1 for user, and -1 through -28 for the built-in kinds in the order
		/// they are declared.
		/// </summary>
		int IAnnAutomationManager.GroupObjectId
		{
			get { return 0; }
		}

		int IAnnAutomationManager.SelectObjectId
		{
			get { return -1; }
		}

		int IAnnAutomationManager.LineObjectId
		{
			get { return -2; }
		}

		int IAnnAutomationManager.RectangleObjectId
		{
			get { return -3; }
		}

		int IAnnAutomationManager.EllipseObjectId
		{
			get { return -4; }
		}

		int IAnnAutomationManager.PolylineObjectId
		{
			get { return -5; }
		}

		int IAnnAutomationManager.PolygonObjectId
		{
			get { return -6; }
		}

		int IAnnAutomationManager.CurveObjectId
		{
			get { return -7; }
		}

		int IAnnAutomationManager.ClosedCurveObjectId
		{
			get { return -8; }
		}

		int IAnnAutomationManager.PointerObjectId
		{
			get { return -9; }
		}

		int IAnnAutomationManager.FreehandObjectId
		{
			get { return -10; }
		}

		int IAnnAutomationManager.HiliteObjectId
		{
			get { return -11; }
		}

		int IAnnAutomationManager.TextObjectId
		{
			get { return -12; }
		}

		int IAnnAutomationManager.TextRollupObjectId
		{
			get { return -13; }
		}

		int IAnnAutomationManager.TextPointerObjectId
		{
			get { return -14; }
		}

		int IAnnAutomationManager.NoteObjectId
		{
			get { return -15; }
		}

		int IAnnAutomationManager.StampObjectId
		{
			get { return -16; }
		}

		int IAnnAutomationManager.RubberStampObjectId
		{
			get { return -17; }
		}

		int IAnnAutomationManager.HotspotObjectId
		{
			get { return -18; }
		}

		int IAnnAutomationManager.FreehandHotspotObjectId
		{
			get { return -19; }
		}

		int IAnnAutomationManager.ButtonObjectId
		{
			get { return -20; }
		}

		int IAnnAutomationManager.PointObjectId
		{
			get { return -21; }
		}

		int IAnnAutomationManager.RulerObjectId
		{
			get { return -22; }
		}

		int IAnnAutomationManager.PolyRulerObjectId
		{
			get { return -23; }
		}

		int IAnnAutomationManager.ProtractorObjectId
		{
			get { return -24; }
		}

		int IAnnAutomationManager.CrossProductObjectId
		{
			get { return -25; }
		}

		int IAnnAutomationManager.RedactionObjectId
		{
			get { return -26; }
		}

		int IAnnAutomationManager.EncryptObjectId
		{
			get { return -27; }
		}

		int IAnnAutomationManager.AudioObjectId
		{
			get { return -28; }
		}

		int IAnnAutomationManager.UserObjectId
		{
			get { return 1; }
		}

		/// <summary>
		/// Returns null when the library collection is null. Otherwise each read builds a new
		/// read-only index wrapper around that collection.
		/// </summary>
		IReadonlyAnnAutomationIndexProperty IAnnAutomationManager.Automations
		{
			get
			{
				if (_theObject.Automations == null) return null;
				return new ReadonlyAnnAutomationIndexProperty(_theObject.Automations);
			}
		}

		int IAnnAutomationManager.AutomationsCount
		{
			get { return _theObject.Automations.Count; }
		}

		int IAnnAutomationManager.ObjectsCount
		{
			get { return _theObject.Objects.Count; }
		}

		IReadonlyAnnAutomationObjectIndexProperty IAnnAutomationManager.Objects
		{
			get
			{
				if (_theObject.Objects == null) return null;
				return new ReadonlyAnnAutomationObjectIndexProperty(_theObject.Objects);
			}
		}

		/// <summary>
		/// Menus pass straight through in both directions, with no wrapping.
		/// </summary>
		ContextMenu IAnnAutomationManager.RubberStampButtonDropDownContextMenu
		{
			get { return _theObject.RubberStampButtonDropDownContextMenu; }
			set { _theObject.RubberStampButtonDropDownContextMenu = value; }
		}

		ContextMenu IAnnAutomationManager.ContextMenu
		{
			get { return _theObject.ContextMenu; }
			set { _theObject.ContextMenu = value; }
		}

		Toolbar IAnnAutomationManager.ToolBar
		{
			get
			{
				// m_wnd is null only after the form has closed. On the first read the form made at
				// construction is used and CreateToolBar is not called here.
				if (m_wnd == null)
				{
					m_wnd = new System.Windows.Forms.Form();
					// CreateToolBar is called before the toolbar is handed to the new form only on
					// this rebuild path.
					_theObject.CreateToolBar();

					// Re-attaching the handler means closing this new form also clears m_wnd, so
					// the rebuild can happen again.
					m_wnd.FormClosing += new FormClosingEventHandler(m_wnd_FormClosing);
				}

				// Each read returns a new Toolbar wrapper, but the wrappers share the same form
				// and library toolbar. Show or Hide through any of them acts on that one window.
				return new Toolbar(_theObject.ToolBar, m_wnd);
			}
		}

		int IAnnAutomationManager.CurrentObjectId
		{
			get { return _theObject.CurrentObjectId; }
			set { _theObject.CurrentObjectId = value; }
		}

		AnnRubberStampType IAnnAutomationManager.CurrentRubberStampType
		{
			// The enum casts map by numeric value, so the local and library enums must keep
			// matching numbers for each member. An unmatched number passes through as an unnamed
			// value.
			get { return (LorraVan.AnnRubberStampType)_theObject.CurrentRubberStampType; }
			set { _theObject.CurrentRubberStampType = (Leadtools.Annotations.AnnRubberStampType)value; }
		}

		AnnUserMode IAnnAutomationManager.UserMode
		{
			get { return (LorraVan.AnnUserMode)_theObject.UserMode; }
			set { _theObject.UserMode = (Leadtools.Annotations.AnnUserMode)value; }
		}

		int IAnnAutomationManager.EditHitTestBuffer
		{
			get { return _theObject.EditHitTestBuffer; }
			set { _theObject.EditHitTestBuffer = value; }
		}

		int IAnnAutomationManager.ControlPointsHitTestBuffer
		{
			get { return _theObject.ControlPointsHitTestBuffer; }
			set { _theObject.ControlPointsHitTestBuffer = value; }
		}

		int IAnnAutomationManager.RunHitTestBuffer
		{
			get { return _theObject.RunHitTestBuffer; }
			set { _theObject.RunHitTestBuffer = value; }
		}

		RalteRex.Cursors IAnnAutomationManager.SelectObjectCursor
		{
			// Cursor properties convert through RalteRex.Cursor helpers: FromCursor on read and
			// ToCursor on write.
			get { return RalteRex.Cursor.FromCursor(_theObject.SelectObjectCursor); }
			set { _theObject.SelectObjectCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.SelectedObjectCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.SelectedObjectCursor); }
			set { _theObject.SelectedObjectCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.ControlPointCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.ControlPointCursor); }
			set { _theObject.ControlPointCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.ControlPointNWSECursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.ControlPointNWSECursor); }
			set { _theObject.ControlPointNWSECursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.ControlPointNSCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.ControlPointNSCursor); }
			set { _theObject.ControlPointNSCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.ControlPointNESWCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.ControlPointNESWCursor); }
			set { _theObject.ControlPointNESWCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.ControlPointWECursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.ControlPointWECursor); }
			set { _theObject.ControlPointWECursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.SelectRectangleCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.SelectRectangleCursor); }
			set { _theObject.SelectRectangleCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.RunCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.RunCursor); }
			set { _theObject.RunCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.RotateCenterControlPointCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.RotateCenterControlPointCursor); }
			set { _theObject.RotateCenterControlPointCursor = RalteRex.Cursor.ToCursor(value); }
		}

		RalteRex.Cursors IAnnAutomationManager.RotateGripperControlPointCursor
		{
			get { return RalteRex.Cursor.FromCursor(_theObject.RotateGripperControlPointCursor); }
			set { _theObject.RotateGripperControlPointCursor = RalteRex.Cursor.ToCursor(value); }
		}

		AnnPen IAnnAutomationManager.RotateLinePen
		{
			get
			{
				// Null passes through in both directions. A non-null read wraps the library pen in
				// a new AnnPen each time, so two reads never give the same wrapper reference. A
				// write unwraps value.TheObject, and the cast throws if it is not a library pen.
				if (_theObject.RotateLinePen == null) return null;
				return new AnnPen(_theObject.RotateLinePen);
			}
			set { _theObject.RotateLinePen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
		}

		AnnControlPoint IAnnAutomationManager.ControlPoint
		{
			get
			{
				// Same null-preserving wrap and unwrap as the pen properties, using
				// AnnControlPoint.
				if (_theObject.ControlPoint == null) return null;
				return new AnnControlPoint(_theObject.ControlPoint);
			}
			set { _theObject.ControlPoint = value == null ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject; }
		}

		AnnControlPoint IAnnAutomationManager.RotateCenterControlPoint
		{
			get
			{
				if (_theObject.RotateCenterControlPoint == null) return null;
				return new AnnControlPoint(_theObject.RotateCenterControlPoint);
			}
			set { _theObject.RotateCenterControlPoint = value == null ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject; }
		}

		AnnControlPoint IAnnAutomationManager.RotateGripperControlPoint
		{
			get
			{
				if (_theObject.RotateGripperControlPoint == null) return null;
				return new AnnControlPoint(_theObject.RotateGripperControlPoint);
			}
			set { _theObject.RotateGripperControlPoint = value == null ? null : (Leadtools.Annotations.AnnControlPoint)value.TheObject; }
		}

		System.Windows.Forms.Keys IAnnAutomationManager.RotateModifierKey
		{
			get { return _theObject.RotateModifierKey; }
			set { _theObject.RotateModifierKey = value; }
		}

		bool IAnnAutomationManager.ShowControlPoints
		{
			get { return _theObject.ShowControlPoints; }
			set { _theObject.ShowControlPoints = value; }
		}

		int IAnnAutomationManager.ControlPointsGap
		{
			get { return _theObject.ControlPointsGap; }
			set { _theObject.ControlPointsGap = value; }
		}

		System.Windows.Forms.Keys IAnnAutomationManager.ExtendedModeModifierKey
		{
			get { return _theObject.ExtendedModeModifierKey; }
			set { _theObject.ExtendedModeModifierKey = value; }
		}

		System.Windows.Forms.Keys IAnnAutomationManager.MultiSelectModifierKey
		{
			get { return _theObject.MultiSelectModifierKey; }
			set { _theObject.MultiSelectModifierKey = value; }
		}

		/// <summary>
		/// The string is handed to the library unchanged, with no copy or validation here.
		/// </summary>
		string IAnnAutomationManager.RedactionRealizePassword
		{
			get { return _theObject.RedactionRealizePassword; }
			set { _theObject.RedactionRealizePassword = value; }
		}

		PelbeTix.RasterCodecs IAnnAutomationManager.RasterCodecs
		{
			get
			{
				// Follows the same null-preserving wrap and unwrap pattern, with the
				// PelbeTix.RasterCodecs wrapper around the library codecs object.
				if (_theObject.RasterCodecs == null) return null;
				return new PelbeTix.RasterCodecs(_theObject.RasterCodecs);
			}
			set { _theObject.RasterCodecs = value == null ? null : (Leadtools.Codecs.RasterCodecs)value.TheObject; }
		}

		bool IAnnAutomationManager.EditObjectAfterDraw
		{
			get { return _theObject.EditObjectAfterDraw; }
			set { _theObject.EditObjectAfterDraw = value; }
		}

		bool IAnnAutomationManager.ShowTextObjectsPropertiesDialogAfterDraw
		{
			get { return _theObject.ShowTextObjectsPropertiesDialogAfterDraw; }
			set { _theObject.ShowTextObjectsPropertiesDialogAfterDraw = value; }
		}

		bool IAnnAutomationManager.UseXPStyleToolBar
		{
			get { return _theObject.UseXPStyleToolBar; }
			set { _theObject.UseXPStyleToolBar = value; }
		}

		bool IAnnAutomationManager.MaintainAspectRatio
		{
			get { return _theObject.MaintainAspectRatio; }
			set { _theObject.MaintainAspectRatio = value; }
		}

		AnnPen IAnnAutomationManager.GroupEditFrameBackPen
		{
			get
			{
				if (_theObject.GroupEditFrameBackPen == null) return null;
				return new AnnPen(_theObject.GroupEditFrameBackPen);
			}
			set { _theObject.GroupEditFrameBackPen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
		}

		AnnPen IAnnAutomationManager.GroupEditFrameForePen
		{
			get
			{
				if (_theObject.GroupEditFrameForePen == null) return null;
				return new AnnPen(_theObject.GroupEditFrameForePen);
			}
			set { _theObject.GroupEditFrameForePen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
		}

		AnnPen IAnnAutomationManager.GroupEditObjectPen
		{
			get
			{
				if (_theObject.GroupEditObjectPen == null) return null;
				return new AnnPen(_theObject.GroupEditObjectPen);
			}
			set { _theObject.GroupEditObjectPen = value == null ? null : (Leadtools.Annotations.AnnPen)value.TheObject; }
		}

		/// <summary>
		/// Forwards only to the library manager. m_wnd and its closing handler are left as they
		/// are.
		/// </summary>
		void IAnnAutomationManager.Dispose()
		{
			_theObject.Dispose();
		}

		void IAnnAutomationManager.CreateToolBar()
		{
			_theObject.CreateToolBar();
		}

		void IAnnAutomationManager.CreateDefaultObjects()
		{
			_theObject.CreateDefaultObjects();
		}

		AnnAutomationObject IAnnAutomationManager.FindObject(int id)
		{
			// A library miss, returned as null, is passed on as null. A hit is wrapped in a new
			// AnnAutomationObject.
			Leadtools.Annotations.AnnAutomationObject obj = _theObject.FindObject(id);
			if (obj == null) return null;
			return new AnnAutomationObject(obj);
		}

		ContextMenu IAnnAutomationManager.CreateDefaultObjectContextMenu(int id)
		{
			// Calls a static library method, so the result does not depend on _theObject.
			return Leadtools.Annotations.AnnAutomationManager.CreateDefaultObjectContextMenu(id);
		}

		void IAnnAutomationManager.CurrentUICultureChanged()
		{
			Leadtools.Annotations.AnnAutomationManager.CurrentUICultureChanged();
		}

		/// <summary>
		/// Each call adds one more subscription. Enabling the same id twice makes the COM event
		/// fire twice per change, and two DisableEvent calls are then needed to stop it. An id not
		/// listed in the switch does nothing.
		/// </summary>
		void IAnnAutomationManager.EnableEvent(AnnAutomationManagerEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				case AnnAutomationManagerEventsIDs.OnCurrentObjectIdChanged:
					_theObject.CurrentObjectIdChanged += new System.EventHandler(this.MyCurrentObjectIdChangedEventHandler);
					break;
				case AnnAutomationManagerEventsIDs.OnCurrentRubberStampTypeChanged:
					_theObject.CurrentRubberStampTypeChanged += new System.EventHandler(this.MyCurrentRubberStampTypeChangedEventHandler);
					break;
				case AnnAutomationManagerEventsIDs.OnUserModeChanged:
					_theObject.UserModeChanged += new System.EventHandler(this.MyUserModeChangedEventHandler);
					break;
			}
		}

		void IAnnAutomationManager.DisableEvent(AnnAutomationManagerEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				case AnnAutomationManagerEventsIDs.OnCurrentObjectIdChanged:
					// Removal works with a newly built delegate because delegates compare equal
					// when their target and method match. Removing a handler that was never added
					// does nothing.
					_theObject.CurrentObjectIdChanged -= new System.EventHandler(this.MyCurrentObjectIdChangedEventHandler);
					break;
				case AnnAutomationManagerEventsIDs.OnCurrentRubberStampTypeChanged:
					_theObject.CurrentRubberStampTypeChanged -= new System.EventHandler(this.MyCurrentRubberStampTypeChangedEventHandler);
					break;
				case AnnAutomationManagerEventsIDs.OnUserModeChanged:
					_theObject.UserModeChanged -= new System.EventHandler(this.MyUserModeChangedEventHandler);
					break;
			}
		}

		#endregion
		/// <summary>
		/// Raised only when a COM sink or other subscriber is attached. The library's sender and
		/// EventArgs are dropped because the exposed delegates take no parameters.
		/// </summary>
		private void MyCurrentObjectIdChangedEventHandler(object sender, EventArgs e)
		{
			if (OnCurrentObjectIdChanged != null)
				OnCurrentObjectIdChanged();
		}
		private void MyCurrentRubberStampTypeChangedEventHandler(object sender, EventArgs e)
		{
			if (OnCurrentRubberStampTypeChanged != null)
				OnCurrentRubberStampTypeChanged();
		}
		private void MyUserModeChangedEventHandler(object sender, EventArgs e)
		{
			if (OnUserModeChanged != null)
				OnUserModeChanged();
		}

		/// <summary>
		/// Runs as the form begins closing. It unsubscribes itself, then takes the library toolbar
		/// out of the form's Controls so the toolbar is not disposed along with the form. It then
		/// clears m_wnd.
		/// </summary>
		private void m_wnd_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Guards against a second call after m_wnd has already been cleared.
			if (m_wnd != null)
			{
				m_wnd.FormClosing -= new FormClosingEventHandler(m_wnd_FormClosing);
				m_wnd.Controls.Remove(_theObject.ToolBar);
				m_wnd = null;
			}
		}
	}

	/// <summary>
	/// Wraps a library ToolBar together with the Form that hosts it. It derives from ToolBar, but
	/// the members here act on m_toolbar and m_win rather than on this control. The public
	/// parameterless constructor leaves both fields null, so Show, Hide and the size members need
	/// the internal constructor.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("LorraVan.Toolbar")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Toolbar : ToolBar, IToolbar
	{
		private ToolBar m_toolbar;
		private Form m_win; // our floating container window

		public Toolbar() { }
		internal Toolbar(object toolbarObject, Form toolbarContainerForm)
		{
			m_win = toolbarContainerForm;
			m_toolbar = (ToolBar)toolbarObject;
		}

		/// <summary>
		/// Adds the toolbar to the container form, gives the form a fixed tool-window border, sizes
		/// its client area from the buttons, and shows it owned by the window whose handle is
		/// owner.
		/// </summary>
		void IToolbar.Show(int owner)
		{
			int index;

			// Fill docking makes the toolbar take the whole client area, so setting ClientSize
			// below sizes the toolbar too.
			m_toolbar.Dock = DockStyle.Fill; // stretch-o-matic
			m_toolbar.Appearance = ToolBarAppearance.Flat;
			// put the toolbar into the form
			m_win.Controls.Add(m_toolbar);

			m_win.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			m_win.MaximizeBox = false;

			//size it based on the toolbar's buttons
			if (m_toolbar.Buttons.Count > 0)
			{
				System.Drawing.Size s;
				// Finds the first button that has a DropDownMenu. If there is none, index ends
				// equal to Count.
				for (index = 0; index < m_toolbar.Buttons.Count; index++)
				{
					if (m_toolbar.Buttons[index].DropDownMenu != null)
						break;
				}
				// With no drop-down button, the size is two first-button widths by (Count / 2 + 1)
				// button heights, using integer division. For example, 7 buttons of 24 by 22 give
				// 48 by (3 × 22 + 22) = 88.
				if (index == m_toolbar.Buttons.Count)
				{
					System.Drawing.Rectangle rect = m_toolbar.Buttons[0].Rectangle;
					s = new Size(rect.Width * 2, (m_toolbar.Buttons.Count / 2) * m_toolbar.Buttons[0].Rectangle.Height + m_toolbar.Buttons[0].Rectangle.Height);
				}
				else
				{
					// With a drop-down button at index, the width is that button's width plus the
					// first button's width, and the height uses that button's height. For example,
					// a 36-wide, 22-high drop-down button next to 24-wide buttons, with 6 buttons,
					// gives 60 by (3 × 22 + 22) = 88.
					System.Drawing.Rectangle rect = m_toolbar.Buttons[index].Rectangle;
					s = new Size(rect.Width + m_toolbar.Buttons[0].Rectangle.Width, (m_toolbar.Buttons.Count / 2) * m_toolbar.Buttons[index].Rectangle.Height + m_toolbar.Buttons[index].Rectangle.Height);
				}
				m_win.ClientSize = s;
			}
			m_win.BringToFront();
			m_win.TopLevel = true;
			// Manual start position keeps the form wherever Location last placed it instead of
			// letting Windows choose a spot.
			m_win.StartPosition = FormStartPosition.Manual;
			m_win.ShowInTaskbar = false;
			// The owner handle arrives as an int and is wrapped in an IntPtr. MyWin32Window then
			// carries it into the Form.Show(IWin32Window) overload, which makes the toolbar form
			// owned by that window.
			IntPtr ptr = new IntPtr(owner);
			MyWin32Window win = new MyWin32Window(ptr);

			m_win.Show(win);
		}

		void IToolbar.Hide()
		{
			// Hiding keeps the form and its toolbar, so a later Show can display them again.
			m_win.Hide();
		}

		#region IToolbar Members

		bool IToolbar.Visible
		{
			// Reports whether the container form is visible, not the toolbar control.
			get { return m_win.Visible; }
		}

		/// <summary>
		/// Declared with new, so it hides ToolBar.Location only when accessed through the Toolbar
		/// type. It reads and moves the container form, converting through RalteRex.Point.
		/// </summary>
		public new RalteRex.Point Location
		{
			get
			{
				return new RalteRex.Point(m_win.Location);
			}
			set
			{
				m_win.Location = value.ToPoint();
			}
		}

		/// <summary>
		/// Like Height, this returns the container form's outer size including its tool-window
		/// border, not the toolbar's own size.
		/// </summary>
		public new int Width
		{
			get
			{
				return m_win.Width;
			}
		}

		public new int Height
		{
			get
			{
				return m_win.Height;
			}
		}

		#endregion
	}

}
