/*
 * Keeps the display order of three lists of layout items (plans, rooms and persons), each item
 * being an ID, a name and an integer position, and stores them as LayoutSettings.xml through
 * XmlSerializer. Callers fill the lists with the Add methods or through Load, then read the IDs
 * back sorted by position with the GetOrdered methods. TrySortAlphabetically rewrites every
 * position from the names, so a later GetOrdered call returns the IDs in name order. Load and Save
 * try the file up to three times before throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
    [ComVisible(true)]
    public class MEDorganizerLayoutSettings
    {
        /// <summary>
        /// The backing lists stay null until first read, and the properties below then create them.
        /// A list set to null is replaced by a new empty list on the next get, so callers never
        /// receive null.
        /// </summary>
        List<csPlan> mPlaene;
        List<csRaum> mRaeume;
        List<csPerson> mPersonen;

        public List<csPlan> Plaene
        {
            get
            {
                if (mPlaene == null) { mPlaene = new List<csPlan>(); }
                return mPlaene;
            }
            set { mPlaene = value; }
        }
        public List<csRaum> Raeume
        {
            get
            {
                if (mRaeume == null) { mRaeume = new List<csRaum>(); }
                return mRaeume;
            }
            set { mRaeume = value; }
        }
        public List<csPerson> Personen
        {
            get
            {
                if (mPersonen == null) { mPersonen = new List<csPerson>(); }
                return mPersonen;
            }
            set { mPersonen = value; }
        }

        /// <summary>
        /// These counts are derived from the lists and marked XmlIgnore, so they are neither
        /// written to nor read from the XML.
        /// </summary>
        [XmlIgnore]
        public int PlanCount { get { return Plaene.Count; } }
        [XmlIgnore]
        public int RaumCount { get { return Raeume.Count; } }
        [XmlIgnore]
        public int PersonCount { get { return Personen.Count; } }

        /// <summary>
        /// Appends without checking for an existing ID or position. Two items with the same
        /// position make the matching GetOrdered call throw. Two with the same ID make
        /// TrySortAlphabetically return -1.
        /// </summary>
        public void AddPlan(int planID, string planName, int position)
        {
            Plaene.Add(new csPlan(planID, planName, position));
        }

        public void AddRaum(int raumID, string raumName, int position)
        {
            Raeume.Add(new csRaum(raumID, raumName, position));
        }

        public void AddPerson(int personID, string personName, int position)
        {
            Personen.Add(new csPerson(personID, personName, position));
        }

        /// <summary>
        /// Orders the plans through a SortedList keyed on Position, so IDs come back in ascending
        /// position order. For example, IDs 10, 20, 30 at positions 5, 1, 3 give [20, 30, 10]. An
        /// empty list gives an empty array, and a repeated position makes SortedList.Add throw
        /// ArgumentException.
        /// </summary>
        public int[] GetOrderedPlanIDs()
        {
            SortedList<int, csLayoutItem> oList = new SortedList<int, csLayoutItem>();
            for (int i = 0; i < Plaene.Count; i++)
            {
                oList.Add(Plaene[i].Position, Plaene[i]);
            }

            return GetOrderedIDs(oList);
        }

        /// <summary>
        /// Same ordering as GetOrderedPlanIDs, applied to the rooms.
        /// </summary>
        public int[] GetOrderedRaumIDs()
        {
            SortedList<int, csLayoutItem> oList = new SortedList<int, csLayoutItem>();
            for (int i = 0; i < Raeume.Count; i++)
            {
                oList.Add(Raeume[i].Position, Raeume[i]);
            }

            return GetOrderedIDs(oList);
        }

        /// <summary>
        /// Same ordering as GetOrderedPlanIDs, applied to the persons.
        /// </summary>
        public int[] GetOrderedPersonIDs()
        {
            SortedList<int, csLayoutItem> oList = new SortedList<int, csLayoutItem>();
            for (int i = 0; i < Personen.Count; i++)
            {
                oList.Add(Personen[i].Position, Personen[i]);
            }

            return GetOrderedIDs(oList);
        }

        /// <summary>
        /// Returns 0 when all three lists were renumbered and -1 on any exception, such as a
        /// duplicate name, a duplicate ID or a null name. The lists are handled in the order
        /// persons, plans, rooms, so a failure in a later list leaves the earlier ones already
        /// renumbered.
        /// </summary>
        public int TrySortAlphabetically()
        {
            int intNError = 0;
            try 
            {
                SortPersonenByName();
                SortPlaeneByName();
                SortRaeumeByName();
            }
            catch
            {
                intNError = -1;
            }
            return intNError;
        }

        /// <summary>
        /// Puts the sort names into a SortedList with the default string comparer, numbers the
        /// sorted entries from 1, then gives each person the number stored for its ID. For example,
        /// Weber, Adam, Maier get positions 3, 1, 2.
        /// </summary>
        void SortPersonenByName()
        {
            List<csPerson> oPersonen = Personen;

            SortedList<string, int> oSortierliste = new SortedList<string, int>();

            foreach (csPerson oPerson in oPersonen)
            {
                // Only the key is adjusted. The person's stored Name is left unchanged.
                oSortierliste.Add(GetNameEnsureCurlyBracket(oPerson.Name), oPerson.ID);
            }

            SortedList<int, int> oPersonIDPositionMap = new SortedList<int, int>();
            int intPos = 1;
            foreach (KeyValuePair<string, int> kvp in oSortierliste)
            {
                oPersonIDPositionMap.Add(kvp.Value, intPos);
                intPos++;
            }

            // Every ID went into the map above, so this lookup finds each person.
            foreach (csPerson oPerson in oPersonen)
            {
                oPerson.Position = oPersonIDPositionMap[oPerson.ID];
            }
        }

        /// <summary>
        /// Same renumbering as SortPersonenByName, but counting starts at 0: Weber, Adam, Maier get
        /// positions 2, 0, 1.
        /// </summary>
        void SortPlaeneByName()
        {
            List<csPlan> oPlaene = Plaene;

            SortedList<string, int> oSortierliste = new SortedList<string, int>();

            foreach (csPlan oPlan in oPlaene)
            {
                oSortierliste.Add(GetNameEnsureCurlyBracket(oPlan.Name), oPlan.ID);
            }

            SortedList<int, int> oPersonIDPositionMap = new SortedList<int, int>();
            int intPos = 0;
            foreach (KeyValuePair<string, int> kvp in oSortierliste)
            {
                oPersonIDPositionMap.Add(kvp.Value, intPos);
                intPos++;
            }

            foreach (csPlan oPlan in oPlaene)
            {
                oPlan.Position = oPersonIDPositionMap[oPlan.ID];
            }
        }

        /// <summary>
        /// Renumbers the rooms like SortPlaeneByName, with positions starting at 0.
        /// </summary>
        void SortRaeumeByName()
        {
            List<csRaum> oRaeume = Raeume;

            SortedList<string, int> oSortierliste = new SortedList<string, int>();

            foreach (csRaum oRaum in oRaeume)
            {
                oSortierliste.Add(GetNameEnsureCurlyBracket(oRaum.Name), oRaum.ID);
            }

            SortedList<int, int> oPersonIDPositionMap = new SortedList<int, int>();
            int intPos = 0;
            foreach (KeyValuePair<string, int> kvp in oSortierliste)
            {
                oPersonIDPositionMap.Add(kvp.Value, intPos);
                intPos++;
            }

            foreach (csRaum oRaum in oRaeume)
            {
                oRaum.Position = oPersonIDPositionMap[oRaum.ID];
            }
        }

        /// <summary>
        /// Builds only the sort key. A name starting with "{" gets the prefix "zzzz", so "{Frei}"
        /// becomes "zzzz{Frei}" and sorts after most other names. A null name throws here.
        /// </summary>
        string GetNameEnsureCurlyBracket(string nameOriginal)
        {
            string name = nameOriginal;
            if (nameOriginal.StartsWith("{")) { name = string.Format("zzzz{0}", name); }
            return name;
        }

        int[] GetOrderedIDs(SortedList<int, csLayoutItem> orderedItems)
        {
            List<int> oList = new List<int>();
            foreach (KeyValuePair<int, csLayoutItem> kvp in orderedItems)
            {
                oList.Add(kvp.Value.ID);
            }
            return oList.ToArray();
        }


        private static string GetSettingsPath(string folder)
        {
            return Path.Combine(folder, "LayoutSettings.xml");
        }

        /// <summary>
        /// Returns null when LayoutSettings.xml does not exist in folder. Otherwise it returns the
        /// deserialized instance, or throws after three failed attempts.
        /// </summary>
        public static MEDorganizerLayoutSettings Load(string folder)
        {
            MEDorganizerLayoutSettings oSettings = null;
            string strMessage = "";
            string strPath = GetSettingsPath(folder);
            if (File.Exists(strPath))
            {
                // Each failed attempt waits 250 ms, so three failures take about 750 ms before the
                // exception.
                int numberTry = 3;
                int waitTime = 250;
                for (int i = 0; i < numberTry; i++)
                {
                    try
                    {
                        // FileAccess.Read with FileShare.Read gives read access only and
                        // lets others read at the same time, but it fails while another process is
                        // writing. The retry waits this out.
                        using (FileStream oFileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XmlSerializer oSer = new XmlSerializer(typeof(MEDorganizerLayoutSettings));
                            oSettings = (MEDorganizerLayoutSettings)oSer.Deserialize(oFileStream);
                            // Clears the message of an earlier failed attempt, so that a later
                            // success does not throw below.
                            strMessage = "";
                            break;
                        }
                    }
                    catch (Exception oEx)
                    {
                        strMessage = oEx.Message;
                        System.Threading.Thread.Sleep(waitTime);
                    }
                }
            }
            // Only the last attempt's error message is reported, together with the path.
            if (strMessage != "") { throw new Exception(string.Format("Die Settings konnten {0} nicht geladen werden: {1}", strPath, strMessage)); }
            return oSettings;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, and each attempt rewrites it from the start.
        /// After three failures the exception carries the last error message.
        /// </summary>
        public void Save(string folder)
        {
            string strPath = GetSettingsPath(folder);
            string strMessage = "";
            int numberTry = 3;
            int waitTime = 250;
            for (int i = 0; i < numberTry; i++)
            {
                try
                {
                    using (FileStream oFileStream = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer oSer = new XmlSerializer(typeof(MEDorganizerLayoutSettings));
                        oSer.Serialize(oFileStream, this);
                    }
                    strMessage = "";
                    break;
                }
                catch (Exception oEx)
                {
                    strMessage = oEx.Message;
                    System.Threading.Thread.Sleep(waitTime);
                }
            }
            if (strMessage != "") { throw new Exception(string.Format("Die Settings {0} konnten nicht abgespeichert werden: {1}", strPath, strMessage)); }
        }
    }

    /// <summary>
    /// The shared shape of plans, rooms and persons. GetOrderedIDs works on this base type, so one
    /// routine serves all three lists.
    /// </summary>
    [ComVisible(true)]
    public class csLayoutItem
    {
        public int ID;
        public string Name;
        public int Position;
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create items while loading.
        /// </summary>
        public csLayoutItem()
        {
        }

        public csLayoutItem(int id, string name, int position)
        {
            this.ID = id;
            this.Name = name;
            this.Position = position;
        }
    }

    /// <summary>
    /// The three subclasses add nothing but a distinct type for each list.
    /// </summary>
    [ComVisible(true)]
    public class csPlan : csLayoutItem
    {
        public csPlan() : base() { }
        public csPlan(int id, string name, int position) : base(id, name, position) { }
    }


    [ComVisible(true)]
    public class csRaum : csLayoutItem
    {
        public csRaum() : base() { }
        public csRaum(int id, string name, int position) : base(id, name, position) { }
    }


    [ComVisible(true)]
    public class csPerson : csLayoutItem
    {
        public csPerson() : base() { }
        public csPerson(int id, string name, int position) : base(id, name, position) { }
    }
}
