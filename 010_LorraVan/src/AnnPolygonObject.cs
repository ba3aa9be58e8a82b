/*
 * Exposes a toolkit annotation polygon object to COM. Fill mode and closed state are forwarded
 * directly, and polyline members such as Points are reached through AnnPolylineObject over the
 * same toolkit instance.
 */
using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// COM wrapper around a toolkit annotation polygon object.
	/// </summary>
	[ComVisible(true)]
	[Guid("01651044-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("JalraVia.AnnPolygonObj")]
	public class AnnPolygonObject : RalteRex.ObjectSafety, IAnnPolygonObject
	{
		private Leadtools.Annotations.AnnPolygonObject _theObject;

		public AnnPolygonObject()
		{
			_theObject = new Leadtools.Annotations.AnnPolygonObject();
		}

		internal AnnPolygonObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnPolygonObject)theObject;
		}

		/// <summary>
		/// Gets the wrapped toolkit object.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Annotations.AnnPolygonObject)value; }
		}

		RalteRex.FillMode IAnnPolygonObject.FillMode
		{
			// Converts between RalteRex.FillMode and System.Drawing.Drawing2D.FillMode by numeric
			// cast, so both enums must keep matching values.
			get { return (RalteRex.FillMode)_theObject.FillMode; }
			set { _theObject.FillMode = (System.Drawing.Drawing2D.FillMode)value; }
		}

		bool IAnnPolygonObject.Closed
		{
			get { return _theObject.Closed; }
			set { _theObject.Closed = value; }
		}

		int IAnnPolygonObject.Win32ObjectId
		{
			get { return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId; }
		}

		AnnPolygonObject IAnnPolygonObject.Clone()
		{
			// The base-type Clone returns object, which the internal constructor casts back to a
			// polygon.
			return new AnnPolygonObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
		}

		IAnnPolylineObject IAnnPolygonObject.AnnPolylineObject
		{
			get
			{
				if (TheObject == null)
					return null;
				// The view shares this polygon's toolkit object, so points edited through it
				// change this polygon.
				return new AnnPolylineObject(TheObject);
			}
		}
	}
}
