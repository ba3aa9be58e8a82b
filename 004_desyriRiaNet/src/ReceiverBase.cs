using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using de.syriRia.Diagnostics;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
	/// <summary>
	/// Basisklasse für Nachrichtenempfänger, die über den ReceiverManager verwaltet werden sollen.
	/// </summary>
	/// <returns>Nachrichtenempfänger</returns>
	/// <remarks>
	/// Mit 'WaitDone' auf die Bearbeitung des Ergebnisses warten.
	/// </remarks>
	public class ReceiverBase : ICommandReceiver, IDisposable
	{
		private delegate void MessageHandler( CommandEventArgs e );
		private delegate void DoneHandler( CommandEventArgs e );

		private ReceiverBase.MessageHandler mMessageCallback;
		private ReceiverBase.DoneHandler mDoneCallback;

		/// <summary>
		/// Events queued by MessageSync are handled one at a time on the BackgroundWorker. DoneSync
		/// later waits for the queue to drain and then sets mDone for WaitDone.
		/// </summary>
		private List<CommandEvent> mEventQueue = new List<CommandEvent>();
		private BackgroundWorker mWorker = new BackgroundWorker();

		private ManualResetEvent mDone = new ManualResetEvent(false);
		private ManualResetEvent mItemQueued = new ManualResetEvent(false);
		private ManualResetEvent mExit = new ManualResetEvent(false);
		/// <summary>
		/// Counts events taken in by MessageSync that are not yet handled or dropped. WaitDoneAsync
		/// waits for it to reach zero.
		/// </summary>
		private long mPendingCounter;

		bool mCanHandleMultiEvent;

		public object UserData;
		public AsyncCallback Callback;

		#region Construction / Destruction
		/// <summary>
		/// Initialisiert die ReceiverBase Instanz
		/// </summary>
		public ReceiverBase()
			: this(false)
		{
		}

		List<Type> mCanDropTypes = new List<Type>();

		public ReceiverBase(bool canHandleMultiEvent)
		{
			mCanHandleMultiEvent = canHandleMultiEvent;

			mMessageCallback = new MessageHandler(OnMessageAsync);
			mDoneCallback = new DoneHandler(WaitDoneAsync);
			mWorker.WorkerSupportsCancellation = true;
			mWorker.DoWork += new DoWorkEventHandler(mWorker_DoWork);
		}
		#endregion

		/// <summary>
		/// Wann kann ein Multi-Ereigniss verarbeitet werden?
		/// Wenn nicht, dann werden die Ereignise in die übergeordneten Ereignisse aufgedröselt
		/// </summary>
		public bool CanHandleMultiEvent
		{
			get { return mCanHandleMultiEvent; }
			set { mCanHandleMultiEvent = value; }
		}

		/// <summary>
		/// Adding a type twice has no effect.
		/// </summary>
		public void CanDrop(Type type)
		{
			if(!mCanDropTypes.Contains(type))
			{
				mCanDropTypes.Add(type);
			}
		}

		#region Asynchrone Events

		void mWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Trace.WriteLine("Reciever::DoWork");

			// The loop runs only while the signalled handle is mItemQueued, index 1. WaitAny
			// returns the lowest signalled index, so mExit from Dispose, or mDone, ends the loop
			// even with items queued.
			while(!mWorker.CancellationPending && WaitHandle.WaitAny(new WaitHandle[] { mExit, mItemQueued, mDone }) == 1)
			{
				CommandEvent evt = null;
				lock(mEventQueue)
				{
					if(mEventQueue.Count > 0)
					{
						evt = mEventQueue[0];
						mEventQueue.RemoveAt(0);
					}
					else
					{
						// Reset inside the lock, so an Add, which sets the event under the same
						// lock, cannot be lost.
						mItemQueued.Reset();
					}
				}

				if(evt != null)
				{
					OnMessageAsync(new CommandEventArgs(evt));
					// The counter drops only after the handlers return, so WaitDoneAsync cannot
					// finish while an event is still being handled.
					EndMessageAsync(null);
				}
			}

			Trace.WriteLine("Reciever::DoWork done.");
		}

		/// <summary>
		/// Initialisiert den Nachrichtenempfänger
		/// </summary>
		/// <param name="parameters">Parameterliste</param>
		public virtual void Init( params object [] parameters )
		{
		}

		/// <summary>
		/// Setzt den Nachrichtenempfänger zurück
		/// </summary>
		/// <param name="parameters">Parameterliste</param>
		public virtual void Reset( params object [] parameters )
		{
		}

		/// <summary>
		/// Initialisiert die Abbruchanforderung
		/// </summary>
		public virtual void Cancel()
		{
		}

		protected virtual void OnMessageAsync(CommandEventArgs e)
		{
			if (MessageAsyncEvent != null)
			{
				MessageAsyncEvent(this, e);
			}
		}

		protected virtual void OnDoneAsync(CommandEventArgs e)
		{
			if (DoneAsyncEvent != null)
			{
				DoneAsyncEvent(this, e);
			}
			mDone.Set();
		}

		protected virtual void OnMessageSync(CommandEventArgs e)
		{
			if (MessageSyncEvent != null)
			{
				MessageSyncEvent(this, e);
			}
		}

		protected virtual void OnDoneSync(CommandEventArgs e)
		{
			if (DoneSyncEvent != null)
			{
				DoneSyncEvent(this, e);
			}
		}

		private void MessageSync(MultiCommandEvent multi)
		{
			foreach(CommandEvent evt in multi.EventList)
			{
				MessageSync(evt);

				Thread.Sleep(0);
			}
		}

		/// <summary>
		/// Definition für eingehenden Nachrichten.
		/// </summary>
		internal void MessageSync(CommandEvent evt)
		{
			// Multi-events are split into their single events unless this receiver takes them
			// whole. Each part is then counted and queued on its own.
			if(evt is MultiCommandEvent)
			{
				if(!CanHandleMultiEvent)
				{
					MessageSync(evt as MultiCommandEvent);
					return;
				}
			}

			// Counted before the drop check, so a dropped event is uncounted again through
			// EndMessageAsync.
			Interlocked.Increment(ref mPendingCounter);

			lock(mEventQueue)
			{
				bool couldDrop = false;

				// For a type registered with CanDrop, a new event is dropped while one of the same
				// type is still queued. Only the older one stays.
				if (mCanDropTypes.Contains(evt.GetType()))
				{
					for (int i = mEventQueue.Count - 1; i >= 0; i--)
					{
						if (mEventQueue[i].GetType() == evt.GetType())
						{
							couldDrop = true;
						}
					}
				}

				if(!couldDrop)
				{
					mEventQueue.Add(evt);
					mItemQueued.Set();

					// Restarts the worker once it has left its loop. IsBusy is checked under the
					// queue lock.
					if (!mWorker.IsBusy)
					{
						mWorker.RunWorkerAsync();
					}
				}
				else
				{
					EndMessageAsync(null);
				}
			}

			// Sync handlers see every event, dropped ones included, on the caller's thread.
			OnMessageSync(new CommandEventArgs(evt)); // Event ausloesen
		}

		/// <summary>
		/// Vermindert den Zähler der ausstehenden Nachrichten
		/// </summary>
		/// <param name="asyncResult">Das asynchrone Ergebnis</param>
		private void EndMessageAsync( IAsyncResult asyncResult )
		{
			Interlocked.Decrement( ref mPendingCounter );
		}

		/// <summary>
		/// Definiert, dass synchrone Ereignisse nun beendet sind.
		/// </summary>
		/// <param name="result">Das Ergebnis des Ereignisses</param>
		public virtual void DoneSync( CommandResult result)
		{
			// The delegate's BeginInvoke runs WaitDoneAsync on a thread-pool thread, so the caller
			// is not blocked while the queue drains.
			mDoneCallback.BeginInvoke(new CommandEventArgs(result), null, null);
			OnDoneSync(new CommandEventArgs(result)); // Event ausloesen
		}

		private void WaitDoneAsync(CommandEventArgs e)
		{
			// Waits only while the worker is still running. If it has already stopped, any events
			// still counted are not waited for.
			while (Interlocked.Read(ref mPendingCounter) > 0 && mWorker.IsBusy)
			{
				// Wait till queue is empty!
				Thread.Sleep(0);
			}
			
			mWorker.CancelAsync();
			OnDoneAsync(e); // Event ausloesen
		}
		#endregion

		#region Warten auf Antwort
		/// <summary>
		/// Setzt den Nachrichtenempfänger zurück
		/// </summary>
		public void Reset()
		{
			// Clears mDone so the next WaitDone blocks until the following result. SendResult
			// calls this on its receiver.
			mDone.Reset();
		}

		/// <summary>
		/// Wartet auf Empfang der Antwort
		/// </summary>
		public void WaitDone()
		{
			mDone.WaitOne();
		}
		#endregion

		#region Implementierung der IDisposable-Schnittstelle

		/// <summary>
		/// Gibt den Nachrichtenempfänger frei
		/// </summary>
		public virtual void Dispose()
		{
            // Signals mExit, which ends the worker loop at its next wait.
            mExit.Set();
		}
		#endregion

		// Ausgabe Ereignisse
		public event EventHandler<CommandEventArgs> MessageSyncEvent;
		public event EventHandler<CommandEventArgs> DoneSyncEvent;
		public event EventHandler<CommandEventArgs> MessageAsyncEvent;
		public event EventHandler<CommandEventArgs> DoneAsyncEvent;
	}
}
