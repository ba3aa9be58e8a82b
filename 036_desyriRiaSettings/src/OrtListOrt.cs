/*
 * Represents one OrtListOrt record, filled either from a SqlDataReader or from the "/>"-delimited
 * text that Serialize produces. The static constructor builds a map that gives each column name a
 * fixed position, and GetIndex turns a name back into that position, so the reader must return the
 * columns in exactly that order. Through PatlistPatient's helpers, a NULL column becomes -1 for
 * the ID and "" for text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace de.syriRia.Settings
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class OrtListOrt : IObjectListObject
    {
        private const string COL_ID = "OrtId";
        private const string COL_NAME = "OrtName";
        private const string COL_PLZ = "Postleitzahl";
        private const string COL_VORWAHL = "Vorwahl";
        private const string COL_LAND = "Land";
        private const string COL_STAAT = "Staat";


        static OrtListOrt()
        {
            // Keys 0 to 5 are the reader ordinals where each column is expected; changing a key
            // changes which reader column fills which property.
            mColumns = new SortedDictionary<int, string>();
            mColumns.Add(0, COL_ID);
            mColumns.Add(1, COL_NAME);
            mColumns.Add(2, COL_PLZ);
            mColumns.Add(3, COL_VORWAHL);
            mColumns.Add(4, COL_LAND);
            mColumns.Add(5, COL_STAAT);
        }



        /// <summary>
        /// Used only by Deserialize, which sets the properties itself.
        /// </summary>
        private OrtListOrt()
        {
        }



        public OrtListOrt(SqlDataReader reader)
        {
            OrtID = PatlistPatient.GetIntOrDefault(reader, GetIndex(COL_ID));
            OrtName = PatlistPatient.GetStringOrDefault(reader, GetIndex(COL_NAME));
            Postleitzahl = PatlistPatient.GetStringOrDefault(reader, GetIndex(COL_PLZ));
            Vorwahl = PatlistPatient.GetStringOrDefault(reader, GetIndex(COL_VORWAHL));
            Land = PatlistPatient.GetStringOrDefault(reader, GetIndex(COL_LAND));
            Staat = PatlistPatient.GetStringOrDefault(reader, GetIndex(COL_STAAT));
        }



        private int mOrtID;
        public int OrtID
        {
            get { return mOrtID; }
            private set { mOrtID = value; }
        }

        private string mOrtName;
        public string OrtName
        {
            get { return mOrtName; }
            private set { mOrtName = value; }
        }

        private string mPostleitzahl;
        public string Postleitzahl
        {
            get { return mPostleitzahl; }
            private set { mPostleitzahl = value; }
        }

        private string mVorwahl;
        public string Vorwahl
        {
            get { return mVorwahl; }
            private set { mVorwahl = value; }
        }

        private string mLand;
        public string Land
        {
            get { return mLand; }
            private set { mLand = value; }
        }

        private string mStaat;
        public string Staat
        {
            get { return mStaat; }
            private set { mStaat = value; }
        }

        /// <summary>
        /// Splitting the output of Serialize, e.g.
        /// "&lt;OrtListOrt/&gt;7/&gt;A/&gt;B/&gt;C/&gt;D/&gt;E/&gt;", gives "&lt;OrtListOrt", "7",
        /// "A", "B", "C", "D", "E" and an empty last item, so fields[0] is the tag and is skipped.
        /// Text with only four fields still parses and leaves Vorwahl, Land and Staat null.
        /// </summary>
        public static OrtListOrt Deserialize(string s)
        {
            OrtListOrt res = new OrtListOrt();

            string[] fields = s.Split(new string[] { "/>" }, StringSplitOptions.None);

            res.OrtID = int.Parse(fields[1]);
            res.OrtName = fields[2];
            res.Postleitzahl = fields[3];

            if (fields.Length >= 5)
            {
                res.Vorwahl = fields[4];
            }

            if (fields.Length >= 6)
            {
                res.Land = fields[5];
            }

            if (fields.Length >= 7)
            {
                res.Staat = fields[6];
            }


            return res;
        }

        /// <summary>
        /// Null strings join as empty text. No value may contain "/&gt;", since that is the
        /// separator Deserialize splits on.
        /// </summary>
        public string Serialize()
        {
            return "<OrtListOrt/>" +
                OrtID.ToString() + "/>" +
                OrtName + "/>" +
                Postleitzahl + "/>" +
                Vorwahl + "/>" +
                Land + "/>" +
                Staat + "/>"
                ;
        }



        /// <summary>
        /// Searches the map linearly; an unknown name yields -1.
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
