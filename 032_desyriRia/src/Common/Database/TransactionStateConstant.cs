namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Zustände einer Transaktion.
	/// </summary>
	public enum TransactionStateConstant
	{
		/// <summary>
		/// Open is 0, so a default-initialised value reads as an open transaction.
		/// </summary>
		Open = 0,
		Comitted = 1,
		Aborted = 2
	}
}
