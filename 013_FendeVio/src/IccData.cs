/*
 * Bridges a Leadtools IccData value to COM. Its byte payload is exposed through an index property
 * and resized through DataCount. Its type is converted between the COM-side and library
 * IccDataType enums by casting. Ctor builds a new library value from the bytes currently held plus
 * the given type.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	/// <summary>
	/// COM wrapper for raw ICC data with a type. The public constructor wraps the library's Empty
	/// data.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016510B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXClrConv.Data")]
	public class IccData : ObjectSafety, IIccData
	{
		#region Private properties and variables

		Leadtools.ColorConversion.IccData _theObject = Leadtools.ColorConversion.IccData.Empty;

		#endregion

		#region Public constructors
		
		public IccData()
		{
		}

		#endregion

		#region Internal constructors

		internal IccData(object theObject)
		{
			_theObject = (Leadtools.ColorConversion.IccData)theObject;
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
				_theObject = (Leadtools.ColorConversion.IccData)value;
			}
		}
		
		#endregion

		#region IIccData Members

		void IIccData.Ctor(IccDataType type)
		{
			// Only the type comes from the argument; the existing bytes carry over into the new
			// value.
			_theObject = new Leadtools.ColorConversion.IccData(_theObject.Data, (Leadtools.ColorConversion.IccDataType)type);
		}

		IccDataType IIccData.Type
		{
			get
			{
				// Enum casts map by number, not by name, so both IccDataType enums must keep
				// matching values.
				return (FendeVio.IccDataType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ColorConversion.IccDataType)value;
			}
		}

		IByteIndexProperty IIccData.Data
		{
			get
			{
				return new ByteIndexProperty(_theObject.Data);
			}
		}

		int IIccData.DataCount
		{
			get
			{
				return _theObject.Data.Length;
			}
			set
			{
				// Replaces the payload with a zero-filled array of the given length, for example
				// 16 zero bytes for 16. A negative count throws OverflowException.
				_theObject.Data = new byte[value];
			}
		}

		IccData IIccData.Empty
		{
			get
			{
				return new IccData(Leadtools.ColorConversion.IccData.Empty);
			}
		}

		string IIccData.ToString()
		{
			return _theObject.ToString();
		}


		#endregion
	}
}
