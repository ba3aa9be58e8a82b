/*
 * Picks the typed property of an ITwainItemValue that holds the value for a given item type and
 * returns it boxed as an object. For example, Uint8 and Int16 both read IntegerValue, Int32 reads
 * LongValue, and Frame yields the frame's wrapped library object.
 */
using System;

namespace VALNODEXTwainInterop
{
	class Tools
	{
		internal static Object GetTwainItemValue(TwainItemType itemType, ITwainItemValue value)
		{
			switch(itemType)
			{
				case TwainItemType.Int8:
				case TwainItemType.Int16:
				case TwainItemType.Uint8:
				case TwainItemType.Uint16:
					return value.IntegerValue;
				case TwainItemType.Bool:
					return value.BooleanValue;
				case TwainItemType.Int32:
				case TwainItemType.Uint32:
					return value.LongValue;
				case TwainItemType.Fix32:
					return value.FloatValue;
				case TwainItemType.Frame:
					return value.FrameValue.TheObject;
				case TwainItemType.Str32:
				case TwainItemType.Str64:
				case TwainItemType.Str128:
				case TwainItemType.Str255:
				case TwainItemType.Str1024:
				case TwainItemType.Uni512:
					return value.StringValue;
				default:
					// Item types with no case here yield null.
					return null;
			}
		}
	}
}
