namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Basic combination and/or/not for logical operatation before building queries.
	/// </summary>
	public enum CombinationConstants
	{
		/// <summary>
		/// How a pattern item is combined with the items before it; None means no combination.
		/// </summary>
		None,
		Not,
		And,
		Or,
		AndNot,
		OrNot
	}
}
