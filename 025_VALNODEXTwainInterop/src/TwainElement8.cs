/*
 * Exposes a library eight-bit element, an index plus three channel integers, to COM callers by
 * forwarding each interface property to the wrapped library object.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("0165123A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXTwain.TwainElement8")]
	public class TwainElement8 : ObjectSafety, ITwainElement8
	{
		private Leadtools.Twain.TwainElement8 _theObject;

		public TwainElement8()
		{
		}

		internal TwainElement8(object theObject)
		{
			_theObject = (Leadtools.Twain.TwainElement8) theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			// Lets other interop classes rewrap an existing library element; the cast rejects any
			// other type.
			internal set { _theObject = (Leadtools.Twain.TwainElement8) value; }
		}

		#region ITwainElement8 Members

		int ITwainElement8.Channel3
		{
			get { return _theObject.Channel3; }
			set { _theObject.Channel3 = value; }
		}

		int ITwainElement8.Channel2
		{
			get { return _theObject.Channel2; }
			set { _theObject.Channel2 = value; }
		}

		int ITwainElement8.Channel1
		{
			get { return _theObject.Channel1; }
			set { _theObject.Channel1 = value; }
		}

		int ITwainElement8.Index
		{
			get { return _theObject.Index; }
			set { _theObject.Index = value; }
		}

		TwainElement8 ITwainElement8.Empty
		{
			// Each read of Empty returns a fresh wrapper around the library's Empty value.
			get { return new TwainElement8(Leadtools.Twain.TwainElement8.Empty); }
		}

		#endregion
	}
}
