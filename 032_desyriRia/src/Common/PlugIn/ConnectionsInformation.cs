/*
 * Keeps one process-wide in-memory DataTable of open patients, each row naming the domain, machine
 * name, process id and patient id that holds it. A static constructor builds the table before any
 * member runs. Registration adds rows, and unregistration deletes one row or all rows of a domain
 * and host; lookups go through DataTable.Select filter strings. Public methods lock on the table
 * itself, so reads and changes from different threads do not interleave.
 */
using System;
using System.Data;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.PlugIn
{

	public static class ConnectionsInformation
	{
		private static DataTable mPatientRegistryDT;
		private static object PatientRegistrySyncRoot;

		static ConnectionsInformation()
		{
			PatientRegistrySyncRoot = new object();
			CreatePatientRegistryDT();
		}

		private static DataTable PatientRegistryDT
		{
			set
			{
				mPatientRegistryDT = value;
            }
			get
			{
				return mPatientRegistryDT;
            }
		}

		private static void CreatePatientRegistryDT()
		{
			mPatientRegistryDT = new DataTable("OpenPatients");
			// The Key column numbers rows 1, 2, 3… by itself and is the primary key, so added rows
			// never set it.
			DataColumn colKey = mPatientRegistryDT.Columns.Add("Key", typeof(Int32));
			colKey.AutoIncrement = true;
			colKey.AutoIncrementSeed = 1;
			colKey.AutoIncrementStep = 1;
			colKey.AllowDBNull = false;
			colKey.Unique = true;

			DataColumn dataColumn = mPatientRegistryDT.Columns.Add("Domain", typeof(String));
			dataColumn.AllowDBNull = false;
			dataColumn.Unique = false;

            DataColumn dataColumn1 = mPatientRegistryDT.Columns.Add("MachineName", typeof(String));
			dataColumn1.AllowDBNull = false;
			dataColumn1.Unique = false;

			DataColumn dataColumn2 = mPatientRegistryDT.Columns.Add("ProcessId", typeof(Int32));
			dataColumn2.AllowDBNull = false;
			dataColumn2.Unique = false;

			DataColumn dataColumn3 = mPatientRegistryDT.Columns.Add("PatientId", typeof(Int32));
			dataColumn3.AllowDBNull = false;
			dataColumn3.Unique = false;

			mPatientRegistryDT.PrimaryKey = new DataColumn[] { colKey };
		}

		/// <summary>
		/// Doubles single quotes so a value such as a'b becomes a''b and stays inside its quoted
		/// literal in the Select filter. Null stays null, and String.Format renders it as empty
		/// text.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Matches all four fields exactly. It takes no lock and is called from RegisterPatient
		/// while that method holds the table lock.
		/// </summary>
		private static bool ContainsPatient(string domain, HostInformation hostInfo, int patientID)
		{
			string selectString = String.Format("Domain = '{0}' AND MachineName = '{1}' AND ProcessId = {2} AND PatientId = {3}",
				EscapeFilterValue(domain),
				EscapeFilterValue(hostInfo.MachineName),
				hostInfo.ProcessId,
				patientID);
			DataRow[] rowList = PatientRegistryDT.Select(selectString);

			return rowList.Length > 0;
		}

	    /// <summary>
	    /// Matches the patient in any domain, machine or process. Monitor locks are reentrant, so
	    /// RegisterPatient can call this while already holding the same lock.
	    /// </summary>
	    public static bool ContainsPatient(int patientID)
	    {
	        var selectString = string.Format("PatientId = {0}",
	            patientID);
	        DataRow[] rowList;
	        lock (PatientRegistryDT)
	        {
	            rowList = PatientRegistryDT.Select(selectString);
	        }

	        return rowList.Length > 0;
	    }

		/// <summary>
		/// Returns false when hostInfo is null, when anyone already holds the patient and
		/// forceRegister is false, or when an exception is caught and logged. Example: patient 7 is
		/// held by process 100, and process 200 registers it; without force it gets false, and with
		/// force a second row is added and it gets true. If an identical four-field row already
		/// exists, no duplicate is added, but the result is still true.
		/// </summary>
		public static bool RegisterPatient(string domain, HostInformation hostInfo, int patient, bool forceRegister)
		{
			bool result = false;
			try
			{
				if (hostInfo != null)
				{
					lock (PatientRegistryDT)
					{
						if (forceRegister || !ContainsPatient(patient))
						{
							if (!ContainsPatient(domain, hostInfo, patient))
							{
								DataRow newRow = PatientRegistryDT.NewRow();
								newRow["Domain"] = domain;
								newRow["MachineName"] = hostInfo.MachineName;
								newRow["ProcessId"] = hostInfo.ProcessId;
								newRow["PatientId"] = patient;

								PatientRegistryDT.Rows.Add(newRow);
								// Commits the new row so that its state is Unchanged rather than
								// Added.
								PatientRegistryDT.AcceptChanges();
							}

							result = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}

			return result;
		}

		public static void UnregisterPatient(string domain, HostInformation hostInfo, int patient)
		{
			if (hostInfo != null)
			{
				lock (PatientRegistryDT)
				{
					string selectString = String.Format("Domain = '{0}' AND MachineName = '{1}' AND ProcessId = {2} AND PatientId = {3}",
						EscapeFilterValue(domain),
						EscapeFilterValue(hostInfo.MachineName),
						hostInfo.ProcessId,
						patient);
					DataRow[] rowList = PatientRegistryDT.Select(selectString);
					if (rowList.Length > 0)
					{
						// Only the first match is removed; AcceptChanges then drops the deleted
						// row from Rows.
						rowList[0].Delete();
						PatientRegistryDT.AcceptChanges();
					}
				}
			}
		}

		/// <summary>
		/// Removes every row for this domain, machine and process. Unlike UnregisterPatient, a null
		/// domain makes this do nothing.
		/// </summary>
		public static void UnregisterPatients(string domain, HostInformation hostInfo)
		{
			if (hostInfo != null && domain != null)
			{
				lock (PatientRegistryDT)
				{
					string selectString = String.Format("Domain = '{0}' AND MachineName = '{1}' AND ProcessId = {2}",
						EscapeFilterValue(domain),
						EscapeFilterValue(hostInfo.MachineName),
						hostInfo.ProcessId);
					DataRow[] rowList = PatientRegistryDT.Select(selectString);
					// Select returned a separate array, so deleting rows while looping does not
					// shift the items being visited.
					for (int i = 0; i < rowList.Length; i++)
					{
						rowList[i].Delete();
					}
					// A single AcceptChanges after the loop removes all the deleted rows at once.
					PatientRegistryDT.AcceptChanges();
				}
			}
		}
	}
}
