/*
 * Adapts a Leadtools TwainInformation for callers of ITwainInformation, passing each property
 * straight through to the wrapped object. The public constructor creates its own Leadtools object,
 * while the internal constructor and the TheObject setter adopt an existing one. Enum properties
 * convert by casting between the two enum types.
 */
using System;
using System.Runtime.InteropServices; 

namespace VALNODEXTwainInterop
{
	[Guid("016512A0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXTwain.TwainInfo")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainInformation : RalteRex.ObjectSafety, ITwainInformation
	{
		Leadtools.Twain.TwainInformation _theObject;

		public TwainInformation()
		{
			_theObject = new Leadtools.Twain.TwainInformation();
		} //TwainInformation

		internal TwainInformation(object TheObject)
		{
			_theObject = (Leadtools.Twain.TwainInformation)TheObject;
		} //TwainInformation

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
				_theObject = (Leadtools.Twain.TwainInformation)value;
			} //set
		} //TheObject

		TwainConditionCode ITwainInformation.ConditionCode
		{
			get
			{
				// The cast keeps the numeric value, so each condition code here corresponds to the
				// Leadtools member with the same number; the same holds for ItemType and InfoId.
				return (VALNODEXTwainInterop.TwainConditionCode)_theObject.ConditionCode;
			} //get

			set
			{
				_theObject.ConditionCode = (Leadtools.Twain.TwainConditionCode)value;
			} //set
		} //ConditionCode

		int ITwainInformation.Count
		{
			get
			{
				return _theObject.Count;
			} //get

			set
			{
				_theObject.Count = value;
			} //set
		} //Count

		TwainItemType ITwainInformation.ItemType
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

		TwainExtendedImage ITwainInformation.InfoId
		{
			get
			{
				return (VALNODEXTwainInterop.TwainExtendedImage)_theObject.InfoId;
			} //get

			set
			{
				_theObject.InfoId = (Leadtools.Twain.TwainExtendedImage)value;
			} //set

		} //InfoId

		//
		//	Methods
		//
		object ITwainInformation.GetItem(int Index, int BarcodeTextIndex)
		{
			// The result is returned as the library gives it, without a wrapper.
			return _theObject.GetItem(Index, BarcodeTextIndex);
		} //GetItem

	} //class

} //namespace
