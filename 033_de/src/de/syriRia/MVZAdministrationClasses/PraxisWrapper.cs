/*
 * Holds one practice's data for handing over to the administration side as a mutable set of
 * values: two numbers, an access flag, the name, GUID, header and footer texts, an XML string and
 * an already built MVZPraxis object. Every property reads or writes its own private field with no
 * checks, so null strings and any int values pass through unchanged. The XML string and the Praxis
 * object are set separately, and nothing here keeps them consistent.
 */
using System;
using de.syriRia.Net;

namespace de.syriRia.MVZAdministrationClasses
{
    /// <summary>
    /// Wrapperklasse für die Datenübergabe an die Verwaltung
    /// Id nicht der Datenbank !!!
    /// </summary>
    public class PraxisWrapper
    {
        private int mId;
        private int mMvzLfdNummer;
        private bool mZugrifferlaubt;
        private string mName;
        private string mGuid;
        private string mHeader;
        private string mFooter;
        private string mMVZPraxisXml;
        // Enthält die fertige Klasse
        private MVZPraxis mPraxis;

        public int Id
        {
            get
            {
                return mId;
            }

            set
            {
                mId = value;
            }
        }

        /// <summary>
        /// Exposes the field mMvzLfdNummer under the name SequenceNumber.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                return mMvzLfdNummer;
            }

            set
            {
                mMvzLfdNummer = value;
            }
        }

        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        public bool Zugrifferlaubt
        {
            get
            {
                return mZugrifferlaubt;
            }

            set
            {
                mZugrifferlaubt = value;
            }
        }

        public string Guid
        {
            get
            {
                return mGuid;
            }

            set
            {
                mGuid = value;
            }
        }

        public string Name
        {
            get
            {
                return mName;
            }

            set
            {
                mName = value;
            }
        }

        public string Header
        {
            get
            {
                return mHeader;
            }

            set
            {
                mHeader = value;
            }
        }

        public string Footer
        {
            get
            {
                return mFooter;
            }

            set
            {
                mFooter = value;
            }
        }

        /// <summary>
        /// Separate from Praxis, so setting one does not update the other.
        /// </summary>
        public string MVZPraxisXml
        {
            get
            {
                return mMVZPraxisXml;
            }

            set
            {
                mMVZPraxisXml = value;
            }
        }

        /// <summary>
        /// Holds whatever MVZPraxis value the caller assigns, and no conversion from MVZPraxisXml
        /// happens here.
        /// </summary>
        public de.syriRia.Net.MVZPraxis Praxis
        {
            get
            {
                return mPraxis;
            }

            set
            {
                mPraxis = value;
            }
        }
    }
}
