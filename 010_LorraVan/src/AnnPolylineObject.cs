/*
 * Exposes a toolkit annotation polyline object to COM. Its point list is reached through an
 * indexed-property wrapper and a settable count. Saving and restoring the location, resetting the
 * rotate points and cloning are forwarded through the base toolkit AnnObject type. AnnObject
 * offers the base-object view over the same instance.
 */
using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// COM wrapper around a toolkit annotation polyline object.
	/// </summary>
	[ProgId("JalraVia.AnnPolylineObj")]
	[ComVisible(true)]
	[Guid("01651045-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnPolylineObject : RalteRex.ObjectSafety, IAnnPolylineObject
	{
		private Leadtools.Annotations.AnnPolylineObject _theObject;

		public AnnPolylineObject()
		{
			_theObject = new Leadtools.Annotations.AnnPolylineObject();
		}

		internal AnnPolylineObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnPolylineObject)theObject;
		}

		/// <summary>
		/// Gets the wrapped toolkit object.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Annotations.AnnPolylineObject)value; }
		}

		IAnnPointIndexProperty IAnnPolylineObject.Points
		{
			get
			{
				// Passes the toolkit point collection itself to the wrapper, or returns null when
				// there is no collection.
				if (_theObject.Points == null)
					return null;
				return new AnnPointIndexProperty(_theObject.Points);
			}
		}

		int IAnnPolylineObject.Win32ObjectId
		{
			get { return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId; }
		}

		AnnPolylineObject IAnnPolylineObject.Clone()
		{
			return new AnnPolylineObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
		}

		void IAnnPolylineObject.ResetRotatePoints()
		{
			((Leadtools.Annotations.AnnObject)_theObject).ResetRotatePoints();
		}

		void IAnnPolylineObject.SaveOriginalLocation()
		{
			((Leadtools.Annotations.AnnObject)_theObject).SaveOriginalLocation();
		}

		void IAnnPolylineObject.RestoreOriginalLocation()
		{
			((Leadtools.Annotations.AnnObject)_theObject).RestoreOriginalLocation();
		}

		int IAnnPolylineObject.PointsCount
		{
			get { return _theObject.Points.Count; }
			// Setting the count discards every existing point and fills the list with default
			// points, so it sizes the list before points are assigned by index through Points. For
			// example, setting 3 on a polyline with 5 points leaves 3 default points, not the
			// first 3 original points. Zero or a negative value leaves the list empty.
			set
			{
				_theObject.Points.Clear();
				for (int i = 0; i < value; i++)
				{
					_theObject.Points.Add(default(Leadtools.Annotations.AnnPoint));
				}
			}
		}

		IAnnObject IAnnPolylineObject.AnnObject
		{
			get
			{
				// Uses the virtual TheObject property, so the base view wraps whatever an override
				// returns, and that view shares the toolkit object.
				if (TheObject == null)
					return null;
				return new AnnObject(TheObject);
			}
		}
	}
}
