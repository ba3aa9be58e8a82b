/*
 * Represents one PatlistPatient row, loaded from a SqlDataReader by fixed column ordinals or
 * rebuilt from the "/>"-delimited string that Serialize writes. The static map from ordinal to
 * column name drives two things: GetIndex, which the reader constructor uses, and
 * SQLStatmentColumns, which lists the names in ordinal order for a select, so the two stay
 * aligned. The public NULL-tolerant getters are shared with OrtListOrt.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace de.syriRia.Settings
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PatlistPatient : IObjectListObject
    {
        private const string COLPATNAME = "PatName";
        private const string COLVORNAME = "Vorname";
        private const string COLGEBDAT = "GeburtsdatumZahl";
        private const string COLID = "PatId";
        private const string COLIDEXT = "IdExtern";
        private const string COLRISIKO = "Risiko";
        private const string COLVIP = "Vip";
        private const string COLPRIVAT = "Privat";
        private const string COLNEU = "NeuerPatient";

        static PatlistPatient()
        {
            // Ordinals 0 to 8 must match the order in which SQLStatmentColumns lists the names,
            // because the reader is read by these positions.
            mColumns = new SortedDictionary<int, string>();
            mColumns.Add(0, COLPATNAME);
            mColumns.Add(1, COLVORNAME);
            mColumns.Add(2, COLGEBDAT);
            mColumns.Add(3, COLID);
            mColumns.Add(4, COLIDEXT);
            mColumns.Add(5, COLRISIKO);
            mColumns.Add(6, COLVIP);
            mColumns.Add(7, COLPRIVAT);
            mColumns.Add(8, COLNEU);
        }



        private PatlistPatient()
        {
        }



        /// <summary>
        /// The reader must be positioned on a row; a NULL column becomes "", -1 or false, depending
        /// on the getter.
        /// </summary>
        public PatlistPatient(SqlDataReader reader)
        {
            PatName = GetStringOrDefault(reader, GetIndex(COLPATNAME));
            Vorname = GetStringOrDefault(reader, GetIndex(COLVORNAME));

            GeburtsdatumZahl = GetIntOrDefault(reader, GetIndex(COLGEBDAT));
            PatId = GetIntOrDefault(reader, GetIndex(COLID));
            IdExtern = GetIntOrDefault(reader, GetIndex(COLIDEXT));
            Risiko = GetBoolOrDefault(reader, GetIndex(COLRISIKO));
            VIP = GetBoolOrDefault(reader, GetIndex(COLVIP));
            Privat = GetBoolOrDefault(reader, GetIndex(COLPRIVAT));
            Neu = GetBoolOrDefault(reader, GetIndex(COLNEU));
        }



        /// <summary>
        /// Returns -1 for a NULL column; a non-NULL value must come from an int column, or GetInt32
        /// throws.
        /// </summary>
        public static int GetIntOrDefault(SqlDataReader reader, int index)
        {
            int res = -1;

            if (!reader.IsDBNull(index))
            {
                res = reader.GetInt32(index);
            }

            return res;
        }



        /// <summary>
        /// Returns "" for NULL; the column must be of a string type.
        /// </summary>
        public static string GetStringOrDefault(SqlDataReader reader, int index)
        {
            string res = "";

            if (!reader.IsDBNull(index))
            {
                res = reader.GetString(index);
            }

            return res;
        }



        /// <summary>
        /// Returns false for NULL; the column must be of a bit type.
        /// </summary>
        public static bool GetBoolOrDefault(SqlDataReader reader, int index)
        {
            bool res = false;

            if (!reader.IsDBNull(index))
            {
                res = reader.GetBoolean(index);
            }

            return res;
        }



        private string mPatName;
        public string PatName
        {
            get { return mPatName; }
            private set { mPatName = value; }
        }

        private string mVorname;
        public string Vorname
        {
            get { return mVorname; }
            private set { mVorname = value; }
        }

        private int mGeburtsdatumZahl;
        public int GeburtsdatumZahl
        {
            get { return mGeburtsdatumZahl; }
            private set { mGeburtsdatumZahl = value; }
        }

        private int mPatId;
        public int PatId
        {
            get { return mPatId; }
            private set { mPatId = value; }
        }

        private int mIdExtern;
        public int IdExtern
        {
            get { return mIdExtern; }
            private set { mIdExtern = value; }
        }

        private bool mRisiko;
        public bool Risiko
        {
            get { return mRisiko; }
            private set { mRisiko = value; }
        }

        private bool mVIP;
        public bool VIP
        {
            get { return mVIP; }
            private set { mVIP = value; }
        }

        private bool mPrivat;
        public bool Privat
        {
            get { return mPrivat; }
            private set { mPrivat = value; }
        }

        private bool mNeu;
        public bool Neu
        {
            get { return mNeu; }
            private set { mNeu = value; }
        }

        /// <summary>
        /// fields[0] is the "&lt;PatlistPatient" tag, and fields 1 to 8 are required; the int and
        /// bool fields throw FormatException if malformed. Field 9, Neu, is optional: a string with
        /// nine parts, or with an empty tenth part, leaves Neu false.
        /// </summary>
        public static PatlistPatient Deserialize(string s)
        {
            PatlistPatient res = new PatlistPatient();

            string[] fields = s.Split(new string[] { "/>" }, StringSplitOptions.None);

            res.PatId = int.Parse(fields[1]);
            res.PatName = fields[2];
            res.Vorname = fields[3];
            res.GeburtsdatumZahl = int.Parse(fields[4]);
            res.IdExtern = int.Parse(fields[5]);
            res.Risiko = bool.Parse(fields[6]);
            res.VIP = bool.Parse(fields[7]);
            res.Privat = bool.Parse(fields[8]);

            if (fields.Length >= 10 && fields[9] != "")
            {
                res.Neu = bool.Parse(fields[9]);
            }


            return res;
        }

        /// <summary>
        /// The field order here starts with PatId, differs from the column ordinals, and must match
        /// Deserialize. Bools are written as "True" and "False", which bool.Parse reads back in any
        /// case.
        /// </summary>
        public string Serialize()
        {
            return "<PatlistPatient/>" +
                PatId.ToString() + "/>" +
                PatName + "/>" +
                Vorname + "/>" +
                GeburtsdatumZahl.ToString() + "/>" +
                IdExtern.ToString() + "/>" +
                Risiko.ToString() + "/>" +
                VIP.ToString() + "/>" +
                Privat.ToString() + "/>" +
                Neu.ToString() + "/>"
                ;
        }



        /// <summary>
        /// Builds a comma-separated list in ascending key order, since SortedDictionary enumerates
        /// by key; e.g. "PatName,Vorname,GeburtsdatumZahl,...,NeuerPatient".
        /// </summary>
        public static string SQLStatmentColumns
        {
            get
            {
                string res = "";

                foreach (var item in mColumns)
                {
                    // Adds no separator before the first name and a comma before each later one.
                    string sep = res == "" ? "" : ",";
                    res += sep + item.Value;
                }

                return res;
            }
        }



        /// <summary>
        /// The same linear name-to-ordinal lookup as in OrtListOrt, over this class's own map;
        /// returns -1 when the name is not found.
        /// </summary>
        protected static int GetIndex(string col)
        {
            int res = -1;

            foreach (var item in mColumns)
            {
                if (string.Compare(item.Value, col) == 0)
                {
                    res = item.Key;
                    break;
                }
            }

            return res;
        }

        static SortedDictionary<int, string> mColumns;
    }
}
