/*
 * Holds one open database connection and a CommittableTransaction that the connection is enlisted
 * in, so commands run through DbProvider on Connection take part in it. The constructors open the
 * connection and start the first transaction. Complete commits and closes, Flush commits and
 * starts a fresh transaction on the same connection, and Dispose aborts whatever was not
 * committed. Registered ITransactionHandler objects are called before commit, after commit or on
 * abort, and are cleared once the transaction ends. A ManualResetEvent and a state field let other
 * threads wait for the outcome.
 */
namespace de.syriRia.Common.Database
{
	using System;
	using System.Data.Common;
	using System.Globalization;
	using System.Threading;
	using System.Transactions;
	using de.syriRia.Common;
	using syriRia.Diagnostics;
	using System.Collections.Generic;

	public class Transaction : IDisposable, IStopwatchState
	{    
		#region Fields
		/// <summary>
		/// Shared by all instances and incremented with Interlocked, so transaction numbers are
		/// unique within the process, and the first transaction gets 1.
		/// </summary>
		private static long mTransactionCounter;
		private string mOriginator;
		private long mTransactionNumber;		
		private int mThreadId;
		private DbConnection mDbConnection;
		private TransactionOptions mTransactionOptions;
		private CommittableTransaction mTransaction;

		private List<ITransactionHandler> mTransactionHandler = new List<ITransactionHandler>();
		private bool mCommited = false;

		private IDomainState mDomainState;
		/// <summary>
		/// Set once the current transaction is committed or aborted and reset by NewTransaction, so
		/// waiters block only while a transaction is open.
		/// </summary>
		private ManualResetEvent mTransactionFinished = new ManualResetEvent(false);
		private TransactionStateConstant mTransactionState;
		private bool mSharedTransaction = false;
		private Stack<IStopwatch> mStopwatches;
		#endregion
		#region Ctor
		protected Transaction(IDomainState domainState, System.Transactions.IsolationLevel isolationLevel)
			: this(domainState.DbProvider, isolationLevel)
		{
			mDomainState = domainState;
		}

		protected Transaction(IDomainState domainState, string originator, System.Transactions.IsolationLevel isolationLevel)
			: this(domainState.DbProvider, isolationLevel)
		{
			mDomainState = domainState;
			mOriginator = originator;			
		}

		/// <summary>
		/// Opens the connection first because NewTransaction enlists it. The isolation level kept
		/// in mTransactionOptions is reused for every transaction that Flush starts.
		/// </summary>
		protected Transaction(DbProvider dbProvider, System.Transactions.IsolationLevel isolationLevel)
		{
			mTransactionOptions = new TransactionOptions();
			mTransactionOptions.IsolationLevel = isolationLevel;
			NewConnection(dbProvider);
			NewTransaction();
		}
		#endregion

		#region Props		
		public long TransactionNumber
		{
			get { return mTransactionNumber; }
		}

		public virtual IDomainState DomainState
		{
			get { return mDomainState; }
		}

		public DbConnection Connection
		{
			get 
			{ 
				return this.mDbConnection; 
			}
		}

		public string Originator
		{
			get { return mOriginator; } 
		}

		/// <summary>
		/// True from construction until Complete or Dispose. After Flush both a connection and a
		/// new transaction exist, so it stays true.
		/// </summary>
		public bool IsValid
		{
			get { return ((mDbConnection != null) && (mTransaction != null)); }
		}
		public bool SharedTransaction
		{
			get { return mSharedTransaction; }
			set { mSharedTransaction = value; }
		}
		#endregion

        #region Methods
        /// <summary>
        /// A timeout of -1 waits indefinitely. If the wait times out, the method still returns the
        /// current state, which is then Open.
        /// </summary>
        public TransactionStateConstant WaitUntilFinished(int timout)
		{
			// Wenn die Transaktion noch nicht abgeschlossenen ist dann warten bis sie abgeschlossen ist
			// sonst direkt beenden			
			mTransactionFinished.WaitOne(timout, false);
			return mTransactionState;
		}

		public TransactionStateConstant WaitUntilFinished()
		{					
			return WaitUntilFinished(-1);
		}

		/// <summary>
		/// Commits and then closes the connection, and mCommited is set, so a later Dispose runs no
		/// rollback handlers. If a pre-commit handler returns an exception, it is thrown before
		/// DoClose and the connection stays open for Dispose.
		/// </summary>
		public virtual void Complete()
		{
			DoComplete();			
			DoClose();
		}

        /// <summary>
        /// Macht einen mehrschrittigen Complete (mit PreCommit und PostCommit Nachbehandlung), ohne
        /// das bestehende DbConnection Objekt zu schließen!
        /// </summary>
		public void Flush()
		{
			// After Complete there is no live transaction, so nothing happens and no transaction
			// is started on a closed connection.
			if (mTransaction != null)
			{
				DoComplete();
				Verboser.WriteLineInfo("SQL", string.Format("### TRNSACTION FLUSHED {0}", mTransactionNumber));
				NewTransaction();
			}
		}

		/// <summary>
		/// A handler stays registered only until the current transaction commits or aborts, so one
		/// registered before Flush does not see the next transaction.
		/// </summary>
		public void RegisterTransactionHandler(ITransactionHandler handler)
		{
			mTransactionHandler.Add(handler);
		}

		/// <summary>
		/// Erzeugt eine neue Connection
		/// </summary>
		/// <param name="dbProvider"></param>
		public void NewConnection(DbProvider dbProvider)
		{
			this.mThreadId = Thread.CurrentThread.ManagedThreadId;
			this.mDbConnection = dbProvider.CreateConnection();
			this.mDbConnection.Open();
		}

		/// <summary>
		/// Erzeugt eine neue Transaction
		/// </summary>
		public void NewTransaction()
		{
			// The connection must already be open; enlisting it puts every later command on it
			// inside this transaction.
			mTransaction = new CommittableTransaction(mTransactionOptions);
			mDbConnection.EnlistTransaction(mTransaction);

			if (mTransactionFinished == null)
			{
				mTransactionFinished = new ManualResetEvent(false);
			}
			else
			{
				mTransactionFinished.Reset();
			}
			mTransactionState = TransactionStateConstant.Open;
			mCommited = false;
			// Each new transaction, including one started by Flush, takes a fresh number.
			this.mTransactionNumber = Interlocked.Increment(ref mTransactionCounter);            
           
            Verboser.WriteLineInfo("SQL", string.Format(CultureInfo.CurrentCulture, "### NEW TRNSACTION {0}", mTransactionNumber));
		}


		#region Private Helpers
		private void DoClose()
		{
			if (mDbConnection != null)
			{
				mDbConnection.Close();
				mDbConnection.Dispose();
				mDbConnection = null;
			}			
		}

		private void DoComplete()
		{
			if (mTransaction != null)
			{				
				// A handler's exception is thrown before Commit, so the transaction and its
				// handlers remain and a following Dispose aborts them.
				Exception exc = PreCommit();
				if (exc != null)
					throw exc;
				mTransaction.Commit();				
				mTransaction.Dispose();
				mTransaction = null;
				mCommited = true;			
				PostCommit();
			}
		}

		private Exception PreCommit()
		{			
			// Stops at the first handler that returns an exception; later handlers are not asked.
			foreach (ITransactionHandler th in mTransactionHandler)
			{
				Exception exc = th.PreCommit(this);	
				if (exc != null)
					return exc;				
			}
			return null;
		}
		
		private void PostCommit()
		{			
			try
			{				
				foreach (ITransactionHandler th in mTransactionHandler)
				{
					th.PostCommit(this);
				}
				// The list is cleared only if every PostCommit call returns normally; the finally
				// block still marks the state Comitted and releases waiters either way.
				mTransactionHandler.Clear();
			}
			finally
			{
				mTransactionState = TransactionStateConstant.Comitted;
				mTransactionFinished.Set();
				Verboser.WriteLineInfo("SQL", string.Format(CultureInfo.CurrentCulture, "### TRANSACTION COMMITED {0}", mTransactionNumber));
			}			
		}

		private void Rollback()
		{
			try
			{				
				// Exceptions from Abort handlers are swallowed so that the state always becomes
				// Aborted and waiters are released.
				foreach (ITransactionHandler th in mTransactionHandler)
				{
					th.Abort(this);
				}
				mTransactionHandler.Clear();
			}
			catch
			{
			}
			finally
			{
				mTransactionState = TransactionStateConstant.Aborted;
				mTransactionFinished.Set();
				Verboser.WriteLineInfo("SQL", string.Format(CultureInfo.CurrentCulture, "### TRANSACTION ABORTED {0}", mTransactionNumber));			
			}
		}
		#endregion
		#endregion

		#region IDisposable Member

		/// <summary>
		/// Disposing an uncommitted CommittableTransaction rolls it back. That and closing the
		/// connection both happen before the Abort handlers run, so Connection is already null when
		/// they are called.
		/// </summary>
		public virtual void Dispose()
		{
			if (mTransaction != null)
			{
				mTransaction.Dispose();
				mTransaction = null;
			}
			if (mDbConnection != null)
			{
				mDbConnection.Close();
				mDbConnection.Dispose();
				mDbConnection = null;
			}
			// Dispose skips the rollback handlers only if the current transaction was committed;
			// NewTransaction resets the flag, so a transaction abandoned after Flush is aborted.
			if (mCommited == false)
			{
				Rollback();
			}
			if (mTransactionFinished != null)
			{
				mTransactionFinished.Close();
				mTransactionFinished = null;
			}			
		}

		#endregion

		#region IStopwatchState Member

		/// <summary>
		/// Created lazily on first access.
		/// </summary>
		public Stack<IStopwatch> Stopwatches
		{
			get 
			{ 
				if (mStopwatches == null)
					mStopwatches = new Stack<IStopwatch>();

				return mStopwatches;
			}
		}

		public void IndentAndReport(string description)
		{
		}

        public void UnindentAndReport(string description)
		{
		}

        public void Report(string description)
		{
		}
        
		#endregion
	}
}
