/*
 * Adapts a Leadtools range capability for ITwainRangeCapability, exposing its step size, limits,
 * default value and current value as typed item values. All five share the single ItemType of the
 * wrapped object. Getters wrap the raw value with that type, and setters reject a value whose type
 * differs, then convert it with Tools.GetTwainItemValue. The public constructor leaves the wrapped
 * object null, so TheObject must be set before any member is used.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[Guid("016512A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXTwain.TwainRangeCapability")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainRangeCapability : RalteRex.ObjectSafety ,ITwainRangeCapability
	{
		Leadtools.Twain.TwainRangeCapability _theObject;

		public TwainRangeCapability()
		{
		} //TwainRangeCapability

		internal TwainRangeCapability(object TheObject)
		{
			_theObject = (Leadtools.Twain.TwainRangeCapability)TheObject;
		} //TwainRangeCapability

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
				_theObject = (Leadtools.Twain.TwainRangeCapability)value;
			} //set
		} //TheObject

		ITwainItemValue ITwainRangeCapability.StepSize
		{
			get
			{
				// A new TwainItemValue is created on each read, built from the raw value and the
				// current type.
				return new TwainItemValue(_theObject.StepSize, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				// A mismatch throws before anything is written, so the stored step size is left
				// unchanged.
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

				_theObject.StepSize = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //StepSize

		ITwainItemValue ITwainRangeCapability.MaximumValue
		{
			get
			{
				return new TwainItemValue(_theObject.MaximumValue, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

				// Each bound is stored on its own, so the relation between MinimumValue and
				// MaximumValue is not checked here.
				_theObject.MaximumValue = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //MaximumValue

		ITwainItemValue ITwainRangeCapability.MinimumValue
		{
			get
			{
				return new TwainItemValue(_theObject.MinimumValue, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

				_theObject.MinimumValue = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //MinimumValue

		ITwainItemValue ITwainRangeCapability.DefaultValue
		{
			get
			{
				return new TwainItemValue(_theObject.DefaultValue, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

				_theObject.DefaultValue = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //DefaultValue

		ITwainItemValue ITwainRangeCapability.CurrentValue
		{
			get
			{
				return new TwainItemValue(_theObject.CurrentValue, (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType);
			} //get

			set
			{
				if (value.ItemType != (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType)
					throw new System.ArgumentException("Invalid item type.");

                _theObject.CurrentValue = Tools.GetTwainItemValue(value.ItemType, value);
			} //set
		} //CurrentValue

		TwainItemType ITwainRangeCapability.ItemType
		{
			get
			{
				return (VALNODEXTwainInterop.TwainItemType)_theObject.ItemType;
			} //get

			set
			{
				// When switching types, set this before the five values, since each value setter
				// checks against the type already stored here.
				_theObject.ItemType = (Leadtools.Twain.TwainItemType)value;
			} //set
		} //ItemType

	} //class

} //namespace
