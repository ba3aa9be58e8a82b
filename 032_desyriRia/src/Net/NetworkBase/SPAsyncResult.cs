using System;
using System.Threading;

namespace de.syriRia.Net
{
	/// <summary>
	/// Bestätigung des Dienstes für eine Verbindungsanfrage (A-ASSOCIATE-Confirmation)
	/// </summary>
	public class AConfirmation
	{
		public enum ResultCodeConstants
		{
			ACCEPTED = 0,
			REJECTED = 1,
			ABORTED = 2,
		}

		public readonly ResultCodeConstants ResultCode;

		public AConfirmation(ResultCodeConstants resultCode)
		{
			ResultCode = resultCode;
		}
	}

	/// <summary>
	/// Asynchrones Ergebnis einer Verbindungsanfrage; wird mit der Antwort der Gegenseite
	/// (angenommen, abgelehnt) oder beim Verbindungsabbruch abgeschlossen.
	/// </summary>
	public class SPAsyncResult : IAsyncResult
	{
		private ManualResetEvent mWaitHandle = new ManualResetEvent(false);
		private AConfirmation mResult;

		public AConfirmation Result
		{
			get { return mResult; }
		}

		public object AsyncState
		{
			get { return null; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get { return mWaitHandle; }
		}

		public bool CompletedSynchronously
		{
			get { return false; }
		}

		public bool IsCompleted
		{
			get { return mResult != null; }
		}

		internal void Complete(AConfirmation.ResultCodeConstants resultCode)
		{
			if (mResult == null)
			{
				mResult = new AConfirmation(resultCode);
				mWaitHandle.Set();
			}
		}
	}
}
