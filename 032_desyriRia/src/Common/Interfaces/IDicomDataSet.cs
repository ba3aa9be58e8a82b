using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// A general dataset interface to serialize and deserialize communication and/or file instance.<br></br>
	/// ATTENTION: DO NOT DERIVE FROM LEAD´S IMPLEMENTATION BECAUSE PUBLIC VIRTUAL PROPERTY IDs!!!!
	/// </summary>
	public interface IDicomDataSet : ICloneable, IDisposable
	{
		/// <summary>
		/// Writes the dataset in an open stream with defined type.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="dataSetType"></param>
		void ToStream (Stream stream, DataSetType dataSetType);
	}
}
