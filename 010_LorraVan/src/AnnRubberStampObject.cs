/*
 * Exposes a native rubber-stamp annotation to COM. The Type property and Clone act on the held
 * native object. The default-picture calls and the use-original and use-new picture calls forward
 * to static methods of the native class instead. Those static calls never touch this instance, so
 * their effect is keyed only by the stamp type passed in. Enum values cross by integer cast, and
 * pictures cross through the TheObject of the AnnPicture wrapper.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using RalteRex; // VALNODEXCsInterop: the core wrapper (019)
using System.Windows.Forms;
using Leadtools;
using Leadtools.WinForms;
using SytaRio;
using PelbeTix; // VALNODEXRasterCodecsInterop: the codecs wrapper (012)
using Leadtools.Annotations;
using Leadtools.Codecs;

namespace LorraVan
{
	/// <summary>
	/// Represents an <see cref="AnnObject" /> that contains multiple predefined rubber stamp pictures controlled by the <see cref="IAnnRubberStampObject.Type" /> property.
	/// </summary>
	/// <seealso cref="IAnnRubberStampObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnRubberStampObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnRubberStampObj")]
	public class AnnRubberStampObject : ObjectSafety, IAnnRubberStampObject
	{
		private Leadtools.Annotations.AnnRubberStampObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnRubberStampObject"/> class.
		/// </summary>
		public AnnRubberStampObject()
		{
			this._theObject = new Leadtools.Annotations.AnnRubberStampObject();
		}

		internal AnnRubberStampObject(object theObject)
		{
			// The explicit cast throws InvalidCastException for a native object of any other type.
			this._theObject = (Leadtools.Annotations.AnnRubberStampObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnRubberStampObject)value; }
		}

		//AnnRubberStampObject
		AnnRubberStampType IAnnRubberStampObject.Type
		{
			// The cast is by integer value in both directions, so the two AnnRubberStampType enums
			// must keep matching values.
			get{ return (LorraVan.AnnRubberStampType)this._theObject.Type; }
			set{ this._theObject.Type = (Leadtools.Annotations.AnnRubberStampType)value; }
		}

		AnnRubberStampObject IAnnRubberStampObject.Clone()
		{
			return new AnnRubberStampObject(this._theObject.Clone());
		}

		AnnPicture IAnnRubberStampObject.GetDefaultPicture(AnnRubberStampType type)
		{
			// A null native picture is returned as null instead of being wrapped, so callers never
			// get an AnnPicture that wraps nothing.
			Leadtools.Annotations.AnnPicture pic = Leadtools.Annotations.AnnRubberStampObject.GetDefaultPicture((Leadtools.Annotations.AnnRubberStampType)type);
			if (pic == null)
				return null;

			return new AnnPicture(pic);
		}

		void IAnnRubberStampObject.SetDefaultPicture(AnnRubberStampType type, AnnPicture picture)
		{
			// A null picture is passed down as null; otherwise the native picture inside the
			// wrapper is handed over.
			Leadtools.Annotations.AnnRubberStampObject.SetDefaultPicture((Leadtools.Annotations.AnnRubberStampType)type, (picture != null) ? (Leadtools.Annotations.AnnPicture)picture.TheObject : null);
		}

		void IAnnRubberStampObject.SetUseOriginalPicture(AnnRubberStampType type, bool value)
		{
			// Like the other Get and Set pairs below, this call never reads _theObject, so it
			// works even on a wrapper whose native object is null.
			Leadtools.Annotations.AnnRubberStampObject.SetUseOriginalPicture((Leadtools.Annotations.AnnRubberStampType)type, value);
		}

		bool IAnnRubberStampObject.GetUseOriginalPicture(AnnRubberStampType type)
		{
			return Leadtools.Annotations.AnnRubberStampObject.GetUseOriginalPicture((Leadtools.Annotations.AnnRubberStampType)type);
		}

		void IAnnRubberStampObject.SetUseNewPicture(AnnRubberStampType type, bool value)
		{
			Leadtools.Annotations.AnnRubberStampObject.SetUseNewPicture((Leadtools.Annotations.AnnRubberStampType)type,value);
		}

		bool IAnnRubberStampObject.GetUseNewPicture(AnnRubberStampType type)
		{
			return Leadtools.Annotations.AnnRubberStampObject.GetUseNewPicture((Leadtools.Annotations.AnnRubberStampType)type);
		}

		/// <summary>
		/// Returns the <see cref="IAnnRectangleObject"/> portion of this object.
		/// </summary>
		IAnnRectangleObject IAnnRubberStampObject.AnnRectangleObject
		{
			[ComVisible(false)]
			get
			{
				// Returns null when no native object is held. Otherwise it returns a new
				// AnnRectangleObject wrapper over the same native stamp object.
				if (this.TheObject == null)
					return null;

				return new AnnRectangleObject(this.TheObject);
			}
		}
	}
}
