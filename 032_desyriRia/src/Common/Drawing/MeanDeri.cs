/*
 * Holds an optional mean and standard deviation pair; the parameterless constructor and
 * GetEmptyValue leave both unset.
 */
using System;

namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Storing values for Mean (Mittelwert) and StdDerivation (Standardabweichung)
	/// </summary>
	public class MeanDeri
	{
		private double? mMeanValue;
		private double? mStdDerivation;

		public MeanDeri()
		{
		}

		public MeanDeri(Double mean, Double deri )
		{
			mMeanValue = mean;
			mStdDerivation = deri;
		}

		public Double MeanValue
		{
			// Reading Value of an unset nullable throws InvalidOperationException, so check
			// HasValue before using either getter.
			get { return mMeanValue.Value; }
		}

		public Double StdDerivation
		{
			get { return mStdDerivation.Value; }
		}

		public Boolean HasValue
		{
			// True only when both parts are set, which only the two-argument constructor does.
			get { return mMeanValue.HasValue && mStdDerivation.HasValue; }
		}

		public static MeanDeri GetEmptyValue()
		{
			return new MeanDeri();
		}
	}
}
