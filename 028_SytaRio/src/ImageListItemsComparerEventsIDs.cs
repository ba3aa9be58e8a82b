/*
 * Defines a COM-visible enum holding one event ID, OnSorterCompare, at zero.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	[ComVisible(true)]
	[Guid("0165225C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ImageListItemsComparerEventsIDs 
	{
		OnSorterCompare = 0,
	};
}
