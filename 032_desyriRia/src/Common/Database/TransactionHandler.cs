/*
 * Adapts ITransactionHandler to three overridable hooks, each a no-op by default. An exception
 * thrown in OnPreCommit is logged and returned, which makes Transaction cancel the commit.
 * Exceptions in OnRollback and OnPostCommit are only logged, so the caller's loop over handlers
 * continues.
 */
namespace de.syriRia.Common.Database
{

	using System;
	using syriRia.Diagnostics;

	public abstract class TransactionHandler : ITransactionHandler
	{

		public void Abort(Transaction dbState)
		{
			try
			{
				OnRollback(dbState);
			}
			catch (Exception exc)
			{
				Verboser.WriteLineError(exc);
			}
		}

		public Exception PreCommit(Transaction dbState)
		{
			Exception exc = null;
			try
			{
				exc = OnPreCommit(dbState);
			}
			catch (Exception e)
			{
				Verboser.WriteLineError(e);
				exc = e;
			}
			return exc;
		}

		public void PostCommit(Transaction dbState)
		{
			try
			{
				OnPostCommit(dbState);
			}
			catch (Exception exc)
			{
				Verboser.WriteLineError(exc);
			}
		}

		protected virtual void OnRollback(Transaction dbState)
		{
		}

		protected virtual Exception OnPreCommit(Transaction dbState)
		{
			return null;
		}

		protected virtual void OnPostCommit(Transaction dbState)
		{
		}
	}
}
