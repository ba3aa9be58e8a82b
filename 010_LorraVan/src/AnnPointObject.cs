/*
 * Exposes a toolkit annotation point object to COM. It forwards each member to the instance in
 * _theObject and converts picture, point and length values between wrapper and toolkit types.
 * DefaultPicture and UseOriginalPicture read and write static toolkit members, so setting either
 * through any instance affects all point objects, not only the wrapped one. AnnObject gives a
 * base-object view over the same toolkit instance.
 */
using System.Runtime.InteropServices;

namespace LorraVan
{
	/// <summary>
	/// COM wrapper around a toolkit annotation point object.
	/// </summary>
	[ProgId("JalraVia.AnnPtObj")]
	[ComVisible(true)]
	[Guid("01651042-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnPointObject : RalteRex.ObjectSafety, IAnnPointObject
	{
		private Leadtools.Annotations.AnnPointObject _theObject;

		public AnnPointObject()
		{
			// Unlike AnnObject's parameterless constructor, this one creates a new toolkit point
			// object, so an instance created through COM is usable at once.
			_theObject = new Leadtools.Annotations.AnnPointObject();
		}

		internal AnnPointObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnPointObject)theObject;
		}

		/// <summary>
		/// Gets the wrapped toolkit object.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Annotations.AnnPointObject)value; }
		}

		AnnPicture IAnnPointObject.Picture
		{
			get
			{
				if (_theObject.Picture == null)
					return null;
				return new AnnPicture(_theObject.Picture);
			}
			// A null value is stored as null instead of being unwrapped.
			set { _theObject.Picture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
		}

		AnnPoint IAnnPointObject.CenterPoint
		{
			get { return new AnnPoint(_theObject.CenterPoint); }
			set { _theObject.CenterPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		AnnLength IAnnPointObject.Radius
		{
			get { return new AnnLength(_theObject.Radius); }
			// The value must be non-null, because its TheObject is read without a check.
			set { _theObject.Radius = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		bool IAnnPointObject.ShowPicture
		{
			get { return _theObject.ShowPicture; }
			set { _theObject.ShowPicture = value; }
		}

		int IAnnPointObject.Win32ObjectId
		{
			get { return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId; }
		}

		AnnPicture IAnnPointObject.DefaultPicture
		{
			get
			{
				if (Leadtools.Annotations.AnnPointObject.DefaultPicture == null)
					return null;
				return new AnnPicture(Leadtools.Annotations.AnnPointObject.DefaultPicture);
			}
			// Null clears the shared default picture for every point object.
			set { Leadtools.Annotations.AnnPointObject.DefaultPicture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
		}

		bool IAnnPointObject.UseOriginalPicture
		{
			get { return Leadtools.Annotations.AnnPointObject.UseOriginalPicture; }
			set { Leadtools.Annotations.AnnPointObject.UseOriginalPicture = value; }
		}

		AnnPointObject IAnnPointObject.Clone()
		{
			// Clone is called through the base toolkit type, and the internal constructor casts
			// the result back to a point object.
			return new AnnPointObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
		}

		IAnnObject IAnnPointObject.AnnObject
		{
			get
			{
				if (TheObject == null)
					return null;
				return new AnnObject(TheObject);
			}
		}
	}
}
