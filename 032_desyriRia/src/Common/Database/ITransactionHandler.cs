using System;

namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Bereitstellung von Transaktional erforderlichen Verfahren.
	/// </summary>
	public interface ITransactionHandler
	{
		/// <summary>
		/// Abort, PreCommit and PostCommit all take the same Transaction. PreCommit reports a
		/// failure by returning an Exception rather than throwing it.
		/// </summary>
		void Abort (Transaction dbState);
		Exception PreCommit (Transaction dbState);
		void PostCommit (Transaction dbState);
	}
}
