/*
 * Holds one typed TWAIN item value for COM clients, with a separate field for each kind of storage
 * and an item type that records which field holds the value. The internal constructor converts an
 * incoming object into the field chosen by the type. After that, the interface properties read and
 * write every field freely, and changing ItemType later does not move the stored value.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("0165131D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXTwain.TwainItemValue")]
	public class TwainItemValue : RalteRex.ObjectSafety, ITwainItemValue
	{
		private TwainItemType _itemType;
		private short _integerValue;
		private int _longValue;
		private bool _booleanValue;
		private float _floatValue;
		private TwainFrame _frameValue;
		/// <summary>
		/// Starts as empty rather than null, so reading StringValue on a non-string item returns a
		/// string.
		/// </summary>
		private string _stringValue = String.Empty;

		public TwainItemValue()
		{
		}

		/// <summary>
		/// For example, Uint8 with a boxed byte of 200 stores 200 in the short field.
		/// Convert.ToInt16 throws OverflowException for values outside -32768 to 32767. Types with
		/// no case leave every field at its default.
		/// </summary>
		internal TwainItemValue(Object theValue, TwainItemType itemType)
		{
			_itemType = itemType;
			switch(itemType)
			{
				case TwainItemType.Int8:
				case TwainItemType.Int16:
				case TwainItemType.Uint8:
				case TwainItemType.Uint16:
					_integerValue = Convert.ToInt16(theValue);
					break;
				case TwainItemType.Bool:
					_booleanValue = Convert.ToBoolean(theValue);
					break;
				case TwainItemType.Int32:
				case TwainItemType.Uint32:
					_longValue = Convert.ToInt32(theValue);
					break;
				case TwainItemType.Fix32:
					_floatValue = Convert.ToSingle(theValue);
					break;
				case TwainItemType.Frame:
					_frameValue = new TwainFrame(theValue);
					break;
				case TwainItemType.Str32:
				case TwainItemType.Str64:
				case TwainItemType.Str128:
				case TwainItemType.Str255:
				case TwainItemType.Str1024:
				case TwainItemType.Uni512:
					_stringValue = theValue.ToString();
					break;
			}
		}
		
		#region ITwainItemValue Members

		TwainItemType ITwainItemValue.ItemType
		{
			get { return _itemType; }
			set { _itemType = value; }
		}

		short ITwainItemValue.IntegerValue
		{
			get { return _integerValue; }
			set { _integerValue = value; }
		}

		int ITwainItemValue.LongValue
		{
			get { return _longValue; }
			set { _longValue = value; }
		}

		bool ITwainItemValue.BooleanValue
		{
			get { return _booleanValue; }
			set { _booleanValue = value; }
		}

		float ITwainItemValue.FloatValue
		{
			get { return _floatValue; }
			set { _floatValue = value; }
		}

		TwainFrame ITwainItemValue.FrameValue
		{
			get { return _frameValue; }
			// Stores a new wrapper around the incoming frame's library object instead of keeping
			// the caller's wrapper.
			set { _frameValue = new TwainFrame(value.TheObject); }
		}

		string ITwainItemValue.StringValue
		{
			get { return _stringValue; }
			set { _stringValue = value; }
		}

		#endregion

	}
}
