/*
 * Adapts a Leadtools TwainMemoryData block for ITwainMemoryData, exposing its bytes through an
 * indexed view and passing Length and Flags straight through. The public constructor leaves the
 * wrapped object null, so TheObject must be set before the members are used.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[Guid("0165123B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[ProgId("VALNODEXTwain.TwainMemoryData")]
	[ClassInterface(ClassInterfaceType.None)]
public class TwainMemoryData : RalteRex.ObjectSafety, ITwainMemoryData
	{
		Leadtools.Twain.TwainMemoryData _theObject;

		public TwainMemoryData()
		{
		} //TwainMemoryData

		internal TwainMemoryData(object TheObject)
		{
			_theObject = (Leadtools.Twain.TwainMemoryData)TheObject;
		} //TwainMemoryData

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
				_theObject = (Leadtools.Twain.TwainMemoryData)value;
			} //set
		} //TheObject

		IByteIndexProperty ITwainMemoryData.Data
		{
			get
			{
				try
				{
					// The view receives the block's pointer and its Length at the moment it is
					// built, since Length is passed as an int value. Only ArgumentException is
					// caught here; other exceptions pass through unchanged.
					return new ByteIndexProperty((System.IntPtr)_theObject.Data, _theObject.Length);
				}
				catch (ArgumentException Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //get
		} //Data

		int ITwainMemoryData.Length
		{
			get
			{
				return _theObject.Length;
			} //get

			set
			{
				_theObject.Length = value;
			} //set
		} //Length

		TwainMemoryDataFlags ITwainMemoryData.Flags
		{
			get
			{
				return (VALNODEXTwainInterop.TwainMemoryDataFlags)_theObject.Flags;
			} //get

			set
			{
				_theObject.Flags = (Leadtools.Twain.TwainMemoryDataFlags)value;
			} //set
		} //Flags

		TwainMemoryData ITwainMemoryData.Empty
		{
			get
			{
				return new TwainMemoryData(Leadtools.Twain.TwainMemoryData.Empty);
			} //get
		} //Empty

	} //TwainMemoryData

} //namespace
