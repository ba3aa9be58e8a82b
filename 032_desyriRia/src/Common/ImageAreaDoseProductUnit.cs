namespace de.syriRia.Common
{
	/// <summary>
	/// Einheit des Flächendosisprodukts
	/// </summary>
	public enum ImageAreaDoseProductUnit
	{
		/// <summary>
		/// The unit must be carried with the value; 1 Gy·cm² equals 10 dGy·cm², 100 cGy·cm² and
		/// 1000 mGy·cm².
		/// </summary>
		Gy_cm2,
		dGy_cm2,
		cGy_cm2,
		mGy_cm2,
		muGy_m2
	}
}
