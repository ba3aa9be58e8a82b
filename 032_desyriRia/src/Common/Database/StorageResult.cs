/*
 * Carries the outcome of a storage operation: a save-changes flag, the resulting BulkData and any
 * exception; Succeeded is true only when data is present and no exception was recorded.
 */
namespace de.syriRia.Common.Database
{
	using System;

	public class StorageResult
	{
		#region Ctor
		public StorageResult()
		{
		}
		#endregion

		#region Props
		public bool SaveChanges
		{
			get { return this.mSaveChanges; }
			set { this.mSaveChanges = value; }
		}

		public BulkData Data
		{
			get { return this.mData; }
			set { this.mData = value; }
		}

		public Exception Exception
		{
			get { return this.mException; }
			set { this.mException = value; }
		}

		public bool Succeeded
		{
			get { return (Data != null) && (Exception == null); }
		}
		#endregion

		#region Fields
		private bool mSaveChanges;
		private BulkData mData;
		private Exception mException;
		#endregion
	}
}
