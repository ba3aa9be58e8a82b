/*
 * Exposes a Leadtools annotation automation object to COM clients by forwarding most
 * IAnnAutomation members to a wrapped LEAD.AnnAutomation held in _theObject. LorraVan arguments
 * are unwrapped through their TheObject before being passed on. Library-typed results such as the
 * manager, container, designer and edit object come back wrapped in new LorraVan objects on every
 * read. Library events reach COM clients only after EnableEvent subscribes the matching private
 * handler, which then invokes the delegates the client attached through the public events. The
 * object-change handlers also store the event's object collection, which AnnObject and
 * AnnObjectCount expose afterwards.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using LEAD = Leadtools.Annotations;
using LEAD2 = Leadtools;

namespace LorraVan
{
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM clients reach this
	/// class only through IAnnAutomation. ComSourceInterfaces publishes IAnnAutomationEvents as its
	/// outgoing event interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ProgId("JalraVia.AnnAuto"), System.Runtime.InteropServices.ComSourceInterfaces(typeof(IAnnAutomationEvents)), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("01651000-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class AnnAutomation : ObjectSafety, IAnnAutomation
	{
		/// <summary>
		/// Null after the parameterless constructor until Ctor, the internal constructor or the
		/// TheObject setter assigns it; until then any forwarding member throws
		/// NullReferenceException.
		/// </summary>
		private LEAD.AnnAutomation _theObject;
		private CurrentDesignerChangedDelegate _OnCurrentDesignerChangedEvent;
		/// <summary>
		/// Written only by the before- and after-change handlers, and only while a client delegate
		/// is attached. It keeps the last collection seen and is never cleared.
		/// </summary>
		private LEAD2.RasterCollection<LEAD.AnnObject> _objects;
		private BeforeObjectChangedDelegate _OnBeforeObjectChangedEvent;
		private AfterObjectChangedDelegate _OnAfterObjectChangedEvent;
		private ImageDirtyChangedDelegate _OnImageDirtyChangedEvent;
		private UndoRedoChangedDelegate _OnUndoRedoChangedEvent;

		#region Events
		/// <summary>
		/// The add/remove accessors only store client delegates in the private fields. Nothing is
		/// raised until EnableEvent hooks the corresponding library event.
		/// </summary>
		public event CurrentDesignerChangedDelegate OnCurrentDesignerChanged
		{
			add { _OnCurrentDesignerChangedEvent += value; }
			remove { _OnCurrentDesignerChangedEvent -= value; }
		}

		public event BeforeObjectChangedDelegate OnBeforeObjectChanged
		{
			add { _OnBeforeObjectChangedEvent += value; }
			remove { _OnBeforeObjectChangedEvent -= value; }
		}

		public event AfterObjectChangedDelegate OnAfterObjectChanged
		{
			add { _OnAfterObjectChangedEvent += value; }
			remove { _OnAfterObjectChangedEvent -= value; }
		}

		public event ImageDirtyChangedDelegate OnImageDirtyChanged
		{
			add { _OnImageDirtyChangedEvent += value; }
			remove { _OnImageDirtyChangedEvent -= value; }
		}

		public event UndoRedoChangedDelegate OnUndoRedoChanged
		{
			add { _OnUndoRedoChangedEvent += value; }
			remove { _OnUndoRedoChangedEvent -= value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves _theObject null, so a COM client must call IAnnAutomation.Ctor before using any
		/// other forwarding member.
		/// </summary>
		public AnnAutomation()
		{

		}

		internal AnnAutomation(Object theObject)
		{
			// The cast throws InvalidCastException for any type other than LEAD.AnnAutomation,
			// while null passes through and leaves the wrapper unset.
			_theObject = (LEAD.AnnAutomation)theObject;
		}
		#endregion

		#region Wrapped object
		public virtual Object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (LEAD.AnnAutomation)value; }
		}
		#endregion

		#region Create and properties
		/// <summary>
		/// Replaces any previously wrapped object. Either argument may be null, and null is handed
		/// to the library constructor unchanged.
		/// </summary>
		void IAnnAutomation.Ctor(AnnAutomationManager automationManager, SytaRio.RasterImageViewer viewer)
		{
			_theObject = new LEAD.AnnAutomation(automationManager == null ? null : (LEAD.AnnAutomationManager)automationManager.TheObject,
				viewer == null ? null : (LEAD2.WinForms.RasterImageViewer)viewer.TheObject);
		}

		int IAnnAutomation.UndoCapacity { get { return _theObject.UndoCapacity; } set { _theObject.UndoCapacity = value; } }
		/// <summary>
		/// Each read builds a fresh wrapper, so two reads return different instances even when the
		/// underlying manager is the same.
		/// </summary>
		AnnAutomationManager IAnnAutomation.Manager { get { return _theObject.Manager == null ? null : new AnnAutomationManager(_theObject.Manager); } }
		SytaRio.RasterImageViewer IAnnAutomation.Viewer { get { return (SytaRio.RasterImageViewer)(object)_theObject.Viewer; } }
		AnnContainer IAnnAutomation.Container { get { return _theObject.Container == null ? null : new AnnContainer(_theObject.Container); } }
		bool IAnnAutomation.Active { get { return _theObject.Active; } set { _theObject.Active = value; } }
		AnnDesigner IAnnAutomation.CurrentDesigner { get { return _theObject.CurrentDesigner == null ? null : new AnnDesigner(_theObject.CurrentDesigner); } }
		bool IAnnAutomation.ImageDirty { get { return _theObject.ImageDirty; } set { _theObject.ImageDirty = value; } }
		/// <summary>
		/// Reads a static library property, so it works even before Ctor has set _theObject.
		/// </summary>
		string IAnnAutomation.ClipboardObjectFormat { get { return LEAD.AnnAutomation.ClipboardObjectFormat; } }
		bool IAnnAutomation.CanCopy { get { return _theObject.CanCopy; } }
		bool IAnnAutomation.CanPaste { get { return _theObject.CanPaste; } }
		bool IAnnAutomation.CanDelete { get { return _theObject.CanDelete; } }
		AnnObject IAnnAutomation.CurrentEditObject { get { return _theObject.CurrentEditObject == null ? null : new AnnObject(_theObject.CurrentEditObject); } }
		bool IAnnAutomation.CanUndo { get { return _theObject.CanUndo; } }
		bool IAnnAutomation.CanRedo { get { return _theObject.CanRedo; } }
		bool IAnnAutomation.CanGroup { get { return _theObject.CanGroup; } }
		bool IAnnAutomation.CanUngroup { get { return _theObject.CanUngroup; } }
		bool IAnnAutomation.CanSelectAll { get { return _theObject.CanSelectAll; } }
		bool IAnnAutomation.CanSelectNone { get { return _theObject.CanSelectNone; } }
		bool IAnnAutomation.CanBringToFront { get { return _theObject.CanBringToFront; } }
		bool IAnnAutomation.CanBringToFirst { get { return _theObject.CanBringToFirst; } }
		bool IAnnAutomation.CanSendToBack { get { return _theObject.CanSendToBack; } }
		bool IAnnAutomation.CanSendToLast { get { return _theObject.CanSendToLast; } }
		bool IAnnAutomation.CanRotate { get { return _theObject.CanRotate; } }
		bool IAnnAutomation.Rotate { get { return _theObject.Rotate; } set { _theObject.Rotate = value; } }
		bool IAnnAutomation.CanShowObjectPropertiesDialog { get { return _theObject.CanShowObjectPropertiesDialog; } }
		bool IAnnAutomation.CanShowObjectContextMenu { get { return _theObject.CanShowObjectContextMenu; } }
		bool IAnnAutomation.CanLock { get { return _theObject.CanLock; } }
		bool IAnnAutomation.CanUnlock { get { return _theObject.CanUnlock; } }
		bool IAnnAutomation.CanRealizeRedaction { get { return _theObject.CanRealizeRedaction; } }
		bool IAnnAutomation.CanRestoreRedaction { get { return _theObject.CanRestoreRedaction; } }
		bool IAnnAutomation.CanRealizeAllRedactions { get { return _theObject.CanRealizeAllRedactions; } }
		bool IAnnAutomation.CanRestoreAllRedactions { get { return _theObject.CanRestoreAllRedactions; } }
		bool IAnnAutomation.CanApplyEncryptor { get { return _theObject.CanApplyEncryptor; } }
		bool IAnnAutomation.CanApplyDecryptor { get { return _theObject.CanApplyDecryptor; } }
		bool IAnnAutomation.CanApplyAllEncryptors { get { return _theObject.CanApplyAllEncryptors; } }
		bool IAnnAutomation.CanApplyAllDecryptors { get { return _theObject.CanApplyAllDecryptors; } }
		bool IAnnAutomation.CanFlip { get { return _theObject.CanFlip; } }
		bool IAnnAutomation.CanPlayAudio { get { return _theObject.CanPlayAudio; } }
		bool IAnnAutomation.ObjectsDirty { get { return _theObject.ObjectsDirty; } set { _theObject.ObjectsDirty = value; } }
		bool IAnnAutomation.CanResetRotatePoints { get { return _theObject.CanResetRotatePoints; } }
		#endregion

		#region Functions
		void IAnnAutomation.Dispose()
		{
			_theObject.Dispose();
		}

		/// <summary>
		/// Returns a new wrapper around the detached container, or null when the library returns
		/// none.
		/// </summary>
		AnnContainer IAnnAutomation.DetachContainer()
		{
			LEAD.AnnContainer annContainer = _theObject.DetachContainer();
			return (annContainer == null) ? null : new AnnContainer(annContainer);
		}

		void IAnnAutomation.AttachContainer(AnnContainer container)
		{
			_theObject.AttachContainer(container == null ? null : (LEAD.AnnContainer)container.TheObject);
		}

		void IAnnAutomation.StartEditing(AnnObject annObject, bool group)
		{
			_theObject.StartEditing(annObject == null ? null : (LEAD.AnnObject)annObject.TheObject, group);
		}

		void IAnnAutomation.Copy()
		{
			_theObject.Copy();
		}

		void IAnnAutomation.Paste()
		{
			_theObject.Paste();
		}

		void IAnnAutomation.Delete()
		{
			_theObject.Delete();
		}

		void IAnnAutomation.BeginUndo()
		{
			_theObject.BeginUndo();
		}

		void IAnnAutomation.EndUndo()
		{
			_theObject.EndUndo();
		}

		void IAnnAutomation.CancelUndo()
		{
			_theObject.CancelUndo();
		}

		void IAnnAutomation.Undo()
		{
			_theObject.Undo();
		}

		void IAnnAutomation.Redo()
		{
			_theObject.Redo();
		}

		void IAnnAutomation.Group()
		{
			_theObject.Group();
		}

		void IAnnAutomation.Ungroup()
		{
			_theObject.Ungroup();
		}

		void IAnnAutomation.SelectAll()
		{
			_theObject.SelectAll();
		}

		void IAnnAutomation.SelectNone()
		{
			_theObject.SelectNone();
		}

		void IAnnAutomation.Cancel()
		{
			_theObject.Cancel();
		}

		void IAnnAutomation.BringToFront(bool first)
		{
			_theObject.BringToFront(first);
		}

		void IAnnAutomation.SendToBack(bool last)
		{
			_theObject.SendToBack(last);
		}

		void IAnnAutomation.ShowObjectPropertiesDialog()
		{
			_theObject.ShowObjectPropertiesDialog();
		}

		void IAnnAutomation.ShowContextMenu(Point pos)
		{
			_theObject.ShowContextMenu(pos.ToPoint());
		}

		void IAnnAutomation.ShowObjectContextMenu(Point pos)
		{
			_theObject.ShowObjectContextMenu(pos.ToPoint());
		}

		void IAnnAutomation.Lock()
		{
			_theObject.Lock();
		}

		void IAnnAutomation.Unlock()
		{
			_theObject.Unlock();
		}

		void IAnnAutomation.RealizeRedaction()
		{
			_theObject.RealizeRedaction();
		}

		void IAnnAutomation.RestoreRedaction()
		{
			_theObject.RestoreRedaction();
		}

		void IAnnAutomation.RealizeAllRedactions()
		{
			_theObject.RealizeAllRedactions();
		}

		void IAnnAutomation.RestoreAllRedactions()
		{
			_theObject.RestoreAllRedactions();
		}

		void IAnnAutomation.ApplyEncryptor()
		{
			_theObject.ApplyEncryptor();
		}

		void IAnnAutomation.ApplyDecryptor()
		{
			_theObject.ApplyDecryptor();
		}

		void IAnnAutomation.ApplyAllEncryptors()
		{
			_theObject.ApplyAllEncryptors();
		}

		void IAnnAutomation.ApplyAllDecryptors()
		{
			_theObject.ApplyAllDecryptors();
		}

		void IAnnAutomation.Flip(bool horizontal)
		{
			_theObject.Flip(horizontal);
		}

		void IAnnAutomation.PlayAudio()
		{
			_theObject.PlayAudio();
		}

		void IAnnAutomation.Realize()
		{
			_theObject.Realize();
		}

		void IAnnAutomation.ResetRotatePoints()
		{
			_theObject.ResetRotatePoints();
		}
		#endregion

		#region Events Management
		/// <summary>
		/// Invoked from the library's CurrentDesignerChanged only after EnableEvent has subscribed
		/// it. Without a client delegate it does nothing.
		/// </summary>
		private void MyCurrentDesignerChangedEventHandler(Object sender, EventArgs e)
		{
			if (_OnCurrentDesignerChangedEvent != null)
				_OnCurrentDesignerChangedEvent();
		}

		private void MyBeforeObjectChangedEventHandler(Object sender, LEAD.AnnBeforeObjectChangedEventArgs e)
		{
			if (_OnBeforeObjectChangedEvent != null)
			{
				// The library's cancel flag is copied into a local because a property cannot be
				// passed by ref. It is written back afterwards, so a client that sets it to true
				// vetoes the change.
				bool bCancel = e.Cancel;
				// Stored before the client callback so the client can read AnnObject and
				// AnnObjectCount from inside it. When no delegate is attached, this step is
				// skipped and _objects keeps its older value.
				_objects = e.Objects;
				// The change type is converted by numeric value, so LorraVan.AnnObjectChangedType
				// must keep the same numbers as the library enum. A new AnnDesigner wrapper is
				// created for every event.
				_OnBeforeObjectChangedEvent((LorraVan.AnnObjectChangedType)e.ChangeType, new AnnDesigner(e.Designer), ref bCancel);
				e.Cancel = bCancel;
			}
		}

		private void MyAfterObjectChangedEventHandler(Object sender, LEAD.AnnAfterObjectChangedEventArgs e)
		{
			if (_OnAfterObjectChangedEvent != null)
			{
				// Stored before the callback for the same reason as in the before-change handler.
				// For example, after a change involving 3 objects, AnnObjectCount returns 3 until
				// the next change event arrives.
				_objects = e.Objects;
				_OnAfterObjectChangedEvent((LorraVan.AnnObjectChangedType)e.ChangeType, new AnnDesigner(e.Designer));
			}
		}

		private void MyImageDirtyChangedEventHandler(Object sender, EventArgs e)
		{
			if (_OnImageDirtyChangedEvent != null)
				_OnImageDirtyChangedEvent();
		}

		private void MyUndoRedoChangedEventHandler(object sender, EventArgs e)
		{
			if (_OnUndoRedoChangedEvent != null)
				_OnUndoRedoChangedEvent();
		}
		#endregion

		/// <summary>
		/// Each call adds another subscription. Enabling the same ID twice makes the client
		/// delegates run twice per library event, so each enable needs a matching DisableEvent. An
		/// ID that matches no case is ignored.
		/// </summary>
		void IAnnAutomation.EnableEvent(AnnAutomationEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				case AnnAutomationEventsIDs.OnCurrentDesignerChanged:
					_theObject.CurrentDesignerChanged += new EventHandler(MyCurrentDesignerChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnBeforeObjectChanged:
					_theObject.BeforeObjectChanged += new EventHandler<LEAD.AnnBeforeObjectChangedEventArgs>(MyBeforeObjectChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnAfterObjectChanged:
					_theObject.AfterObjectChanged += new EventHandler<LEAD.AnnAfterObjectChangedEventArgs>(MyAfterObjectChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnImageDirtyChanged:
					_theObject.ImageDirtyChanged += new EventHandler(MyImageDirtyChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnUndoRedoChanged:
					_theObject.UndoRedoChanged += new EventHandler(MyUndoRedoChangedEventHandler);
					break;
			}
		}

		/// <summary>
		/// Removing a freshly built delegate works because delegate equality compares target and
		/// method, so it detaches one earlier subscription of the same handler. Disabling an ID
		/// that was never enabled has no effect.
		/// </summary>
		void IAnnAutomation.DisableEvent(AnnAutomationEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				case AnnAutomationEventsIDs.OnCurrentDesignerChanged:
					_theObject.CurrentDesignerChanged -= new EventHandler(MyCurrentDesignerChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnBeforeObjectChanged:
					_theObject.BeforeObjectChanged -= new EventHandler<LEAD.AnnBeforeObjectChangedEventArgs>(MyBeforeObjectChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnAfterObjectChanged:
					_theObject.AfterObjectChanged -= new EventHandler<LEAD.AnnAfterObjectChangedEventArgs>(MyAfterObjectChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnImageDirtyChanged:
					_theObject.ImageDirtyChanged -= new EventHandler(MyImageDirtyChangedEventHandler);
					break;

				case AnnAutomationEventsIDs.OnUndoRedoChanged:
					_theObject.UndoRedoChanged -= new EventHandler(MyUndoRedoChangedEventHandler);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Returns null until a change handler has stored a collection. Otherwise it returns a new
		/// index object over the last stored collection and the container current at the time of
		/// the read.
		/// </summary>
		IAnnObjectIndexProperty IAnnAutomation.AnnObject
		{
			get
			{
				return _objects == null ? null : new AnnObjectIndexProperty(_objects, _theObject.Container);
			}
		}

		int IAnnAutomation.AnnObjectCount
		{
			get
			{
				// Returns 0 before any change event has been seen. The count comes from the last
				// event's collection, not from the current container.
				return _objects == null ? 0 : _objects.Count;
			}
		}
	}
}
