/*
 * Wraps a Leadtools annotation automation object so COM clients can use it through
 * IAnnAutomationObject, and each interface member reads or writes the wrapped instance held in
 * _theObject. Other wrapper types are unwrapped through their TheObject property. Library results
 * are wrapped anew on each read, so two reads of Object give two distinct wrappers over the same
 * library object. The three designer properties translate between the library's Type values and
 * local enums by matching the type's simple name. Enum values with no matching case leave the
 * stored designer type unchanged on write.
 */
namespace LorraVan
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ProgId and Guid fix the COM registration identity; ClassInterfaceType.None means no class
	/// interface is generated, so clients reach these members through IAnnAutomationObject.
	/// </summary>
	[ProgId("JalraVia.AnnAutoObj")]
	[GuidAttribute("01651002-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnAutomationObject : RalteRex.ObjectSafety, IAnnAutomationObject
	{
		/// <summary>
		/// The wrapped library instance that every interface member delegates to; it is replaced
		/// only through the internal constructor or the internal TheObject setter.
		/// </summary>
		private Leadtools.Annotations.AnnAutomationObject _theObject;

		/// <summary>
		/// COM activation path: creates a fresh library object so the wrapper can be used at once.
		/// </summary>
		public AnnAutomationObject()
		{
			_theObject = new Leadtools.Annotations.AnnAutomationObject();
		}

		/// <summary>
		/// Used when a library object already exists; a null argument leaves _theObject null, and
		/// an object of another type throws InvalidCastException at the cast.
		/// </summary>
		internal AnnAutomationObject(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnAutomationObject)theObject;
		}

		#region Public Properties
		/// <summary>
		/// Exposes the wrapped instance as object so other wrappers can unwrap it, as the Object
		/// setter does with value.TheObject; the setter is internal and casts, so only this
		/// assembly can swap the instance.
		/// </summary>
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Annotations.AnnAutomationObject)value;
			}
		}
		#endregion Public Properties

		#region Implementation of IAnnAutomationObject
		int IAnnAutomationObject.Id
		{
			get
			{
				return _theObject.Id;
			}
			set
			{
				_theObject.Id = value;
			}
		}

		string IAnnAutomationObject.Name
		{
			get
			{
				return _theObject.Name;
			}
			set
			{
				_theObject.Name = value;
			}
		}

		AnnObject IAnnAutomationObject.Object
		{
			get
			{
				// A new AnnObject wrapper is built on every read; a null library object stays null
				// rather than becoming an empty wrapper.
				if (_theObject.Object == null)
					return null;
				else
					return new AnnObject(_theObject.Object);
			}
			set
			{
				// A null wrapper clears the library property instead of throwing on
				// value.TheObject.
				_theObject.Object = value == null ? null : (Leadtools.Annotations.AnnObject)value.TheObject;
			}
		}

		AnnDrawDesignersTypes IAnnAutomationObject.DrawDesignerType
		{
			get
			{
				// Matches on Type.Name, the simple name without namespace, so the stored Type must
				// be non-null and its namespace is ignored. A stored AnnLineDrawDesigner type
				// gives AnnLineDrawDesigner, while any type not listed, including one derived from
				// a listed type, falls to AnnNoneDrawDesigner.
				switch(_theObject.DrawDesignerType.Name)
				{
					case ("AnnCrossProductDrawDesigner"):
						return AnnDrawDesignersTypes.AnnCrossProductDrawDesigner;
					case ("AnnFreehandDrawDesigner"):
						return AnnDrawDesignersTypes.AnnFreehandDrawDesigner;
					case ("AnnLineDrawDesigner"):
						return AnnDrawDesignersTypes.AnnLineDrawDesigner;
					case ("AnnPointDrawDesigner"):
						return AnnDrawDesignersTypes.AnnPointDrawDesigner;
					case ("AnnPolylineDrawDesigner"):
						return AnnDrawDesignersTypes.AnnPolylineDrawDesigner;
					case ("AnnProtractorDrawDesigner"):
						return AnnDrawDesignersTypes.AnnProtractorDrawDesigner;
					case ("AnnRectangleDrawDesigner"):
						return AnnDrawDesignersTypes.AnnRectangleDrawDesigner;
					case ("AnnTextDrawDesigner"):
						return AnnDrawDesignersTypes.AnnTextDrawDesigner;
					case ("AnnTextPointerDrawDesigner"):
						return AnnDrawDesignersTypes.AnnTextPointerDrawDesigner;
					default:
						return AnnDrawDesignersTypes.AnnNoneDrawDesigner;
				}
			}
			set
			{
				// There is no default case, so AnnNoneDrawDesigner or any unlisted value leaves
				// the current DrawDesignerType as it was; writing None does not clear it.
				switch(value)
				{
					case (AnnDrawDesignersTypes.AnnCrossProductDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnCrossProductDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnFreehandDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnFreehandDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnLineDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnLineDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnPointDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnPointDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnPolylineDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnPolylineDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnProtractorDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnProtractorDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnRectangleDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnRectangleDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnTextDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnTextDrawDesigner);
						break;
					case (AnnDrawDesignersTypes.AnnTextPointerDrawDesigner):
						_theObject.DrawDesignerType = typeof(Leadtools.Annotations.AnnTextPointerDrawDesigner);
						break;
				}
			}
		}

		AnnEditDesignersTypes IAnnAutomationObject.EditDesignerType
		{
			get
			{
				// Reads Name straight off the stored Type, as DrawDesignerType does; calling
				// GetType on a stored Type would yield the runtime type class, not the designer
				// name.
				switch(_theObject.EditDesignerType.Name)
				{	
					case ("AnnCrossProductEditDesigner"):
						return AnnEditDesignersTypes.AnnCrossProductEditDesigner;
					case ("AnnGroupEditDesigner"):
						return AnnEditDesignersTypes.AnnGroupEditDesigner;
					case ("AnnLineEditDesigner"):
						return AnnEditDesignersTypes.AnnLineEditDesigner;
					case ("AnnNewGroupEditDesigner"):
						return AnnEditDesignersTypes.AnnNewGroupEditDesigner;
					case ("AnnPointEditDesigner"):
						return AnnEditDesignersTypes.AnnPointEditDesigner;
					case ("AnnPolylineEditDesigner"):
						return AnnEditDesignersTypes.AnnPolylineEditDesigner;
					case ("AnnProtractorEditDesigner"):
						return AnnEditDesignersTypes.AnnProtractorEditDesigner;
					case ("AnnRectangleEditDesigner"):
						return AnnEditDesignersTypes.AnnRectangleEditDesigner;
					case ("AnnTextPointerEditDesigner"):
						return AnnEditDesignersTypes.AnnTextPointerEditDesigner;
					default:
						return AnnEditDesignersTypes.AnnNoneEditDesigner;
				}
			}
			set
			{
				// The reverse of the getter's mapping; AnnNoneEditDesigner and unlisted values
				// fall through and keep the current type.
				switch(value)
				{
					case (AnnEditDesignersTypes.AnnCrossProductEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnCrossProductEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnGroupEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnGroupEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnLineEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnLineEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnNewGroupEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnNewGroupEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnPointEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnPointEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnPolylineEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnPolylineEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnProtractorEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnProtractorEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnRectangleEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnRectangleEditDesigner);
						break;
					case (AnnEditDesignersTypes.AnnTextPointerEditDesigner):
						_theObject.EditDesignerType = typeof(Leadtools.Annotations.AnnTextPointerEditDesigner);
						break;
				}
			}
		}

		AnnRunDesignersTypes IAnnAutomationObject.RunDesignerType
		{
			get
			{
				// Only three run designers are recognised; any other stored type reads back as
				// AnnNoneRunDesigner.
				switch(_theObject.RunDesignerType.Name)
				{
					case ("AnnAudioRunDesigner"):
						return AnnRunDesignersTypes.AnnAudioRunDesigner;
					case ("AnnButtonRunDesigner"):
						return AnnRunDesignersTypes.AnnButtonRunDesigner;
					case ("AnnTextRollupRunDesigner"):
						return AnnRunDesignersTypes.AnnTextRollupRunDesigner;
					default:
						return AnnRunDesignersTypes.AnnNoneRunDesigner;
				}
			}
			set
			{
				// Writing AnnNoneRunDesigner is ignored, so a run designer stays set until another
				// listed value replaces it.
				switch(value)
				{
					case (AnnRunDesignersTypes.AnnAudioRunDesigner):
						_theObject.RunDesignerType = typeof(Leadtools.Annotations.AnnAudioRunDesigner);
						break;
					case (AnnRunDesignersTypes.AnnButtonRunDesigner):
						_theObject.RunDesignerType = typeof(Leadtools.Annotations.AnnButtonRunDesigner);
						break;
					case (AnnRunDesignersTypes.AnnTextRollupRunDesigner):
						_theObject.RunDesignerType = typeof(Leadtools.Annotations.AnnTextRollupRunDesigner);
						break;
				}
			}
		}

		RalteRex.RasterImage IAnnAutomationObject.ToolBarImage
		{
			get
			{
				// Converts the library image through RalteRex.RasterImage.FromImage on each read.
				return RalteRex.RasterImage.FromImage(_theObject.ToolBarImage);
			}
			set
			{
				// ToImage is called without a null check, so unlike the Object setter a null value
				// is not mapped to null; callers must pass an image.
				_theObject.ToolBarImage = value.ToImage();
			}
		}

		string IAnnAutomationObject.ToolBarToolTipText
		{
			get
			{
				return _theObject.ToolBarToolTipText;
			}
			set
			{
				_theObject.ToolBarToolTipText = value;
			}
		}

		System.Windows.Forms.ToolBarButton IAnnAutomationObject.ToolBarButton
		{
			get
			{
				// Read-only: the button comes straight from the library object, with no wrapper
				// around it.
				return _theObject.ToolBarButton;
			}
		}

		System.Windows.Forms.Cursor IAnnAutomationObject.DrawCursor
		{
			get
			{
				return _theObject.DrawCursor;
			}
			set
			{
				_theObject.DrawCursor = value;
			}
		}

		System.Windows.Forms.ContextMenu IAnnAutomationObject.ContextMenu
		{
			get
			{
				return _theObject.ContextMenu;
			}
			set
			{
				_theObject.ContextMenu = value;
			}
		}

		bool IAnnAutomationObject.UseRotateControlPoints
		{
			get
			{
				return _theObject.UseRotateControlPoints;
			}
			set
			{
				_theObject.UseRotateControlPoints = value;
			}
		}
		#endregion Implementation of IAnnAutomationObject
	}
}
