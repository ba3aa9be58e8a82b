using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;


namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Generische Klasse zur Verwendung von Items und ihren Verzeichnissen 
    /// Generic class to use items and their repositories
    /// </summary>
    public class Directory<S> where S : Item
    {
        /// <summary>
        /// Wörterbuch als Basis für Verzeichnisse
        /// dictionary as base for directories
        /// </summary>
        public Dictionary<Int32, S> Items { get; private set; }
           
        /// <summary>
        /// Konstruktor
        /// constructor
        /// </summary>
        public Directory()
        {
            //Wörterbuch: Schlüssle ist "int", Wert ist "S"
            // dictionary: key is "int", value is "S"
            this.Items = new Dictionary<Int32, S>();
        }

        /// <summary>
        /// Methode zum Einlesen der Wochentagsdaten aus einem SqlDataReader in das Item
        /// mit dem angegebenen Schlüssel
        /// Method to read the weekday data from a SqlDataReader into the item with the given key
        /// </summary>
        public void Reader(SqlDataReader reader, int index)
        {
            // Throws KeyNotFoundException if no item is stored under index, so the item must be
            // added to Items before this call. A NULL column yields DBNull, whose ToString() gives
            // an empty string, not null.
            Items[index].Sonntag = reader["Sonntag"].ToString();
            // Each column name must exist in the reader's result set, otherwise the indexer throws
            // IndexOutOfRangeException.
            Items[index].Montag = reader["Montag"].ToString();
            Items[index].Dienstag = reader["Dienstag"].ToString();
            Items[index].Mittwoch = reader["Mittwoch"].ToString();
            Items[index].Donnerstag = reader["Donnerstag"].ToString();
            Items[index].Freitag = reader["Freitag"].ToString();
            // The seven columns are read in the order Sunday to Saturday; the order has no effect,
            // since each assignment is independent.
            Items[index].Samstag = reader["Samstag"].ToString();
        }
    }
}
