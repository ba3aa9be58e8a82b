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
	/// Represents an <see cref="AnnObject"/> that displays an icon pointer with a built-in <see cref="AnnTextObject" />.
	/// </summary>
	/// <seealso cref="IAnnTextPointerObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnTextPointerObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnTxtPtrObj")]
	public class AnnTextPointerObject : ObjectSafety, IAnnTextPointerObject
	{
		/// <summary>
		/// Holds the toolkit text pointer; members assume it is non-null.
		/// </summary>
		private Leadtools.Annotations.AnnTextPointerObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnTextPointerObject"/> class.
		/// </summary>
		public AnnTextPointerObject()
		{
			this._theObject = new Leadtools.Annotations.AnnTextPointerObject();
		}

		internal AnnTextPointerObject(object theObject)
		{
			// A direct cast: any object that is not a toolkit text pointer throws
			// InvalidCastException.
			this._theObject = (Leadtools.Annotations.AnnTextPointerObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnTextPointerObject)value; }
		}

		//AnnTextPointerObject
		AnnPoint IAnnTextPointerObject.PointerPosition
		{
			get{ return new AnnPoint(this._theObject.PointerPosition); }
			// Passing null throws NullReferenceException, because value is dereferenced before the
			// cast.
			set{ this._theObject.PointerPosition = (Leadtools.Annotations.AnnPoint)value.TheObject; }
		}

		bool IAnnTextPointerObject.FixedPointer
		{
			get{ return this._theObject.FixedPointer; }
			set{ this._theObject.FixedPointer = value; }
		}

		//AnnObject
		AnnTransformObjectMode IAnnTextPointerObject.TransformObjectMode
		{
			get{ return (LorraVan.AnnTransformObjectMode)this._theObject.TransformObjectMode; }
		}

		AnnRectangle IAnnTextPointerObject.BoundingRectangle
		{
			get{ return new AnnRectangle(this._theObject.BoundingRectangle); }
		}

		int IAnnTextPointerObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}
	
		AnnTextPointerObject IAnnTextPointerObject.Clone()
		{
			// The result of Clone is cast in the constructor, so the copy has to be a text
			// pointer.
			return new AnnTextPointerObject(this._theObject.Clone());
		}

		/// <summary>
		/// Returns the <see cref="AnnTextObject"/> portion of this object.
		/// </summary>
		IAnnTextObject IAnnTextPointerObject.AnnTextObject
		{
			// Hidden from COM; the text view's direct cast works because the same object is
			// passed.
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
