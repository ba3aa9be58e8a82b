/*
 * Tracks one send operation as an IAsyncResult: its command ID, an optional receiver and callback,
 * the PDU and the CommandResult filled in later. Waiting code blocks on AsyncWaitHandle until
 * Signal marks it complete.
 */
using System;
using System.Threading;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
	/// <summary>
	/// Asynchrones Ergebnis eines Sendevorganges
	/// </summary>
	public class SendResult : IAsyncResult
	{
		/// <summary>
		/// Never assigned after this, so AsyncState always returns null.
		/// </summary>
		private object mState = null;
		private bool mIsCompleted = false;

		public readonly Guid CommandID = CommandBase.UndefinedCommandID;
		public readonly ReceiverBase Receiver;
		public readonly AsyncCallback AsyncCallback;
		public PDU PDU = new PDU();

		public CommandResult CommandResult;

		ManualResetEvent mWaitHandle = new ManualResetEvent(false);

		public SendResult(Guid cmdID)
			: this(cmdID, null, null)
		{
		}

		/// <summary>
		/// Resetting the receiver clears its done event. Without this, a WaitDone on it could
		/// return at once because of an earlier completion.
		/// </summary>
		public SendResult(Guid cmdID, ReceiverBase receiver, AsyncCallback asyncCallback)
		{
			Receiver = receiver;
			if (Receiver != null)
			{
				Receiver.Reset(); // Ereignis zurücksetzen, falls dies schon gefeuert wurde
			}

			AsyncCallback = asyncCallback;
			CommandID = cmdID;
		}

		#region Implementierung der IAsyncResult-Schnittstelle

		public object AsyncState
		{
			get { return mState; }
		}

		public bool CompletedSynchronously
		{
			get { return false; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get { return mWaitHandle; }
		}

		public bool IsCompleted
		{
			get { return mIsCompleted; }
		}

		/// <summary>
		/// Sets the flag before the manual-reset handle, so a thread woken by the handle sees
		/// IsCompleted as true. The class never resets the handle, so it stays signaled.
		/// </summary>
		internal void Signal()
		{
			mIsCompleted = true;
			mWaitHandle.Set();
		}

		#endregion
	}
}
