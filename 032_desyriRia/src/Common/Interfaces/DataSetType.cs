using System;
using System.IO;

using de.syriRia.Common.Drawing;
using de.syriRia.Common.IO;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Type of dataset of one instance.
	/// </summary>
	public enum DataSetType : int
	{
		/// <summary>
		/// Communication dataset like writen by a sender. 
		/// </summary>
		DicomCommuncation = 0,
		/// <summary>
		/// File dataset like written to a file from a sender.
		/// </summary>
		File = 0x2,
		/// <summary>
		/// Media storage directory structure.
		/// </summary>
		DicomDir = 0x4,
		/// <summary>
		/// No DICOM standard dataset!
		/// </summary>
		General = 0x8
	}
}
