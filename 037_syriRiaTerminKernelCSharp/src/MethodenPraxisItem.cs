/*
 * Stores per-practice settings for a method: its own ID, a method-person ID, an Int16 practice
 * sequence number, the method ID, deletion and Zentrale flags, a validity range, an execution
 * pointer and six further flags. Several members share names with Item exactly or up to letter
 * case. Which storage a caller touches therefore depends on the declared type of the reference it
 * uses.
 */
using System;

namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "MethodenPraxis"
    /// Item class for the formation of a directory of the table "MethodenPraxis"
    /// </summary>
    public class MethodenPraxisItem : Item
    {
        /// <summary>
        /// ID and Giltab redeclare Item properties of the same name without override, so they hide
        /// them. Through a MethodenPraxisItem reference they use mId and mgiltab; through an Item
        /// reference they use Item's own fields. The two values can differ.
        /// </summary>
        private int mId;
        private int mMethodePersonId;
        private Int16 mMVZLfdNummer;
        private int mMethodeID; /* Dient zum Verlinken zur Tabelle MethGera (gleicher Name bei den Feldern) */
        /// <summary>
        /// Geloescht here and the inherited geloescht differ only in case, as do Giltbis and
        /// GiltBis, so each pair is two properties over two separate fields.
        /// </summary>
        private bool mGeloescht;
        private bool mZentrale;
        private int mgiltab;
        private int mgiltbis;
        private int mAusfuehrungsPointer;
        /// <summary>
        /// All six boolean flags from here on start as false on a new object, so each stays off
        /// until it is set explicitly.
        /// </summary>
        private bool mNeuPaterlaubt;
        private bool mKorPaterlaubt;
        private bool mTerminVerlegenErlaubt;
        private bool mTerminLoeschenErlaubt;
        private bool mManuelleTerminVergabeErlaubt;
        private bool myNeuPatAutomatischAnlegen;

        public int ID
        {
            get { return this.mId; }
            set { this.mId = value; }
        }
        public int MethodePersonId
        {
            get { return this.mMethodePersonId; }
            set { this.mMethodePersonId = value; }
        }
        public Int16 MVZLfdNummer
        {
            get { return this.mMVZLfdNummer; }
            set { this.mMVZLfdNummer = value; }
        }
        public int MethodeId
        {
            get { return this.mMethodeID; }
            set { this.mMethodeID = value; }
        }
        public bool Geloescht
        {
            get { return this.mGeloescht; }
            set { this.mGeloescht = value; }
        }
        public bool Zentrale
        {
            get { return this.mZentrale; }
            set { this.mZentrale = value; }
        }
        public int Giltab
        {
            get { return this.mgiltab; }
            set { this.mgiltab = value; }
        }
        public int Giltbis
        {
            get { return this.mgiltbis; }
            set { this.mgiltbis = value; }
        }
        public int AusfuehrungsPointer
        {
            get { return this.mAusfuehrungsPointer; }
            set { this.mAusfuehrungsPointer = value; }
        }
        public bool NeuPaterlaubt
        {
            get { return this.mNeuPaterlaubt; }
            set { this.mNeuPaterlaubt = value; }
        }
        public bool KorPaterlaubt
        {
            get { return this.mKorPaterlaubt; }
            set { this.mKorPaterlaubt = value; }
        }
        public bool TerminVerlegenErlaubt
        {
            get { return this.mTerminVerlegenErlaubt; }
            set { this.mTerminVerlegenErlaubt = value; }
        }
        public bool TerminLoeschenErlaubt
        {
            get { return this.mTerminLoeschenErlaubt; }
            set { this.mTerminLoeschenErlaubt = value; }
        }
        public bool ManuelleTerminVergabeErlaubt
        {
            get { return this.mManuelleTerminVergabeErlaubt; }
            set { this.mManuelleTerminVergabeErlaubt = value; }
        }
        public bool NeuPatAutomatischAnlegen
        {
            get { return this.myNeuPatAutomatischAnlegen; }
            set { this.myNeuPatAutomatischAnlegen = value; }
        }
    }
}
