/*
 * Adapts a Leadtools single-value capability for ITwainOneValueCapability, pairing the value with
 * its item type. Reading Value wraps it with the current ItemType, and writing converts it through
 * Tools.GetTwainItemValue. The public constructor leaves the wrapped object null, so TheObject
 * must be set first.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[Guid("016512A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXTwain.TwainOneValueCapability")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainOneValueCapability : RalteRex.ObjectSafety, ITwainOneValueCapability
	{
		Leadtools.Twain.TwainOneValueCapability _theObject;

		public TwainOneValueCapability()
		{
		} //TwainOneValueCapability

		internal TwainOneValueCapability(object TheObject)
		{
			_theObject = (Leadtools.Twain.TwainOneValueCapability)TheObject;
		} //TwainOneValueCapability

		//
		//	InteropInterface
		//
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			} //get

			internal set
			{
				_theObject = (Leadtools.Twain.TwainOneValueCapability)value;
			} //set
		} //TheObject

		ITwainItemValue ITwainOneValueCapability.Value
		{
			get
			{
				return new TwainItemValue(_theObject.Value, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				// The incoming value must match the capability's type, so when the type changes,
				// ItemType has to be set before Value. A mismatch throws before anything is
				// stored.
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

				_theObject.Value = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //Value

		TwainItemType ITwainOneValueCapability.ItemType
		{
			get
			{
				return (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType;
			} //get

			set
			{
				_theObject.ItemType = (Leadtools.Twain.TwainItemType)value;
			} //set
		} //ItemType

	} //class

} //namespace
