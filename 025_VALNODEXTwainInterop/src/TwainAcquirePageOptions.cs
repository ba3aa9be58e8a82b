/*
 * Exposes the library's acquire-page options to COM clients by holding a library object and
 * forwarding paper size and orientation through explicit interface properties. Enum values cross
 * in both directions by numeric cast, so each interop enum must keep the same numbers as the
 * library's enum.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("016512A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXTwain.TwainAcquirePageOpts")]
	public class TwainAcquirePageOptions : ObjectSafety, ITwainAcquirePageOptions
	{
		private Leadtools.Twain.TwainAcquirePageOptions _theObject;

		public TwainAcquirePageOptions()
		{

		}
		
		/// <summary>
		/// Wraps an object obtained from the library; the cast throws InvalidCastException if any
		/// other type is passed.
		/// </summary>
		internal TwainAcquirePageOptions(object theObject)
		{
			_theObject = (Leadtools.Twain.TwainAcquirePageOptions) theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Twain.TwainAcquirePageOptions) value; }
		}

		#region ITwainAcquirePageOptions Members

		TwainPaperSize ITwainAcquirePageOptions.PaperSize
		{
			get { return (TwainPaperSize) _theObject.PaperSize; }
			set { _theObject.PaperSize = (Leadtools.Twain.TwainPaperSize) value; }
		}

		TwainPaperOrientation ITwainAcquirePageOptions.PaperOrientation
		{
			get { return (TwainPaperOrientation) _theObject.PaperOrientation; }
			set { _theObject.PaperOrientation = (Leadtools.Twain.TwainPaperOrientation) value; }
		}

		TwainAcquirePageOptions ITwainAcquirePageOptions.Empty
		{
			// Each read of Empty builds a new wrapper around the library's Empty value.
			get { return new TwainAcquirePageOptions(Leadtools.Twain.TwainAcquirePageOptions.Empty); }
		}

		#endregion
	}
}
