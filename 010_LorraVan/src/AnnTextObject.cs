/*
 * Exposes a native text annotation to COM by forwarding text, alignment, edge margin, rotation,
 * serialization and cloning to the held native object. Alignments are cast between this library's
 * StringAlignment and System.Drawing.StringAlignment by integer value. The edge margin crosses
 * through the AnnLength wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;
using RalteRex; // VALNODEXCsInterop: the core wrapper (019)
using System.Windows.Forms;
using System.Drawing;
using Leadtools;
using Leadtools.WinForms;
using SytaRio;
using PelbeTix; // VALNODEXRasterCodecsInterop: the codecs wrapper (012)
using Leadtools.Annotations;
using Leadtools.Codecs;

namespace LorraVan
{

	/// <summary>
	/// Represents an <see cref="AnnRectangleObject" /> with multi-line text support.
	/// </summary>
	/// <seealso cref="IAnnTextObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnTextObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnTxtObj")]
	public class AnnTextObject : ObjectSafety, IAnnTextObject
	{
		private Leadtools.Annotations.AnnTextObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnTextObject"/> class.
		/// </summary>
		public AnnTextObject()
		{
			this._theObject = new Leadtools.Annotations.AnnTextObject();
		}

		internal AnnTextObject(object theObject)
		{
			// The explicit cast throws InvalidCastException for a native object of another type;
			// null passes through and leaves the wrapper empty.
			this._theObject = (Leadtools.Annotations.AnnTextObject)theObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnTextObject)value; }
		}

		//AnnTextObject
		bool IAnnTextObject.TextImplemented
		{
			get{ return this._theObject.TextImplemented; }
		}
	
		RalteRex.StringAlignment IAnnTextObject.Alignment
		{
			// The conversion is by integer value, so both StringAlignment enums must keep matching
			// values; LineAlignment below relies on the same rule.
			get{ return (RalteRex.StringAlignment)this._theObject.Alignment; }
			set{ this._theObject.Alignment = (System.Drawing.StringAlignment)value; }
		}

		RalteRex.StringAlignment IAnnTextObject.LineAlignment
		{
			get{ return (RalteRex.StringAlignment)this._theObject.LineAlignment; }
			set{ this._theObject.LineAlignment = (System.Drawing.StringAlignment)value; }
		}

		string IAnnTextObject.Text
		{
			get{ return this._theObject.Text; }
			// The text is forwarded unchanged, including null or empty strings.
			set{ this._theObject.Text = value; }
		}

		AnnLength IAnnTextObject.EdgeMargin
		{
			get{ return new AnnLength(this._theObject.EdgeMargin); }
			// The setter reads value.TheObject, so a null margin throws NullReferenceException.
			set{ this._theObject.EdgeMargin = (Leadtools.Annotations.AnnLength)value.TheObject; }
		}

		AnnTextRotate IAnnTextObject.TextRotate
		{
			get{ return (LorraVan.AnnTextRotate)this._theObject.TextRotate; }
			set{ this._theObject.TextRotate = (Leadtools.Annotations.AnnTextRotate)value; }
		}

		//AnnObject
		int IAnnTextObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		void IAnnTextObject.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialization writes the native object's data straight into info, so the serialized
			// form is whatever the native object produces.
			this._theObject.GetObjectData(info, context);
		}

		AnnTextObject IAnnTextObject.Clone()
		{
			return new AnnTextObject(this._theObject.Clone());
		}

		/// <summary>
		/// Returns the <see cref="IAnnRectangleObject"/> portion of this object.
		/// </summary>
		IAnnRectangleObject IAnnTextObject.AnnRectangleObject
		{
			[ComVisible(false)]
			get
			{
				// Returns null when no native object is held. Otherwise it returns a new
				// AnnRectangleObject wrapper over the same native text object.
				if (this.TheObject == null)
					return null;

				return new AnnRectangleObject(this.TheObject);
			}
		}
	}
}
