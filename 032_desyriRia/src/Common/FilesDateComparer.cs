using System;
using System.Collections.Generic;
using System.IO;

namespace de.syriRia.Common
{
	/// <summary>
	/// Sortiert Dateien nach dem Datum der letzten Änderung, die älteste zuerst.
	/// </summary>
	public class FilesDateComparer : IComparer<FileInfo>
	{
		public int Compare(FileInfo x, FileInfo y)
		{
			return x.LastWriteTimeUtc.CompareTo(y.LastWriteTimeUtc);
		}
	}
}
