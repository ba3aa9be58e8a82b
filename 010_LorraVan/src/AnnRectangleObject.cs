using System;
using System.Runtime.InteropServices;
using RalteRex;
using RalteRex; // VALNODEXCsInterop: the core wrapper (019)
using Leadtools;
using Leadtools.Annotations;

namespace LorraVan
{
	/// <summary>
	/// Defines a basic shape that can:
	/// <list type="bullet">
	/// <item>Be filled</item>
	/// <item>Draw child annotation objects</item>
	/// </list>
	/// </summary>
	/// <seealso cref="IAnnRectangleObject"/>
	[ComVisible(true), Guid(ClassesGuids.AnnRectangleObjectGuid), ClassInterface(ClassInterfaceType.None), ProgId("JalraVia.AnnRectObj")]
	public class AnnRectangleObject : ObjectSafety, IAnnRectangleObject
	{
		/// <summary>
		/// Holds the toolkit rectangle; members assume it is non-null.
		/// </summary>
		private Leadtools.Annotations.AnnRectangleObject _theObject;
		/// <summary>
		/// Constructs an instance of the <see cref="AnnRectangleObject"/> class.
		/// </summary>
		public AnnRectangleObject()
		{
			this._theObject = new Leadtools.Annotations.AnnRectangleObject();
		}

		internal AnnRectangleObject(object theObject)
		{
		    // Unlike the other wrappers this uses "as", so an object of the wrong type leaves the
		    // field null without an error, and the next member call throws NullReferenceException.
		    this._theObject = theObject as Leadtools.Annotations.AnnRectangleObject;
		}

		/// <summary>
		/// Returns the native object this COM object encapsulates.
		/// </summary>
		public virtual object TheObject
		{
			get { return this._theObject; }
			internal set { this._theObject = (Leadtools.Annotations.AnnRectangleObject)value; }
		}

		//AnnRectangleObject
		AnnRectangle IAnnRectangleObject.Bounds
		{
			get{ return new AnnRectangle(this._theObject.Bounds); }
			// Passing null throws, because value is dereferenced before the cast.
			set{ this._theObject.Bounds = (Leadtools.Annotations.AnnRectangle)value.TheObject; }
		}

		//AnnObject 
		int IAnnRectangleObject.Win32ObjectId
		{
			get{ return this._theObject.Win32ObjectId; }
		}

		AnnRectangleObject IAnnRectangleObject.Clone()
		{
			// Clone goes through the "as" constructor, so a copy of an unexpected type gives a
			// wrapper around null.
			return new AnnRectangleObject(this._theObject.Clone());
		}

		void IAnnRectangleObject.SaveOriginalLocation()
		{
			this._theObject.SaveOriginalLocation();
		}

		void IAnnRectangleObject.RestoreOriginalLocation()
		{
			this._theObject.RestoreOriginalLocation();
		}

		float IAnnRectangleObject.CalculateRotateAngle()
		{
			return this._theObject.CalculateRotateAngle();
		}

		/// <summary>
		/// Returns the <see cref="IAnnObject"/> portion of this object.
		/// </summary>
		[ComVisible(false)]
		public IAnnObject AnnObject
		{
			get
			{
				if (this.TheObject == null)
					return null;

				return new AnnObject(this.TheObject);
			}
		}
	}
}
