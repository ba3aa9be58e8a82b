/*
 * Copies the BundesLand value of the SystemInfo record with SysInfoTyp 4 from the new database
 * into the old one, logging any error and returning false instead of throwing.
 */
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using System;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
	public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
	{
		/// <summary>
		/// Übernimmt das Bundesland aus der neuen Datenbank in die alte Datenbank
		/// </summary>
		private bool BundeslandUpdate(ADODB.Connection newConnection, ADODB.Connection oldConnection)
		{
			ADODB.Recordset rNew = null;
			ADODB.Recordset rOld = null;

			try
			{
				rNew = new ADODB.Recordset();
				rOld = new ADODB.Recordset();
				rNew.Open("SELECT * FROM SystemInfo WHERE SysInfoTyp=4", newConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, -1);
				// The old recordset is opened with pessimistic locking so its record can be
				// written back.
				rOld.Open("SELECT * FROM SystemInfo WHERE SysInfoTyp=4", oldConnection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockPessimistic, -1);
				for (int i = 0; i <= rNew.Fields.Count - 1; i++)
				{
					if (rNew.Fields[i].Name == "BundesLand")
					{
						// Reuses the new recordset's column index on the old one, so both tables
						// need the same column order.
						rOld.Fields[i].Value = rNew.Fields[i].Value;
						rOld.Update();
						break;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Diagnostics.Verboser.WriteLineError(ex);
				return false;
			}
			finally
			{
				if (rNew != null)
				{
					rNew.Close();
				}
				if (rOld != null)
				{
					rOld.Close();
				}
			}
		}
	}
}
