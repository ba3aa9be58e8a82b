/*
 * Describes one method's timing and grouping: preparation, main and follow-up durations plus a
 * total, counts for each phase, name, kind, a group flag with maximum group size, and minimum and
 * maximum spacing values. Durations and counts are Int16 and hold -32768 to 32767. The group and
 * spacing values are int.
 */
using System;


namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "Methoden"
    /// Item class to form a directory of the table "methods"
    /// </summary>
    public class MethodenItem : Item
    {
        /// <summary>
        /// Felder bzw. Attribute
        /// fields/attributes
        /// </summary>
        private bool mHausbesuch;
        private Int16 mVorbereitung;
        private Int16 mDauer;
        private Int16 mNachbehandlung;
        /// <summary>
        /// Gesamtdauer is stored, not computed, so setting Vorbereitung, Dauer or Nachbehandlung
        /// leaves it unchanged. Adding three Int16 values yields an int, so writing a sum back
        /// needs a cast; in an unchecked context (Int16)(30000 + 5000) wraps to -30536.
        /// </summary>
        private Int16 mGesamtdauer;
        private Int16 mAnzahlVorbereitung;
        private Int16 mAnzahlBehandlung;
        private Int16 mAnzahlNachbehandlung;
        /// <summary>
        /// The field mMethodenName is exposed through the property MethdenName, so callers must use
        /// that spelling.
        /// </summary>
        private string mMethodenName;
        private string mArtMethode;
        /// <summary>
        /// MaxGruppenAnzahl is kept whatever GruppenMethode says; the class neither clears nor
        /// checks it when the flag is false.
        /// </summary>
        private bool mGruppenMethode;
        private int mMaxGruppenAnzahl;
        /// <summary>
        /// No check keeps MinAbstand at or below MaxAbstand; both accept any int.
        /// </summary>
        private int mMinAbstand;
        private int mMaxAbstand;


        /// <summary>
        ///  Eigenschaften
        ///  properties
        /// </summary>
        public bool Hausbesuch
        {
            get { return this.mHausbesuch; }
            set { this.mHausbesuch = value; }
        }
        public Int16 Vorbereitung
        {
            get { return this.mVorbereitung; }
            set { this.mVorbereitung = value; }
        }
        public Int16 Dauer
        {
            get { return this.mDauer; }
            set { this.mDauer = value; }
        }
        public Int16 Nachbehandlung
        {
            get { return this.mNachbehandlung; }
            set { this.mNachbehandlung = value; }
        }
        public Int16 Gesamtdauer
        {
            get { return this.mGesamtdauer; }
            set { this.mGesamtdauer = value; }
        }
        public Int16 AnzahlVorbereitung
        {
            get { return this.mAnzahlVorbereitung; }
            set { this.mAnzahlVorbereitung = value; }
        }
        public Int16 AnzahlBehandlung
        {
            get { return this.mAnzahlBehandlung; }
            set { this.mAnzahlBehandlung = value; }
        }
        public Int16 AnzahlNachbehandlung
        {
            get { return this.mAnzahlNachbehandlung; }
            set { this.mAnzahlNachbehandlung = value; }
        }
        public string MethdenName
        {
            get { return this.mMethodenName; }
            set { this.mMethodenName = value; }
        }
        public string ArtMethode
        {
            get { return this.mArtMethode; }
            set { this.mArtMethode = value; }
        }
        public bool GruppenMethode
        {
            get { return this.mGruppenMethode; }
            set { this.mGruppenMethode = value; }
        }
        public int MaxGruppenAnzahl
        {
            get { return this.mMaxGruppenAnzahl; }
            set { this.mMaxGruppenAnzahl = value; }
        }
        public int MinAbstand
        {
            get { return this.mMinAbstand; }
            set { this.mMinAbstand = value; }
        }
        public int MaxAbstand
        {
            get { return this.mMaxAbstand; }
            set { this.mMaxAbstand = value; }
        }
    }
}
