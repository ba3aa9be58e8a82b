/*
 * Keeps the Praxis table of a SQL Server database in a DataSet and maps its rows to MVZPraxis
 * objects, in a COM-registered class whose methods are hidden from COM. LoadPraxen replaces both
 * the adapter and the DataSet; UpdatePraxis, DeletePraxen, Praxis(string) and GetHigherMvzNumber
 * reload first, while the other readers and DeletePraxis work on whatever the last load left. Rows
 * are matched by the guid kept in the Ort column. MVZPraxis fields map to columns as MVZNummer to
 * AusfuehrungPointer, Servername to Strasse, Port to PLZ, Guid to Ort and IpAdresse to Telefon.
 * ConnectionString must be set before any database call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.Security;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    [ProgId("syriRia.Net.MVZPraxen")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("60A5FF57-2307-4C2D-BF38-F85003A00524")]
    public class MVZPraxen : IMVZPraxen, IDisposable
    {
        /// <summary>
        /// Connection string used by every database call, set through the write-only
        /// ConnectionString property.
        /// </summary>
        private string mConnString; 
        /// <summary>
        /// Adapter and DataSet from the latest LoadPraxen; the adapter's SELECT is reused by the
        /// SqlCommandBuilder in the update and delete methods.
        /// </summary>
        private SqlDataAdapter mDaAdapter;
        private DataSet mDsPraxen;

        /// <summary>
        /// Indicates the connection string
        /// </summary>
        public string ConnectionString
        {
            // The getter is private, so callers can only assign the string.
            private get { return mConnString; }
            set { mConnString = value; }
        }

        public MVZPraxen()
        {
        }
        
        [ComVisible(false)]
        public bool LoadPraxen(out string message)
        {
            bool result = false;
            message = ""; 
            SqlConnection conn = null;
            try
            {
                
                // sql
                String sql = "SELECT * FROM Praxis ORDER BY PraxisId ASC";

                // connect
                conn = new SqlConnection();

                // Given a connection string, the adapter opens and closes its own connection
                // during Fill; rows come back sorted by PraxisId into a table named Praxis, which
                // is Tables[0] for the other methods.
                mDaAdapter = new SqlDataAdapter(sql, this.ConnectionString);
                mDsPraxen = new DataSet();
                mDaAdapter.Fill(mDsPraxen, "Praxis");
                result = true;


            }
            catch (Exception ex)
            {
                // On failure the full exception text goes to message and false is returned;
                // mDaAdapter and mDsPraxen may already have been replaced by then.
                message = ex.ToString();
                Verboser.WriteLineError(ex);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            return result;
            
        }

        [ComVisible(false)]
        public bool UpdatePraxis(MVZPraxis praxis,  out String message)
        {
            var result = false; 
            message = "";

            // Reloads first, so the guid match below sees the current table; if loading fails,
            // false is returned with the load error in message.
            if (LoadPraxen(out message))
            {
                SqlConnection conn = null;
                try
                {

                    // Looks up by the guid stored in Ort, e.g. guid abc gives the filter Ort =
                    // 'abc'; only the first match is edited.
                    DataRow[] rowsFilter = mDsPraxen.Tables[0].Select(string.Format("Ort = '{0}' ", praxis.Guid));
                    // Attaching a SqlCommandBuilder lets the adapter derive UPDATE and DELETE
                    // statements from its SELECT when Update runs.
                    new SqlCommandBuilder( mDaAdapter);

                    // connect
                    conn = new SqlConnection(this.mConnString);
                    conn.Open();

                    // No row with this guid means a new praxis: the INSERT runs at once on the
                    // open connection instead of going through the DataSet.
                    if (rowsFilter.Length < 1)
                    {
                        // insert
                        var sql = "INSERT INTO Praxis (PraxisName, AusfuehrungPointer, Strasse, PLZ, Ort, Telefon) VALUES (@PraxisName, @AusfuehrungPointer, @Strasse, @PLZ, @Ort, @Telefon)";

                        mDaAdapter.InsertCommand = new SqlCommand(sql, conn);
                        // Null text fields are stored as empty strings; MVZNummer is passed as it
                        // is.
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@PraxisName", praxis.PraxisName ?? string.Empty);
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@AusfuehrungPointer", praxis.MVZNummer);
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@Strasse", praxis.Servername ?? string.Empty);
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@PLZ", praxis.Port ?? string.Empty);
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@Ort", praxis.Guid ?? string.Empty);
                        mDaAdapter.InsertCommand.Parameters.AddWithValue("@Telefon", praxis.IpAdresse ?? string.Empty);
                        mDaAdapter.InsertCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        // Bestehenden Datensatz ändern
                        rowsFilter[0]["PraxisName"] = praxis.PraxisName ?? string.Empty;
                        rowsFilter[0]["AusfuehrungPointer"] = praxis.MVZNummer;
                        rowsFilter[0]["Strasse"] = praxis.Servername ?? string.Empty;
                        rowsFilter[0]["PLZ"] = praxis.Port ?? string.Empty;
                        rowsFilter[0]["Ort"] = praxis.Guid ?? string.Empty;
                        rowsFilter[0]["Telefon"] = praxis.IpAdresse ?? string.Empty;
                    }

                    // After an edit this writes the changed row through the builder's UPDATE;
                    // after an insert the DataSet holds no changes, so nothing more is sent.
                    mDaAdapter.Update(mDsPraxen, "Praxis");
                    result = true;
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(ex);
                    message = ex.ToString();
                }
                finally
                {
                    // State 0 is ConnectionState.Closed, so only an opened connection is closed.
                    if (conn != null && conn.State != 0)
                    {
                        conn.Close();
                    }
                }
            }

            return result;
            
        }

        /// <summary>
        /// Works on the DataSet from the last LoadPraxen without reloading; with nothing loaded,
        /// the exception is caught, logged with the praxis name and returned in message.
        /// </summary>
        [ComVisible(false)]
        public bool DeletePraxis(MVZPraxis praxis, out string message)
        {
            var result = false;
    
            message = "";
            SqlConnection conn = null;
            try
            {
                // find datarow by guid
                DataRow[] row = mDsPraxen.Tables[0].Select(string.Format("Ort = '{0}'", praxis.Guid));

                new SqlCommandBuilder(mDaAdapter);

                conn = new SqlConnection(this.mConnString);
                conn.Open();
                
                // Only the first row with the guid is marked deleted and then removed from the
                // database by Update; no match returns false with an empty message.
                if (row.Length != 0)
                {
                    // delete
                    row[0].Delete();

                    // update database table
                    mDaAdapter.Update(mDsPraxen, "Praxis");

                    result = true;

                }

            }
            catch (Exception ex)
            {
                message = ex.ToString();
                Verboser.WriteLineError("MVZPraxen.DeletePraxis " + praxis.PraxisName + " " + message);
            }
            finally
            {
                if (conn != null && conn.State != 0)
                {
                    conn.Close();
                }
            }

            return result;
        }

        [ComVisible(false)]
        public bool DeletePraxen(out string message)
        {
            var result = false;
            message = "";
            SqlConnection conn = null;
            try
            {
                // Reloads so the adapter has a fresh SELECT, then deletes every row with one
                // DELETE statement.
                if (LoadPraxen(out message))
                {
                    new SqlCommandBuilder(mDaAdapter);
                    conn = new SqlConnection(this.mConnString);
                    mDaAdapter.DeleteCommand = new SqlCommand("DELETE FROM Praxis", conn);
                    conn.Open();
                    // After this runs, the DataSet still holds the rows read before the delete, so
                    // the Update below has no changes to send and those rows stay visible to
                    // readers until the next LoadPraxen.
                    mDaAdapter.DeleteCommand.ExecuteNonQuery();
                    // update database table
                    mDaAdapter.Update(mDsPraxen, "Praxis");

                    result = true;
                }

            }
            catch (Exception ex)
            {
                message = ex.ToString();
                Verboser.WriteLineError(ex);
            }
            finally
            {
                if (conn != null && conn.State != 0)
                {
                    conn.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads only the loaded DataSet and returns null unless exactly one row has the id (e.g. 3
        /// gives the filter PraxisId = 3); it also returns null, after logging, when a column fails
        /// to parse.
        /// </summary>
        [ComVisible(false)]
        public MVZPraxis Praxis(int praxisId)
        {
            MVZPraxis praxis = null;
            try
            {
                // find datarow by filter
                DataRow[] rows = mDsPraxen.Tables[0].Select(string.Format("PraxisId = {0}", praxisId));
                if (rows.Length == 1)
                {
                    praxis = new MVZPraxis();
                    praxis.PraxisId = int.Parse(rows[0]["PraxisId"].ToString());
                    praxis.PraxisName = rows[0]["PraxisName"].ToString();
                    praxis.MVZNummer = int.Parse(rows[0]["AusfuehrungPointer"].ToString());
                    praxis.Servername = rows[0]["Strasse"].ToString();
                    praxis.Port = rows[0]["PLZ"].ToString();
                    praxis.Guid = rows[0]["Ort"].ToString();
                    praxis.IpAdresse = rows[0]["Telefon"].ToString();
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return praxis;
        }

        /// <summary>
        /// Unlike the id lookup, this reloads the table first and ignores whether loading worked; a
        /// guid shared by two rows also gives null.
        /// </summary>
        [ComVisible(false)]
        public MVZPraxis Praxis(string guid)
        {
            MVZPraxis praxis = null;
            string message = "";
            try
            {
                LoadPraxen(out message);
                // find datarow by guid
                DataRow[] rows = mDsPraxen.Tables[0].Select(string.Format("Ort = '{0}'", guid));
                if (rows.Length == 1)
                {
                    praxis = new MVZPraxis();
                    praxis.PraxisId = int.Parse(rows[0]["PraxisId"].ToString());
                    praxis.PraxisName = rows[0]["PraxisName"].ToString();
                    praxis.MVZNummer = int.Parse(rows[0]["AusfuehrungPointer"].ToString());
                    praxis.Servername = rows[0]["Strasse"].ToString();
                    praxis.Port = rows[0]["PLZ"].ToString();
                    praxis.Guid = rows[0]["Ort"].ToString();
                    praxis.IpAdresse = rows[0]["Telefon"].ToString();
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            return praxis;
        }

        /// <summary>
        /// Builds one self-closing MVZPraxis element per loaded row in table order; there is no
        /// try, so an unloaded DataSet throws to the caller.
        /// </summary>
        [ComVisible(false)]
        public System.Collections.Generic.List<String> XMLPraxen()
        {
            int max = mDsPraxen.Tables[0].Rows.Count;
            System.Collections.Generic.List<String> xmllist = new System.Collections.Generic.List<String>(max);
            for (int i = 0; i < max; i++)
            {
                // Text values are escaped before they go into the attributes.
                xmllist.Add(string.Format("<MVZPraxis praxisid=\"{0}\" praxisname=\"{1}\" mvznummer=\"{2}\" servername=\"{3}\" port=\"{4}\" " +
                                            "guid=\"{5}\" ipadresse=\"{6}\"/>",
                    mDsPraxen.Tables[0].Rows[i]["PraxisId"], XmlText(mDsPraxen.Tables[0].Rows[i]["PraxisName"]),
                    mDsPraxen.Tables[0].Rows[i]["AusfuehrungPointer"], XmlText(mDsPraxen.Tables[0].Rows[i]["Strasse"]),
                    XmlText(mDsPraxen.Tables[0].Rows[i]["PLZ"]), XmlText(mDsPraxen.Tables[0].Rows[i]["Ort"]), XmlText(mDsPraxen.Tables[0].Rows[i]["Telefon"])));
            }

            return xmllist;
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, and SecurityElement.Escape
        /// replaces &lt; &gt; &amp; " ' with entities, e.g. A &amp; B becomes A &amp;amp; B.
        /// </summary>
        private static string XmlText(object value)
        {
            return SecurityElement.Escape(Convert.ToString(value));
        }

        /// <summary>
        /// Maps every loaded row; if a value fails to parse, the error is logged and the returned
        /// list holds only the rows mapped before it.
        /// </summary>
        [ComVisible(false)]
        public System.Collections.Generic.List<MVZPraxis> GetPraxen()
        {
            System.Collections.Generic.List<MVZPraxis> Praxen = new System.Collections.Generic.List<MVZPraxis>();

            try
            {
                
                foreach (DataRow row in mDsPraxen.Tables[0].Rows)
                {
                    
                    MVZPraxis praxis = new MVZPraxis();
                    praxis.PraxisId = int.Parse(row["PraxisId"].ToString());
                    praxis.PraxisName = row["PraxisName"].ToString();
                    praxis.MVZNummer = int.Parse(row["AusfuehrungPointer"].ToString());
                    praxis.Servername = row["Strasse"].ToString();
                    praxis.Port = row["PLZ"].ToString();
                    praxis.Guid = row["Ort"].ToString();
                    praxis.IpAdresse = row["Telefon"].ToString();
                    Praxen.Add(praxis);

                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return Praxen;
             
        }
        /// <summary>
        /// Returns the AusfuehrungPointer of the first row whose Telefon and PLZ equal ip and port
        /// exactly, or -1 when none does; exceptions, such as from an unloaded DataSet, reach the
        /// caller.
        /// </summary>
        [ComVisible(false)]
        public int GetPraxisNumber(string ip, string port)
        {
            int iRow = -1;

                foreach (DataRow row  in mDsPraxen.Tables[0].Rows)
                {

                    if (row["Telefon"].ToString() == ip && row["PLZ"].ToString() == port)
                    {
                        iRow = int.Parse(row["AusfuehrungPointer"].ToString());
                        break;
                    }
                }
          
            return iRow;
        }

        /// <summary>
        /// Row count of the loaded table, or 0 after logging when nothing is loaded.
        /// </summary>
        [ComVisible(false)]
        public int GetPraxisCount()
        {
            int count = 0;

            try
            {
                count = mDsPraxen.Tables[0].Rows.Count;
                

            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return count;
        }

        /// <summary>
        /// Reloads, then lets the DataTable aggregate MAX over the whole column: with pointers 1, 4
        /// and 2 the filter keeps the row with 4. An empty table or an error yields 0.
        /// </summary>
        [ComVisible(false)]
        public int GetHigherMvzNumber()
        {
            int iHigher = 0;
            string message = "";
            try
            {
                LoadPraxen(out message);
                 // Wert für die höchste MVZNummer holen
                DataRow[] foundrow = mDsPraxen.Tables[0].Select("AusfuehrungPointer = MAX(AusfuehrungPointer)");
                if (foundrow.Length != 0)
                {
                    iHigher = int.Parse(foundrow[0]["AusfuehrungPointer"].ToString());
                }
            }
            catch(Exception ex)
            {
                Verboser.WriteLineError(ex);
            }

            return iHigher;
        }

        #region *** IDisposable members ***
        public void Dispose()
        {
        }
        #endregion
    }
}
