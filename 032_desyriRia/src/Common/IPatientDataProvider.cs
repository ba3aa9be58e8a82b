/*
 * Read-only patient identity fields; BirthDay is nullable, so an unknown birth date is null.
 */
using System;


namespace de.syriRia.Common
{
	public interface IPatientDataProvider : IDataProvider
	{
		string PatientID { get; }
		string Name { get; }
		string GivenName { get; }
		DateTime? BirthDay { get; }
		string Sex { get; }
	}
}
