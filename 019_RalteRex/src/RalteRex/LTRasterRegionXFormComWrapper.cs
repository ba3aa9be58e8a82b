using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	#region Interfaces

#if LT_COMWRAPPER_INTERFACES // repeat of IRasterRegionXForm in IRasterRegionXForm.cs (public, IDispatch, own GUID), which is built instead
	[Guid("01651279-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	interface IRasterRegionXForm
	{
		int YOffset { get; set; }
		int XOffset { get; set; }
		int YScalarDenominator { get; set; }
		int YScalarNumerator { get; set; }
		int XScalarDenominator { get; set; }
		int XScalarNumerator { get; set; }
		RasterViewPerspective ViewPerspective { get; set; }
		RasterRegionXForm Default { get; }
		RasterRegionXForm Clone();
	}
#endif

	#endregion

	#region Classes

	[Guid("01651279-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasRegionXForm")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RasterRegionXForm : ObjectSafety, IRasterRegionXForm
	{

		Leadtools.RasterRegionXForm _theObject;

		/// <summary>
		/// Unlike the overlay wrapper, this constructor creates its own toolkit object. A wrapper
		/// made through its ProgId is therefore usable at once.
		/// </summary>
		public RasterRegionXForm()
		{
			_theObject = new Leadtools.RasterRegionXForm();
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other type. A null argument leaves the
		/// wrapper empty.
		/// </summary>
		internal RasterRegionXForm(object theObject)
		{
			_theObject = (Leadtools.RasterRegionXForm)theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.RasterRegionXForm)value; }
		}

		#region IRasterRegionXForm Members

		int IRasterRegionXForm.YOffset
		{
			get { return _theObject.YOffset; }
			set { _theObject.YOffset = value; }
		}

		int IRasterRegionXForm.XOffset
		{
			get { return _theObject.XOffset; }
			set { _theObject.XOffset = value; }
		}

		int IRasterRegionXForm.YScalarDenominator
		{
			get { return _theObject.YScalarDenominator; }
			set { _theObject.YScalarDenominator = value; }
		}

		int IRasterRegionXForm.YScalarNumerator
		{
			get { return _theObject.YScalarNumerator; }
			set { _theObject.YScalarNumerator = value; }
		}

		int IRasterRegionXForm.XScalarDenominator
		{
			get { return _theObject.XScalarDenominator; }
			set { _theObject.XScalarDenominator = value; }
		}

		int IRasterRegionXForm.XScalarNumerator
		{
			get { return _theObject.XScalarNumerator; }
			set { _theObject.XScalarNumerator = value; }
		}

		RasterViewPerspective IRasterRegionXForm.ViewPerspective
		{
			get { return (RalteRex.RasterViewPerspective)_theObject.ViewPerspective; }
			set { _theObject.ViewPerspective = (Leadtools.RasterViewPerspective)value; }
		}

		/// <summary>
		/// Wraps the toolkit's static Default in a new wrapper on every get. A null Default is
		/// returned as null rather than as an empty wrapper.
		/// </summary>
		RasterRegionXForm IRasterRegionXForm.Default
		{
			get
			{
				// Checked first so a null Default is never wrapped.
				if (Leadtools.RasterRegionXForm.Default == null)
					return null;

				return new RasterRegionXForm(Leadtools.RasterRegionXForm.Default);
			}
		}

		/// <summary>
		/// Wraps the toolkit's own clone. A null clone is returned as null, so callers never get a
		/// wrapper around nothing.
		/// </summary>
		RasterRegionXForm IRasterRegionXForm.Clone()
		{
			Leadtools.RasterRegionXForm value = _theObject.Clone();
			if (value == null)
				return null;

			return new RasterRegionXForm(value);
		}

		#endregion
	}

	#endregion

}
