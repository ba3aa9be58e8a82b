/*
 * Copies one table's rows from the source connection into the target connection so the target ends
 * up with the same keyed rows. Both tables are read sorted by primary key and walked in step over
 * three passes. Target keys not met in the source are deleted, rows found on both sides are
 * updated field by field, and source rows left once the target runs out are appended with the
 * identity reseeded so they keep their source keys. Progress text goes to the client every hundred
 * rows.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings.Interfaces;
using de.syriRia.ServiceProviderCore;
namespace de.syriRia.Terminplaner;

public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
{
	/// <summary>
	/// Returns true only if every pass finishes. Returns false when no primary key is found, when
	/// the key is not auto-increment, or after logging an exception.
	/// </summary>
	private bool DoTable(string tableName, ADODB.Connection newConnection, ADODB.Connection oldConnection)
	{
		bool result = false;
		try
		{
			SendToClient(EnmServerToClientAction.SingleParameter, new string[] { tableName }, null);
			string clmPrimKeyName = GibPrimaryKeyAusTabelle(tableName, newConnection);
			if (string.IsNullOrEmpty(clmPrimKeyName))
			{
				return false;
			}
			ADODB.Recordset NewDataSheetT = new ADODB.Recordset();
			ADODB.Recordset OldDataSheetT = new ADODB.Recordset();
			// Closing brackets are doubled so names containing "]" stay inside their quoting. The
			// same ordered query drives both sides, which the lockstep walks rely on.
			string SQLPrimary = string.Format("SELECT * FROM [{0}] ORDER BY [{1}]", tableName.Replace("]", "]]"), clmPrimKeyName.Replace("]", "]]"));
			NewDataSheetT.Open(SQLPrimary, newConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly);
			// The target cursor uses pessimistic locking because the second pass writes through
			// it; the source is read-only.
			OldDataSheetT.Open(SQLPrimary, oldConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockPessimistic);
			// Only identity keys are mirrored, since the append pass sets each target key by
			// reseeding rather than by writing it.
			if (!(bool)NewDataSheetT.Fields[clmPrimKeyName].Properties["ISAUTOINCREMENT"].Value)
			{
				SendToClient(EnmServerToClientAction.SingleParameter, new string[] { tableName }, null);
				return false;
			}
			int counter = 0;
			List<object> LList = new List<object>();
			while (!NewDataSheetT.EOF)
			{
				counter++;
				if (counter % 100 == 0)
				{
					string msg = $"Update {tableName} (Schritt 1)\r\nSatz: {counter}";
					SendToClient(EnmServerToClientAction.SingleParameter, new string[] { msg }, null);
				}
				// Keys are compared as strings, so the old cursor only advances until it meets the
				// current new key. If the new key is missing from the old table, all old rows from
				// there on are deleted; the append pass below adds them again with their keys.
				if ((!OldDataSheetT.BOF && !OldDataSheetT.EOF) || (OldDataSheetT.BOF && OldDataSheetT.EOF))
				{
					while (!OldDataSheetT.EOF && NewDataSheetT.Fields[clmPrimKeyName].Value.ToString() != OldDataSheetT.Fields[clmPrimKeyName].Value.ToString())
					{
						LList.Add(OldDataSheetT.Fields[clmPrimKeyName].Value.ToString());
						OldDataSheetT.MoveNext();
					}
				}
				if (!OldDataSheetT.EOF)
				{
					OldDataSheetT.MoveNext();
				}
				NewDataSheetT.MoveNext();
			}
			// Target rows beyond the last source row have no counterpart, so they join the delete
			// list.
			while (!OldDataSheetT.EOF)
			{
				LList.Add(OldDataSheetT.Fields[clmPrimKeyName].Value.ToString());
				OldDataSheetT.MoveNext();
			}
			NewDataSheetT.Close();
			OldDataSheetT.Close();
			// Both recordsets are reopened after the delete so the update pass sees the reduced
			// target.
			DeleteRecordsets(tableName, clmPrimKeyName, oldConnection, LList);
			NewDataSheetT = new ADODB.Recordset();
			OldDataSheetT = new ADODB.Recordset();
			NewDataSheetT.Open(SQLPrimary, newConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly);
			OldDataSheetT.Open(SQLPrimary, oldConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockPessimistic);
			bool bln = false;
			counter = 0;
			// If the inner search walks the target to its end, neither cursor moves and the loop
			// exits.
			while (!NewDataSheetT.EOF && !OldDataSheetT.EOF)
			{
				counter++;
				if (counter % 100 == 0)
				{
					SendToClient(EnmServerToClientAction.SingleParameter, new string[] { $"Update {tableName} (Schritt 2) \r\n Satz: {counter}" }, null);
				}
				if ((!OldDataSheetT.BOF && !OldDataSheetT.EOF) || (OldDataSheetT.BOF && OldDataSheetT.EOF))
				{
					while (!OldDataSheetT.EOF && NewDataSheetT.Fields[clmPrimKeyName].Value.ToString() != OldDataSheetT.Fields[clmPrimKeyName].Value.ToString())
					{
						OldDataSheetT.MoveNext();
					}
				}
				if (!OldDataSheetT.EOF)
				{
					for (int i = 0; i <= NewDataSheetT.Fields.Count - 1; i++)
					{
						// Values are compared as text, so a DBNull and an empty string count as
						// equal.
						if (!string.IsNullOrEmpty(NewDataSheetT.Fields[i].Value.ToString()) && string.IsNullOrEmpty(OldDataSheetT.Fields[i].Value.ToString()))
						{
							bln = true;
							OldDataSheetT.Fields[i].Value = NewDataSheetT.Fields[i].Value;
							continue;
						}
						if (NewDataSheetT.Fields[i].Value.ToString() != OldDataSheetT.Fields[i].Value.ToString())
						{
							bln = true;
							OldDataSheetT.Fields[i].Value = NewDataSheetT.Fields[i].Value;
						}
					}
					// The row is written once after all its fields are set, and the flag is reset
					// for the next row.
					if (bln)
					{
						OldDataSheetT.Update();
						bln = false;
					}
					OldDataSheetT.MoveNext();
					NewDataSheetT.MoveNext();
				}
			}
			while (!NewDataSheetT.EOF)
			{
				// Appending starts only once the target is exhausted, so each remaining source row
				// becomes a new target row.
				if ((OldDataSheetT.BOF && OldDataSheetT.EOF) || OldDataSheetT.EOF)
				{
					ADODB.Recordset SQLMax = new ADODB.Recordset();
					SQLMax.Open("select IDENT_CURRENT('" + tableName.Replace("'", "''") + "')", oldConnection, ADODB.CursorTypeEnum.adOpenUnspecified, ADODB.LockTypeEnum.adLockUnspecified);
					int oldInc = int.Parse(SQLMax.Fields[0].Value.ToString());
					// The key is cast to int, so this pass expects an integer identity. Example:
					// source key 42 gives 41. If the target's current identity is 37, it is
					// reseeded to 41, so with an increment of one the next insert receives 42.
					int newInc = (int)NewDataSheetT.Fields[clmPrimKeyName].Value - 1;
					if (oldInc > 0 && newInc > 0 && oldInc != newInc)
					{
						string ss = $"DBCC CHECKIDENT ('{tableName.Replace("'", "''")}', RESEED, {newInc.ToString()})";
						oldConnection.Execute(ss, out var _);
					}
					OldDataSheetT.AddNew();
					for (int j = 0; j <= NewDataSheetT.Fields.Count - 1; j++)
					{
						// The key column is skipped because the database generates it.
						if (!(NewDataSheetT.Fields[j].Name == clmPrimKeyName))
						{
							OldDataSheetT.Fields[j].Value = NewDataSheetT.Fields[j].Value;
						}
					}
					OldDataSheetT.Update();
					OldDataSheetT.MoveNext();
				}
				NewDataSheetT.MoveNext();
			}
			NewDataSheetT.Close();
			OldDataSheetT.Close();
			result = true;
		}
		catch (Exception ex)
		{
			Verboser.WriteLineError(ex);
			result = false;
		}
		return result;
	}
}
