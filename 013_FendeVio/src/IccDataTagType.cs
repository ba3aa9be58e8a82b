/*
 * Wraps a Leadtools ICC data tag type for COM. Its payload is an IccData that is unwrapped through
 * TheObject when the tag is built or set. Each read of the payload wraps the library's current
 * value in a new IccData. IccTagTypeBase exposes the same object as the base tag type.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.DataTag")]
	public class IccDataTagType : ObjectSafety, IIccDataTagType
	{
		#region Private properties and variables

		Leadtools.ColorConversion.IccDataTagType _theObject = null;

		#endregion

		#region Public constructors
		
		public IccDataTagType()
		{
			_theObject = new Leadtools.ColorConversion.IccDataTagType();
		}

		#endregion

		#region Internal constructors

		internal IccDataTagType(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccDataTagType)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccDataTagType)value;
			}
		}
		
		#endregion
		
		#region IIccDataTagType Members

		void IIccDataTagType.Ctor(IccData data)
		{
			// A null data argument throws NullReferenceException when TheObject is read.
			_theObject = new Leadtools.ColorConversion.IccDataTagType((Leadtools.ColorConversion.IccData)data.TheObject);
		}

		IccData IIccDataTagType.Data
		{
			get
			{
				// Returns a new wrapper on every read.
				return new IccData(_theObject.Data);
			}
			set
			{
				_theObject.Data = (Leadtools.ColorConversion.IccData)value.TheObject;
			}
		}

		string IIccDataTagType.ToString()
		{
			return _theObject.ToString();
		}

		IIccTagTypeBase IIccDataTagType.IccTagTypeBase
		{
			get
			{
				// Unlike the curve tag, there is no null check here, so a missing object becomes a
				// wrapper around null.
				return new IccTagTypeBase(TheObject);
			}
		}


		#endregion
	}
}
