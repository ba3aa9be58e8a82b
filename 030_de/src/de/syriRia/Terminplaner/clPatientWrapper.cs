/*
 * Holds one patient's data as flat properties and converts it between four forms: an ADODB
 * Recordset row, a SqlDataReader row whose column order comes from SQLStatmentColumns, a
 * dalvoTo.clPatient object, and a delimited text built by GibXML and read back by FromXml and
 * FuelleKlasse. Most setters are private, so values get in only through the constructors or
 * FuelleKlasse. The text form is positional: after a leading "<clPatient/>" marker, each value is
 * followed by "/>". FuelleKlasse reads the values back in exactly the order GibXML writes them, so
 * the two methods must change together. Notiz and TelefonNotiz travel Base64-encoded in that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dalvoTo;
using System.Runtime.InteropServices;
using ADODB;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Any value a source leaves unset keeps its CLR default: null for strings, 0 for numbers,
    /// false for flags. For example, a DBNull column in the SqlDataReader constructor leaves its
    /// property at that default.
    /// </summary>
    public class clPatientWrapper : IXML
    {
        private string mEmail;
        private int mGeburtsdatumZahl;
        private string mGeschlecht;
        private int mBevorzugterBehandler;
        private string mFax;
        private int mFirmenPointer;
        private string mKurztext;
        private bool mNeuerPatient;
        private string mNotiz;
        private short mOffsetinTagen;
        private bool mRisiko;
        private string mTelefonfirma;
        private bool mVIP;
        private string mVorNachMittagGanz;
        private string mWochenTag;
        private string mHandy;
        private int mIdExtern;
        private string mNamensZusatz;
        private int mOrtsPointer;
        private int mPatId;
        private string mPatName;
        private bool mPrivat;
        private string mStrasse;
        private string mTelefon;
        private string mTitel;
        private string mVorname;
        /// <summary>
        /// Only the clPatient constructor sets this. It is not in SQLStatmentColumns, the Recordset
        /// reads or the text format, so it is null after every other constructor and after FromXml.
        /// </summary>
        private string mTabellenName;
        private bool mFrei1;
        private bool mFrei2;
        /// <summary>
        /// Stays false when the Recordset value is null or DBNull, or when its text field is empty,
        /// because those paths skip the assignment.
        /// </summary>
        private bool mKeineSMSVersenden;
        private string mTelefonNotiz;

        public String Email
        {
            get { return mEmail; }
            private set { mEmail = value; }
        }

        public int GeburtsdatumZahl { get => mGeburtsdatumZahl; set => mGeburtsdatumZahl = value; }

        public String Geschlecht
        {
            get { return mGeschlecht; }
            private set { mGeschlecht = value; }
        }

        public int BevorzugterBehandler
        {
            get { return mBevorzugterBehandler; }
            private set { mBevorzugterBehandler = value; }
        }

        public String Fax
        {
            get { return mFax; }
            private set { mFax = value; }
        }

        public int FirmenPointer
        {
            get { return mFirmenPointer; }
            private set { mFirmenPointer = value; }
        }

        public string Kurztext
        {
            get { return mKurztext; }
            private set { mKurztext = value; }
        }
        public bool NeuerPatient
        {
            get { return mNeuerPatient; }
            private set { mNeuerPatient = value; }
        }

        public string Notiz
        {
            get { return mNotiz; }
            private set { mNotiz = value; }
        }
        public short OffsetinTagen
        {
            get { return mOffsetinTagen; }
            private set { mOffsetinTagen = value; }
        }
        public bool Risiko
        {
            get { return mRisiko; }
            private set { mRisiko = value; }
        }


        public string Telefonfirma
        {
            get { return mTelefonfirma; }
            private set { mTelefonfirma = value; }
        }
        public bool VIP
        {
            get { return mVIP; }
            private set { mVIP = value; }
        }
        public string VorNachMittagGanz
        {
            get { return mVorNachMittagGanz; }
            private set { mVorNachMittagGanz = value; }
        }
        public string WochenTag
        {
            get { return mWochenTag; }
            private set { mWochenTag = value; }
        }

        public string Handy
        {
            get { return mHandy; }
            private set { mHandy = value; }
        }
        public int IdExtern
        {
            get { return mIdExtern; }
            private set { mIdExtern = value; }
        }
        public string NamensZusatz
        {
            get { return mNamensZusatz; }
            private set { mNamensZusatz = value; }
        }
        public int OrtsPointer
        {
            get { return mOrtsPointer; }
            private set { mOrtsPointer = value; }
        }


        /// <summary>
        /// PatId, PatName, GeburtsdatumZahl and TelefonNotiz are the only properties with public
        /// setters; all the others can change only inside this class.
        /// </summary>
        public int PatId { get => mPatId; set => mPatId = value; }
        public string PatName { get => mPatName; set => mPatName = value; }

        public bool Privat
        {
            get { return mPrivat; }
            private set { mPrivat = value; }
        }
        public string Strasse
        {
            get { return mStrasse; }
            private set { mStrasse = value; }
        }
        public string Telefon
        {
            get { return mTelefon; }
            private set { mTelefon = value; }
        }
        public string Titel
        {
            get { return mTitel; }
            private set { mTitel = value; }
        }
        public string Vorname
        {
            get { return mVorname; }
            private set { mVorname = value; }
        }
        public bool Frei1
        {
            get { return mFrei1; }
            private set { mFrei1 = value; }
        }
        public bool Frei2
        {
            get { return mFrei2; }
            private set { mFrei2 = value; }
        }
        public bool KeineSMSVersenden
        {
            get { return mKeineSMSVersenden; }
            private set { mKeineSMSVersenden = value; }
        }
        public string TelefonNotiz
        {
            get { return mTelefonNotiz; }
            set { mTelefonNotiz = value; }
        }
        public string TabellenName
        {
            get { return mTabellenName; }
            private set { mTabellenName = value; }
        }

        /// <summary>
        /// StringSplitOptions.None keeps empty entries, so an empty field still takes its slot.
        /// "&lt;clPatient/&gt;7/&gt;A/&gt;..." splits into "&lt;clPatient", "7", "A", and so on.
        /// The trailing "/&gt;" adds a final empty entry, giving 32 parts for the 30 fields.
        /// </summary>
        public static clPatientWrapper FromXml(string xml)
        {
            var wrapper = new clPatientWrapper();
            var parts = xml.Split(new[] { "/>" }, StringSplitOptions.None);
            // FuelleKlasse takes a ref System.Array, so the parts are copied into a string-typed
            // Array instance first.
            var arr = Array.CreateInstance(typeof(string), parts.Length);
            Array.Copy(parts, arr, parts.Length);

            wrapper.FuelleKlasse(ref arr);

            return wrapper;
        }

        public clPatientWrapper()
        { }


        /// <summary>
        /// Columns are looked up by name. The direct (int), (short) and (bool) casts unbox, so they
        /// need the column to hold exactly Int32, Int16 or Boolean, and they throw on DBNull. Only
        /// FirmenPointer, OffsetinTagen and KeineSMSVersenden are checked for DBNull first. String
        /// columns go through ToString, which turns DBNull into an empty string.
        /// </summary>
        public clPatientWrapper(Recordset mRecordSets)
        {
            Email = mRecordSets.Fields["email"].Value.ToString();
            GeburtsdatumZahl = (int)(mRecordSets.Fields["GeburtsDatumZahl"].Value);
            Geschlecht = mRecordSets.Fields["Geschlecht"].Value.ToString();
            // dummy is reset to 0 before FirmenPointer is read below. If FirmenPointer
            // is DBNull, FirmenPointer is 0.
            int dummy = (int)(mRecordSets.Fields["BevorzugterBehandler"].Value);
            BevorzugterBehandler = dummy;
            Fax = mRecordSets.Fields["Fax"].Value.ToString();


            dummy = 0;
            if (!Convert.IsDBNull(mRecordSets.Fields["FirmenPointer"].Value))
            {
                dummy = (int)(mRecordSets.Fields["FirmenPointer"].Value);
            }

            FirmenPointer = dummy;

            Kurztext = mRecordSets.Fields["Kurztext"].Value.ToString();

            bool dummy2 = false;
            dummy2 = (bool)(mRecordSets.Fields["NeuerPatient"].Value);
            NeuerPatient = dummy2;
            Notiz = mRecordSets.Fields["Notiz"].Value.ToString();

            // Starts at 0 so that a DBNull OffsetinTagen leaves the property at 0.
            short dummy3 = 0;

            if (!Convert.IsDBNull(mRecordSets.Fields["OffsetinTagen"].Value))
            {
                dummy3 = (short)(mRecordSets.Fields["OffsetinTagen"].Value);
            }
            OffsetinTagen = dummy3;
            dummy2 = (bool)(mRecordSets.Fields["risiko"].Value);
            Risiko = dummy2;
            Telefonfirma = mRecordSets.Fields["telefonfirma"].Value.ToString();
            dummy2 = (bool)(mRecordSets.Fields["vip"].Value);
            VIP = dummy2;
            VorNachMittagGanz = mRecordSets.Fields["VorNachMittagGanz"].Value.ToString();
            WochenTag = mRecordSets.Fields["WochenTag"].Value.ToString();
            Handy = mRecordSets.Fields["Handy"].Value.ToString();
            IdExtern = (int)(mRecordSets.Fields["IdExtern"].Value);
            NamensZusatz = mRecordSets.Fields["NamensZusatz"].Value.ToString();
            OrtsPointer = (int)(mRecordSets.Fields["OrtsPointer"].Value);
            PatId = (int)(mRecordSets.Fields["PatId"].Value);
            PatName = mRecordSets.Fields["PatName"].Value.ToString();
            Privat = (bool)(mRecordSets.Fields["Privat"].Value);
            Strasse = mRecordSets.Fields["Strasse"].Value.ToString();
            Telefon = mRecordSets.Fields["Telefon"].Value.ToString();
            Titel = mRecordSets.Fields["Titel"].Value.ToString();
            Vorname = mRecordSets.Fields["VorName"].Value.ToString();
            Frei1 = (bool)(mRecordSets.Fields["Frei1"].Value);
            Frei2 = (bool)(mRecordSets.Fields["Frei2"].Value);
            // Read once into obj so that both the null check and the DBNull check apply to the
            // same value before the unboxing cast.
            object obj = mRecordSets.Fields["KeineSMSVersenden"].Value;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                KeineSMSVersenden = (bool)(obj);
            }
            TelefonNotiz = mRecordSets.Fields["TelefonNotiz"].Value.ToString();

        }

        /// <summary>
        /// Gives the 30 column names, comma-joined, for a SELECT list. Their order must match the
        /// positional reads in the SqlDataReader constructor: email is column 0 and TelefonNotiz is
        /// column 29. Adding or moving a name here means changing that constructor in step.
        /// </summary>
        public static string SQLStatmentColumns
        {
           
            get {
                string[] columns = { "email",
                "GeburtsDatumZahl",
                "Geschlecht",
                "BevorzugterBehandler",
                "Fax",
                "FirmenPointer",
                "Kurztext",
                "NeuerPatient",
                "Notiz",
                "OffsetinTagen",
                "risiko",
                "telefonfirma",
                "vip",
                "VorNachMittagGanz",
                "WochenTag",
                "Handy",
                "IdExtern",
                "NamensZusatz",
                "OrtsPointer",
                "PatId",
                "PatName",
                "Privat",
                "Strasse",
                "Telefon",
                "Titel",
                "VorName",
                "Frei1",
                "Frei2",
                "KeineSMSVersenden",
                "TelefonNotiz" };

                return String.Join(",",columns);
            }
        }

        /// <summary>
        /// Reads by position, not by name, so it expects a reader positioned on a row whose columns
        /// follow SQLStatmentColumns. The typed getters need matching column types; GetInt16, for
        /// example, needs a smallint column.
        /// </summary>
        public clPatientWrapper(System.Data.SqlClient.SqlDataReader reader)
        {
            // Starting at -1 makes the first ++i yield 0. Each line then advances exactly once, so
            // the order of the lines below is the column order. A DBNull column skips only its own
            // assignment and does not shift the later ones.
            int i = -1;
            if (!reader.IsDBNull(++i)) Email = reader.GetString(i);
            if (!reader.IsDBNull(++i)) GeburtsdatumZahl = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) Geschlecht = reader.GetString(i);
            if (!reader.IsDBNull(++i)) BevorzugterBehandler = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) Fax = reader.GetString(i);
            if (!reader.IsDBNull(++i)) FirmenPointer = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) Kurztext =reader.GetString(i);
            if (!reader.IsDBNull(++i)) NeuerPatient = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) Notiz = reader.GetString(i);
            if (!reader.IsDBNull(++i)) OffsetinTagen = reader.GetInt16(i);
            if (!reader.IsDBNull(++i)) Risiko = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) Telefonfirma = reader.GetString(i);
            if (!reader.IsDBNull(++i)) VIP = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) VorNachMittagGanz = reader.GetString(i);
            if (!reader.IsDBNull(++i)) WochenTag = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Handy = reader.GetString(i);
            if (!reader.IsDBNull(++i)) IdExtern = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) NamensZusatz =  reader.GetString(i);
            if (!reader.IsDBNull(++i)) OrtsPointer = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) PatId = reader.GetInt32(i);
            if (!reader.IsDBNull(++i)) PatName = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Privat = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) Strasse = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Telefon = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Titel = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Vorname = reader.GetString(i);
            if (!reader.IsDBNull(++i)) Frei1 = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) Frei2 = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) KeineSMSVersenden = reader.GetBoolean(i);
            if (!reader.IsDBNull(++i)) TelefonNotiz = reader.GetString(i);
        }

        /// <summary>
        /// Copies every value from the clPatient, some through its properties and some through get_
        /// accessor methods. This is the only source that also carries TabellenName across.
        /// </summary>
        public clPatientWrapper(clPatient pat)
        {
            Email = pat.email;
            GeburtsdatumZahl = pat.GeburtsdatumZahl;
            Geschlecht = pat.Geschlecht;
            BevorzugterBehandler = pat.get_BevorzugterBehandler();
            Fax = pat.get_Fax();
            FirmenPointer = pat.get_FirmenPointer();
            Kurztext = pat.get_KurzText();
            NeuerPatient = pat.get_NeuerPatient();
            // Writes the backing field directly; the Notiz setter only assigns that field, so the
            // result is the same.
            mNotiz = pat.get_Notiz();
            OffsetinTagen = pat.get_OffsetinTagen();
            Risiko = pat.get_Risiko();
            Telefonfirma = pat.get_TelefonFirma();
            VIP = pat.get_VIP();
            VorNachMittagGanz = pat.get_VorNachMittagGanz();
            WochenTag = pat.get_WochenTag();
            Handy = pat.Handy;
            IdExtern = pat.IdExtern;
            NamensZusatz = pat.NamensZusatz;
            OrtsPointer = pat.OrtsPointer;
            PatId = pat.PatId;
            PatName = pat.PatName;
            Privat = pat.Privat;
            Strasse = pat.Strasse;
            Telefon = pat.Telefon;
            Titel = pat.Titel;
            Vorname = pat.Vorname;
            Frei1 = pat.get_Frei1();
            Frei2 = pat.get_Frei2();
            KeineSMSVersenden = pat.get_KeineSMSVersenden();
            TelefonNotiz = pat.get_TelefonNotiz();
            TabellenName = pat.TabellenName;
        }

        /// <summary>
        /// Builds a new dalvoTo.clPatient from these values, the reverse of the clPatient
        /// constructor. The set_ methods take ref parameters, and a C# property cannot be passed by
        /// ref. So each value is first copied into one of the reused locals num, num2, text or
        /// flag.
        /// </summary>
        public clPatient ToClPatient()
        {
            var patient =
            new dalvoTo.clPatient();
            patient.email = Email;
            patient.GeburtsdatumZahl = GeburtsdatumZahl;
            patient.Geschlecht = Geschlecht;
            int num = BevorzugterBehandler;
            patient.set_BevorzugterBehandler(ref num);
            string text = Fax;
            patient.set_Fax(ref text);
            num = FirmenPointer;
            patient.set_FirmenPointer(ref num);
            text = Kurztext;
            patient.set_KurzText(ref text);
            bool flag = NeuerPatient;
            patient.set_NeuerPatient(ref flag);
            text = Notiz;
            patient.set_Notiz(ref text);
            short num2 = OffsetinTagen;
            patient.set_OffsetinTagen(ref num2);
            flag = Risiko;
            patient.set_Risiko(ref flag);
            text = Telefonfirma;
            patient.set_TelefonFirma(ref text);
            flag = VIP;
            patient.set_VIP(ref flag);
            text = VorNachMittagGanz;
            patient.set_VorNachMittagGanz(ref text);
            text = WochenTag;
            patient.set_WochenTag(ref text);
            patient.Handy = Handy;
            patient.IdExtern = IdExtern;
            patient.NamensZusatz = NamensZusatz;
            patient.OrtsPointer = OrtsPointer;
            patient.PatId = PatId;
            patient.PatName = PatName;
            patient.Privat = Privat;
            patient.Strasse = Strasse;
            patient.Telefon = Telefon;
            patient.Titel = Titel;
            patient.Vorname = Vorname;
            flag = Frei1;
            patient.set_Frei1(ref flag);
            flag = Frei2;
            patient.set_Frei2(ref flag);
            flag = KeineSMSVersenden;
            patient.set_KeineSMSVersenden(ref flag);
            text = TelefonNotiz;
            patient.set_TelefonNotiz(ref text);

            // TabellenName is passed on only when non-empty. Otherwise the new clPatient keeps
            // whatever value its own constructor gave it. This matters after FromXml or the
            // database constructors, which leave TabellenName null.
            if(!String.IsNullOrEmpty(TabellenName))
            {
                patient.TabellenName = TabellenName;
            }



            return patient;



        }

        /// <summary>
        /// Formats as "PatName, Vorname (ID PatId)". For example, PatName "A", Vorname "B" and
        /// PatId 42 give "A, B (ID 42)"; null names show as empty text.
        /// </summary>
        public override string ToString()
        {
            return $"{PatName}, {Vorname} (ID {PatId.ToString()})";
        }

        /// <summary>
        /// Fills the properties from the split text in GibXML's order. The first MoveNext lands on
        /// the marker entry "&lt;clPatient" and the second on PatId, so the marker is skipped.
        /// MoveNext results are ignored, so an array that is too short makes Current throw. Numeric
        /// fields other than OrtsPointer go straight to Parse and throw FormatException when empty.
        /// </summary>
        public void FuelleKlasse(ref Array xml)
        {
            System.Collections.IEnumerator enumerator = xml.GetEnumerator();
            enumerator.MoveNext();
            enumerator.MoveNext();
            this.PatId = int.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.PatName = (string)enumerator.Current;
            enumerator.MoveNext();
            this.Vorname = (string)enumerator.Current;
            enumerator.MoveNext();
            this.GeburtsdatumZahl = int.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Geschlecht = (string)enumerator.Current;
            enumerator.MoveNext();
            this.Titel = (string)enumerator.Current;
            enumerator.MoveNext();
            this.NamensZusatz = (string)enumerator.Current;
            enumerator.MoveNext();
            this.Strasse = (string)enumerator.Current;
            enumerator.MoveNext();
            // OrtsPointer is the only number checked for emptiness; an empty field leaves it at 0
            // instead of failing in int.Parse.
            if (!string.IsNullOrEmpty((string)enumerator.Current))
            {
                this.OrtsPointer = int.Parse((string)enumerator.Current);
            }
            enumerator.MoveNext();
            this.Telefon = (string)enumerator.Current;
            enumerator.MoveNext();
            this.IdExtern = int.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Email = (string)enumerator.Current;
            enumerator.MoveNext();
            this.Handy = (string)enumerator.Current;
            enumerator.MoveNext();
            // bool.Parse accepts the "True"/"False" text that bool.ToString writes in GibXML,
            // ignoring case.
            this.Privat = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Kurztext = (string)enumerator.Current;
            enumerator.MoveNext();
            this.VIP = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Risiko = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            // Decoded with Encoding.Default, the same encoding GibXML used to encode it, so the
            // text round-trips only between processes with the same default encoding. An empty
            // field is skipped, so Notiz stays null. Traced: a null Notiz is written as Base64 of
            // "" (an empty field) and read back as null.
            string base64 = (string)enumerator.Current;
            if (!string.IsNullOrEmpty(base64))
            {
                this.Notiz = Encoding.Default.GetString(Convert.FromBase64String(base64));
            }
            enumerator.MoveNext();
            this.WochenTag = (string)enumerator.Current;
            enumerator.MoveNext();
            this.VorNachMittagGanz = (string)enumerator.Current;
            enumerator.MoveNext();
            // short.Parse throws OverflowException for a value outside -32768 to 32767.
            this.OffsetinTagen = short.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.FirmenPointer = int.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Telefonfirma = (string)enumerator.Current;
            enumerator.MoveNext();
            this.Fax = (string)enumerator.Current;
            enumerator.MoveNext();
            this.BevorzugterBehandler = int.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.NeuerPatient = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Frei1 = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            this.Frei2 = bool.Parse((string)enumerator.Current);
            enumerator.MoveNext();
            // An empty field leaves KeineSMSVersenden false instead of failing in bool.Parse.
            string boolText = (string)enumerator.Current;
            if (!string.IsNullOrEmpty(boolText))
            {
                this.KeineSMSVersenden = bool.Parse(boolText);
            }
            enumerator.MoveNext();
            // Same Base64 and Encoding.Default handling as Notiz, so an empty field leaves
            // TelefonNotiz null.
            base64 = (string)enumerator.Current;
            if (!string.IsNullOrEmpty(base64))
            {
                this.TelefonNotiz = Encoding.Default.GetString(Convert.FromBase64String(base64));
            }
        }

        /// <summary>
        /// Despite its name, the result is not well-formed XML. It is a "&lt;clPatient/&gt;" marker
        /// followed by 30 values, each ending in "/&gt;", which FromXml splits back apart. Except
        /// for the two Base64 fields, strings are written unescaped, so the format relies on them
        /// not containing "/&gt;". A null string concatenates as empty text.
        /// </summary>
        public string GibXML()
        {
            // For example, PatId 7 and PatName "A" start the text as "<clPatient/>7/>A/>". The
            // field order here differs from SQLStatmentColumns, and only FuelleKlasse's order has
            // to match it.
            return ("<clPatient/>" + this.PatId.ToString() + "/>"
                + this.PatName + "/>"
                + this.Vorname + "/>"
                + this.GeburtsdatumZahl.ToString() + "/>"
                + this.Geschlecht + "/>"
                + this.Titel + "/>"
                + this.NamensZusatz + "/>"
                + this.Strasse + "/>"
                + this.OrtsPointer.ToString() + "/>"
                + this.Telefon + "/>"
                + this.IdExtern.ToString() + "/>"
                + this.Email + "/>"
                + this.Handy + "/>"
                + this.Privat.ToString() + "/>"
                + this.Kurztext + "/>"
                + this.VIP.ToString() + "/>"
                + this.Risiko.ToString() + "/>"
                + System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(Notiz == null ? "" : Notiz)) + "/>"
                + this.WochenTag + "/>"
                + this.VorNachMittagGanz + "/>"
                + this.OffsetinTagen.ToString() + "/>"
                + this.FirmenPointer.ToString() + "/>"
                + this.Telefonfirma + "/>"
                + this.Fax + "/>"
                + this.BevorzugterBehandler.ToString() + "/>"
                + this.NeuerPatient.ToString() + "/>"
                + this.Frei1.ToString() + "/>"
                + this.Frei2.ToString() + "/>"
                + this.KeineSMSVersenden.ToString() + "/>"
                + System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(TelefonNotiz == null ? "" : TelefonNotiz)) + "/>"
                );
        }


    }



}
