using System;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// This interface describes the properties for comparing patients.
	/// </summary>
	public interface IComparePatientSetting : ICloneable
	{
		/// <summary>
		/// Gets or sets the check patient action.
		/// </summary>
		/// <value>The check patient action.</value>
		CheckPatientAction CheckPatientAction { get; set; }

		/// <summary>
		/// Gets or sets the compare flags.
		/// </summary>
		/// <value>The compare flags.</value>
		ComparePatientFlags CompareFlags { get; set; } 
	}
}
