/*
 * Data holder for a place (id, name, postal code, dialing code, country, state) that converts
 * between a SqlDataReader row, the clOrt type and the "/>"-delimited string format of IXML.
 * FromXml splits such a string into an array and hands it to FuelleKlasse, which reads the fields
 * by position, and GibXML writes the same layout back. SQLStatmentColumns lists the columns in the
 * order the reader constructor expects. TabellenName takes part in none of the conversions.
 */
using dalvoTo;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace de.syriRia.Terminplaner
{
    public class clOrtWrapper: IXML, _IXML
    {
        private int mOrtId;
        private string mOrtName;
        private string mPostleitzahl;
        private string mVorwahl;
        private string mLand;
        private string mStaat;
        private string mTabellenName;
        

        public int OrtId
        {
            get { return mOrtId; }
            set { mOrtId = value; }
        }

        public string OrtName
        {
            get 
            {
                return mOrtName;
            }
            set
            {
                mOrtName = value;
            }
        }

        public string Postleitzahl 
        {
            get
            {
                return mPostleitzahl;
            }
            set
            {
                mPostleitzahl = value;
            }
        }

        public string Vorwahl 
        {
            get
            {
                return mVorwahl;
            }
            set
            {
                mVorwahl = value;
            }
        }

        public string Land
        {
            get
            {
                return mLand;
            }
            set
            {
                mLand = value;
            }
        }

        public string Staat
        {
            get
            {
                return mStaat;
            }
            set
            {
                mStaat = value;
            }
        }

        public string TabellenName 
        {
            get 
            {
                return mTabellenName;
            }
            set 
            {
                mTabellenName = value;
            }
        }


        public static clOrtWrapper FromXml(string xml)
        {
            var result = new clOrtWrapper();
            // Splitting "<clOrt/>5/>A/>..." on "/>" gives "<clOrt" first, then one entry per field
            // and a trailing empty string. The ref Array parameter of FuelleKlasse needs a
            // variable of type Array, hence the copy.
            string[] abfresults = xml.Split(new string[]{"/>"}, StringSplitOptions.None);
            var xmlArray = Array.CreateInstance(typeof(string), abfresults.Length);
            Array.Copy(abfresults, xmlArray, abfresults.Length);
            result.FuelleKlasse(ref xmlArray);
            return result;
        }

        public clOrtWrapper()
        {
        }

        /// <summary>
        /// This order matches the reader constructor, which reads indexes 0 to 5, so changing one
        /// means changing the other.
        /// </summary>
        public static string SQLStatmentColumns
        {
            get
            {
                var columns = new string[]{"OrtId", "OrtName", "Postleitzahl", "Vorwahl", "Land", "Staat"};
                return string.Join(",", columns);
            }
        }

        /// <summary>
        /// Reads the current row by position; a NULL column leaves its property at the default of 0
        /// or null.
        /// </summary>
        public clOrtWrapper(SqlDataReader reader)
        {
            int index = 0;
            if (!(reader.IsDBNull(index)))
                OrtId = reader.GetInt32(index);
            index++;
            if (!(reader.IsDBNull(index)))
                OrtName = reader.GetString(index);
            index++;
            if (!(reader.IsDBNull(index)))
                Postleitzahl = reader.GetString(index);
            index++;
            if (!(reader.IsDBNull(index)))
                Vorwahl = reader.GetString(index);
            index++;
            if (!(reader.IsDBNull(index)))
                Land = reader.GetString(index);
            index++;
            if (!(reader.IsDBNull(index)))
                Staat = reader.GetString(index);
        }

        /// <summary>
        /// Copies the six place fields; TabellenName stays unset.
        /// </summary>
        public clOrtWrapper(clOrt ort)
        {
            OrtId = ort.OrtId;
            OrtName = ort.OrtName;
            Postleitzahl = ort.Postleitzahl;
            Vorwahl = ort.Vorwahl;
            Land = ort.Land;
            Staat = ort.Staat;
        }

        /// <summary>
        /// Copies the six place fields into a new clOrt; TabellenName is not carried over.
        /// </summary>
        public clOrt ToClOrt()
        {
            var ort = new clOrt();
            ort.OrtId = OrtId;
            ort.OrtName = OrtName;
            ort.Postleitzahl = Postleitzahl;
            ort.Vorwahl = Vorwahl;
            ort.Land = Land;
            ort.Staat = Staat;
            return ort;
        }


        /// <summary>
        /// Shows postal code, name and id in brackets, for example "12345 A (5)".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} {1} ({2})", Postleitzahl, OrtName, OrtId);
        }

        #region IXML Members

        /// <summary>
        /// The first MoveNext lands on the leading tag element, the second on OrtId, and each later
        /// one on the next field in GibXML order. int.Parse throws if the id part is not a number.
        /// Fields are taken as they are, so an empty field gives an empty string rather than null.
        /// </summary>
        public void FuelleKlasse(ref Array xml)
        {
            var xmlEnumerator = xml.GetEnumerator();
            xmlEnumerator.MoveNext();
            xmlEnumerator.MoveNext();
            OrtId = int.Parse((String)xmlEnumerator.Current);
            xmlEnumerator.MoveNext();
            OrtName = (string)xmlEnumerator.Current;
            xmlEnumerator.MoveNext();
            Postleitzahl = (string)xmlEnumerator.Current;
            xmlEnumerator.MoveNext();
            Vorwahl = (string)xmlEnumerator.Current;
            xmlEnumerator.MoveNext();
            Land = (string)xmlEnumerator.Current;
            xmlEnumerator.MoveNext();
            Staat = (string)xmlEnumerator.Current;
            xmlEnumerator.MoveNext();
        }

        /// <summary>
        /// Writes the "&lt;clOrt/&gt;" tag, then each field followed by "/&gt;": id 5, name A and
        /// postal code 12345 start as "&lt;clOrt/&gt;5/&gt;A/&gt;12345/&gt;". Field values must not
        /// contain "/&gt;", because FromXml splits on it.
        /// </summary>
        public string GibXML()
        {
            return "<clOrt/>"
            + this.OrtId.ToString() + "/>"
            + this.OrtName + "/>"
            + this.Postleitzahl + "/>"
            + this.Vorwahl + "/>"
            + this.Land + "/>"
            + this.Staat + "/>";
        }

        #endregion
    }
}
