/*
 * Exposes a toolkit annotation pointer object to COM with only its id, cloning and a line-object
 * view. Other members are reached through AnnLineObject, which wraps the same toolkit instance.
 */
using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// COM wrapper around a toolkit annotation pointer object.
	/// </summary>
	[ComVisible(true)]
	[ProgId("JalraVia.AnnPtrObj")]
	[Guid("01651043-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnPointerObject : RalteRex.ObjectSafety, IAnnPointerObject
	{
		private Leadtools.Annotations.AnnPointerObject _theObject;

		public AnnPointerObject()
		{
			// Creates a new toolkit pointer object, so an instance created through COM is usable
			// without further setup.
			_theObject = new Leadtools.Annotations.AnnPointerObject();
		}

		internal AnnPointerObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnPointerObject)theObject;
		}

		/// <summary>
		/// Gets the wrapped toolkit object.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Annotations.AnnPointerObject)value; }
		}

		int IAnnPointerObject.Win32ObjectId
		{
			get { return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId; }
		}

		AnnPointerObject IAnnPointerObject.Clone()
		{
			return new AnnPointerObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
		}

		IAnnLineObject IAnnPointerObject.AnnLineObject
		{
			get
			{
				if (TheObject == null)
					return null;
				// The line wrapper receives this pointer's own toolkit object, so changes made
				// through that view apply to this pointer.
				return new AnnLineObject(TheObject);
			}
		}
	}
}
