/*
 * Exposes a library source description to COM clients as read-only manufacturer, product family
 * and name strings, each read straight from the wrapped object. The public constructor leaves the
 * wrapped object unset, so only wrappers built through the internal constructor or TheObject hold
 * a source.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("01651237-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXTwain.TwainSourceInfo")]
	public class TwainSourceInformation : ObjectSafety, ITwainSourceInformation
	{
		private Leadtools.Twain.TwainSourceInformation _theObject;

		public TwainSourceInformation()
		{
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any other type.
		/// </summary>
		internal TwainSourceInformation(object theObject)
		{
			_theObject = (Leadtools.Twain.TwainSourceInformation) theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Twain.TwainSourceInformation) value; }
		}

		#region ITwainSourceInformation Members

		string ITwainSourceInformation.Manufacturer
		{
			get { return _theObject.Manufacturer; }
		}

		string ITwainSourceInformation.ProductFamily
		{
			get { return _theObject.ProductFamily; }
		}

		string ITwainSourceInformation.Name
		{
			get { return _theObject.Name; }
		}

		#endregion

	}
}
