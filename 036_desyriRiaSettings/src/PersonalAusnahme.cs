/*
 * Holds seven fields and converts them to and from one "/"-joined string. ToString joins the
 * fields in a fixed order, and Fill parses that same order back.
 */
namespace de.syriRia.Settings
{
    public class PersonalAusnahme
    {
        private const string SEP = "/";


        int mID;
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        int mVon;
        public int Von
        {
            get { return mVon; }
            set { mVon = value; }
        }

        int mBis;
        public int Bis
        {
            get { return mBis; }
            set { mBis = value; }
        }

        short mPersonID;
        public short PersonID
        {
            get { return mPersonID; }
            set { mPersonID = value; }
        }

        string mPersonName;
        public string PersonName
        {
            get { return mPersonName; }
            set { mPersonName = value; }
        }

        string mZeiten;
        public string Zeiten
        {
            get { return mZeiten; }
            set { mZeiten = value; }
        }

        string mGrund;
        public string Grund
        {
            get { return mGrund; }
            set { mGrund = value; }
        }



        public PersonalAusnahme()
        {
        }



        /// <summary>
        /// Pre-incrementing i from -1 reads parts 0 to 6 in order; e.g. "3/480/600/2/N/Z/G" sets ID
        /// 3, Von 480, Bis 600 and PersonID 2. Fewer than seven parts throws, extra parts are
        /// ignored, and a "/" inside a text field shifts every later field.
        /// </summary>
        public void Fill(string s)
        {
            string[] sArr = s.Split(new string[] { SEP }, System.StringSplitOptions.None);

            int i = -1;

            ID = int.Parse(sArr[++i]);
            Von = int.Parse(sArr[++i]);
            Bis = int.Parse(sArr[++i]);
            PersonID = short.Parse(sArr[++i]);
            PersonName = sArr[++i];
            Zeiten = sArr[++i];
            Grund = sArr[++i];
        }



        public override string ToString()
        {
            // Null text fields are joined as empty strings.
            string[] s = { ID.ToString(), Von.ToString(), Bis.ToString(), PersonID.ToString(), PersonName, Zeiten, Grund };

            return string.Join(SEP, s);
        }
    }
}
