/*
 * Common instance data: nullable creation date, time and number, creator UID, plus SOP instance
 * and class UIDs.
 */
using System;

namespace de.syriRia.Common
{
	public interface ISOPCommonDataProvider : IDataProvider
	{
		DateTime? InstanceCreationDate { get; }
		TimeSpan? InstanceCreationTime { get; }
		string InstanceCreatorUID { get; }

		int? InstanceNumber { get; }

		string SOPInstanceUID { get; }
		string SOPClassUID { get; }
	}
}
