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
	/// Represents an <see cref="AnnObject"/> that stores and draws a <see cref="AnnPicture" /> at a given scale factor.
	/// </summary>
	/// <seealso cref="IAnnStampObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnStampObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnStampObj")]
	public class AnnStampObject : ObjectSafety, IAnnStampObject
	{
		/// <summary>
		/// Holds the toolkit stamp; members assume it is non-null.
		/// </summary>
		private Leadtools.Annotations.AnnStampObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnStampObject"/> class.
		/// </summary>
		public AnnStampObject()
		{
			this._theObject = new Leadtools.Annotations.AnnStampObject();
		}

		internal AnnStampObject(object theObject)
		{
			this._theObject = (Leadtools.Annotations.AnnStampObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnStampObject)value; }
		}

		//AnnStampObject
		AnnPicture IAnnStampObject.Picture
		{
			// A missing picture comes back as null rather than as a wrapper around null.
			get{ return (this._theObject.Picture == null) ? null : new AnnPicture(this._theObject.Picture); }
			// Setting null clears the picture, unlike the length and point setters, which throw on
			// null.
			set{ this._theObject.Picture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
		}

		//AnnObject
		int IAnnStampObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		AnnStampObject IAnnStampObject.Clone()
		{
			return new AnnStampObject(this._theObject.Clone());
		}

		GraphicsPath IAnnStampObject.GetGraphicsPath(AnnGetGraphicsPathMode mode)
		{
			// Wraps the path built by the toolkit for the given mode.
			return new GraphicsPath(this._theObject.GetGraphicsPath((Leadtools.Annotations.AnnGetGraphicsPathMode)mode));
		}

		/// <summary>
		/// Returns the <see cref="IAnnTextObject"/> portion of this object.
		/// </summary>
		IAnnTextObject IAnnStampObject.AnnTextObject
		{
			// Hidden from COM; the text view wraps the same toolkit object, so it must be a text
			// object as well.
			[ComVisible(false)]
			get
			{
				if (this.TheObject == null)
					return null;

				return new AnnTextObject(this.TheObject);
			}
		}
	}
}
