/*
 * Wraps a Leadtools ICC date-time tag type for COM. Its payload is an IccDateTime that is
 * unwrapped through TheObject when the tag is built or assigned. The payload is rewrapped in a new
 * IccDateTime on each read.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.DateTimeTag")]
	public class IccDateTimeTagType : ObjectSafety, IIccDateTimeTagType
	{
		#region Private properties and variables

		Leadtools.ColorConversion.IccDateTimeTagType _theObject = null;

		#endregion

		#region Public constructors
		
		public IccDateTimeTagType()
		{
			// The public constructor creates a library tag immediately, so the DateTime property
			// can be used without calling Ctor.
			_theObject = new Leadtools.ColorConversion.IccDateTimeTagType();
		}

		#endregion

		#region Internal constructors

		internal IccDateTimeTagType(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccDateTimeTagType)theObject;
		}

		#endregion

		#region Public properties

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ColorConversion.IccDateTimeTagType)value;
			}
		}
		
		#endregion
		
		#region IIccDateTimeTagType Members

		void IIccDateTimeTagType.Ctor(IccDateTime dateTime)
		{
			// A null dateTime throws NullReferenceException when TheObject is read.
			_theObject = new Leadtools.ColorConversion.IccDateTimeTagType((Leadtools.ColorConversion.IccDateTime)dateTime.TheObject);
		}

		IccDateTime IIccDateTimeTagType.DateTime
		{
			get
			{
				// Each read creates a new wrapper.
				return new IccDateTime(_theObject.DateTime);
			}
			set
			{
				_theObject.DateTime = (Leadtools.ColorConversion.IccDateTime)value.TheObject;
			}
		}

		string IIccDateTimeTagType.ToString()
		{
			return _theObject.ToString();
		}

		#endregion
	}
}
