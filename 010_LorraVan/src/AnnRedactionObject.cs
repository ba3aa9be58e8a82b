using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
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
	/// Represents an <see cref="AnnObject"/> that displays as a white-filled box in output.
	/// </summary>
	/// <seealso cref="IAnnRedactionObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnRedactionObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnRedactionObj")]
	public class AnnRedactionObject : ObjectSafety, IAnnRedactionObject
	{
		/// <summary>
		/// Holds the toolkit redaction object; members assume it is non-null.
		/// </summary>
		private Leadtools.Annotations.AnnRedactionObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnRedactionObject"/> class.
		/// </summary>
		public AnnRedactionObject()
		{
			this._theObject = new Leadtools.Annotations.AnnRedactionObject();
		}

		internal AnnRedactionObject(object theObject)
		{
			this._theObject = (Leadtools.Annotations.AnnRedactionObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnRedactionObject)value; }
		}

		//AnnRedactionObject
		bool IAnnRedactionObject.IsRealized
		{
			get{ return this._theObject.IsRealized; }
		}

		//AnnObject
		int IAnnRedactionObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		bool IAnnRedactionObject.SupportsFixed
		{
			get{ return this._theObject.SupportsFixed; }
		}

		void IAnnRedactionObject.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Forwards serialization to the toolkit object, so the data written is whatever that
			// object stores.
			this._theObject.GetObjectData(info, context);
		}

		AnnRedactionObject IAnnRedactionObject.Clone()
		{
			return new AnnRedactionObject(this._theObject.Clone());
		}

		void IAnnRedactionObject.Realize(SytaRio.RasterImageViewer viewer)
		{
			// A null viewer is passed on as null rather than dereferenced; what the toolkit does
			// with a null viewer is up to the toolkit.
			this._theObject.Realize((Leadtools.WinForms.RasterImageViewer)((viewer != null) ? viewer.TheObject : null));
		}

		void IAnnRedactionObject.Restore(SytaRio.RasterImageViewer viewer)
		{
			// Same null handling as Realize, so calls that realize and restore with the same
			// viewer unwrap it the same way.
			this._theObject.Restore((Leadtools.WinForms.RasterImageViewer)((viewer != null) ? viewer.TheObject : null));
		}

		/// <summary>
		/// Returns the <see cref="IAnnRectangleObject"/> portion of this object.
		/// </summary>
		IAnnRectangleObject IAnnRedactionObject.AnnRectangleObject
		{
			[ComVisible(false)]
			get
			{
				if (this.TheObject == null)
					return null;

				// The rectangle view goes through the rectangle wrapper's "as" cast, which works
				// here because it is handed the same object.
				return new AnnRectangleObject(this.TheObject);
			}
		}
	}
}
