/*
 * Carries the data of a practice event as System.EventArgs: a numeric id and key, an optional GUID
 * string and the requested EnumPraxisAction. Each value sits in a private field behind a plain
 * read/write property with no checks.
 */
using System;

namespace de.syriRia.MVZAdministrationClasses
{
  /// <summary>
    /// Klasse, die die Informationen, die mit dem Event der PraxisLöscung verschickt werden kapselt
    /// </summary>
    public class PraxisEvent : System.EventArgs
    {
    
        private string mPraxisGuid;

        private int mPraxisId;

        private int mPraxisKey;

        /// <summary>
        /// Stays at NoAction (0) when the two-argument constructor is used.
        /// </summary>
        private EnumPraxisAction mAction;

        #region Property

        public int PraxisId
        {
            get { return mPraxisId; }
            set { mPraxisId = value; }
        }

        public int PraxisKey
        {
            get { return mPraxisKey; }
            set { mPraxisKey = value; }
        }

        public EnumPraxisAction Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

        public string PraxisGuid
        {
            get {return mPraxisGuid; }
            set { mPraxisGuid = value;  }
        }

        #endregion

        /// <summary>
        /// Leaves Action at its default NoAction and PraxisGuid null.
        /// </summary>
        public PraxisEvent(int id, int key)
        {
            this.mPraxisId = id;
            this.mPraxisKey = key;
        }


        /// <summary>
        /// Sets id, key and action, while PraxisGuid stays null.
        /// </summary>
        public PraxisEvent(int id, int key, EnumPraxisAction action)
        {
            this.mPraxisId = id;
            this.mPraxisKey = key;
            this.mAction = action;
        }

        /// <summary>
        /// The only constructor that fills every field.
        /// </summary>
        public PraxisEvent(int id, int key, string guid, EnumPraxisAction action)
        {
            this.mPraxisId = id;
            this.mPraxisKey = key;
            this.mPraxisGuid = guid;
            this.mAction = action;
        }


    }
}
