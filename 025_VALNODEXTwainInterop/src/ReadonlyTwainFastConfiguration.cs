/*
 * Exposes a Leadtools collection of fast scan configurations through a read-only indexer and a
 * CopyTo, with no setter or CopyFrom. Each read wraps the stored item in a new
 * TwainFastConfiguration. Any failure is rethrown as an ArgumentException that carries only the
 * original message, so the original exception type and stack are lost.
 */
using System;
using RalteRex;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
	[ComVisible(false)]
	[ProgId("RalteRex.ReadonlyTwainFastConfig")]
	[Guid("01651239-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
public class ReadonlyTwainFastConfiguration : IReadonlyTwainFastConfigurationInterface
	{
		Leadtools.RasterCollection<Leadtools.Twain.TwainFastConfiguration> _twainFastConfig;

		public ReadonlyTwainFastConfiguration(Leadtools.RasterCollection<Leadtools.Twain.TwainFastConfiguration> twainFastConfig)
		{
			_twainFastConfig = twainFastConfig;
		} //ReadonlyTwainFastConfiguration

		//
		//	Default Property
		//     
		public TwainFastConfiguration this[int Index]
		{
			get
			{
				try
				{
					// A new wrapper is built on every read, so two reads of the same index return
					// different wrapper objects.
					return new TwainFastConfiguration(_twainFastConfig[Index]);
				}
				catch (Exception Exception)
				{
					throw new System.ArgumentException(Exception.Message);
				}
			} //get
		} //this

		void IReadonlyTwainFastConfigurationInterface.CopyTo(ref ITwainFastConfiguration[] Destination, int SourceIndex, int DestinationIndex, int Length)
		{
			try
			{
				int i = DestinationIndex;

				// Length is a count of source items. With SourceIndex 1
				// and Length 2, items 1 and 2 are copied.
				for (int j = SourceIndex; j < SourceIndex + Length; j++)
				{
					// If a read or write fails partway, the Destination slots already filled keep
					// their new values.
					Destination[i] = new TwainFastConfiguration(_twainFastConfig[j]);
					i++;
				}
			}
			catch (Exception Exception)
			{
				throw new System.ArgumentException(Exception.Message);
			}
		} //CopyTo

	} //class

} //namespace
