 /*
  * Keeps the booked time ranges of one day, merging each new range into a stored one that touches
  * or overlaps it. InsertItem asks BerührtOderSchneidetVorhandenenBereich for the first stored
  * range that GibLageBeziehung does not classify as Disjunkt. With no match, the range is added
  * under its GesamtVon. Otherwise the stored range is widened in place and its highest booking id
  * is raised if needed. Bounds are inclusive, so ranges that only touch are merged as well.
  */
 using System;
using System.Collections.Generic;
using System.Windows;

namespace de.syriRia.Settings.TerMed.MOTerminBereiche
{
    public class MOTerminbereichListeFürTerMed : SortedDictionary<int, MOTerminbereichFürTerMed>
    {

        public void InsertItem(MOTerminbereichFürTerMed dateNeu)
        {
            LageBeziehungZweierBereiche lageBeziehungAltNeu;
            // Gibt es im Array einen Eintrag, der sich berührt/schneidet?
            MOTerminbereichFürTerMed dateAlt = BerührtOderSchneidetVorhandenenBereich(dateNeu, out lageBeziehungAltNeu);

            if (dateAlt == null)
            {
                ///
                /// Es gibt NICHTS, was den neuen Bereich berührt/schneidet --> Füge ihn hinzu
                /// 
                this.Add(dateNeu.GesamtVon, dateNeu);
                return;
            }


            // Schneidet der neue Bereich den alten, dann muss der alte Eintrag angepasst werden
            int gesamtVonNeu = dateAlt.GesamtVon;
            int gesamtBisNeu = dateAlt.GesamtBis;

            // LiegtInnerhalb has no case, so a range lying fully inside the stored one leaves the
            // bounds unchanged and only the id can grow.
            switch (lageBeziehungAltNeu)
            {
                /// ### Alt ####################--------- 
                /// ### Neu ########################-----
                /// 
                case LageBeziehungZweierBereiche.ÜberlapptOben:
                    gesamtVonNeu = dateNeu.GesamtVon;
                    break;
                /// 
                /// ### Alt ########################-----
                /// ### Neu ####################---------
                /// 
                case LageBeziehungZweierBereiche.ÜberlapptUnten:
                    gesamtBisNeu = dateNeu.GesamtBis;
                    break;
                /// ### Alt ################-------------- 
                /// ### Neu #########################-----
                case LageBeziehungZweierBereiche.ÜberlapptObenUndUnten:
                    gesamtVonNeu = dateNeu.GesamtVon;
                    gesamtBisNeu = dateNeu.GesamtBis;
                    break;
            }
            /// Die Anfangs- und Endzeit ändern
            dateAlt.ZeitabschnittMO.GesamtVon = gesamtVonNeu;
            dateAlt.ZeitabschnittMO.GesamtBis = gesamtBisNeu;
            // dateNeu itself is not stored; only its id is kept, and only if it is higher.
            dateAlt.SetMaxIdIf(dateNeu.MaxBetroffeneBelTermineId);
        }

        /// <summary>
        /// Scans in ascending key order and returns the first hit together with its relation; with
        /// no hit it returns null and Disjunkt. Resetting dateAlt to null stops a non-matching last
        /// entry from being returned.
        /// </summary>
        private MOTerminbereichFürTerMed BerührtOderSchneidetVorhandenenBereich(MOTerminbereichFürTerMed dateNeu, out LageBeziehungZweierBereiche lageBeziehung)
        {
            MOTerminbereichFürTerMed dateAlt = null;
            lageBeziehung = LageBeziehungZweierBereiche.Disjunkt;

            foreach (KeyValuePair<int, MOTerminbereichFürTerMed> item in this)
            {
                dateAlt = item.Value;
                lageBeziehung = GibLageBeziehung(dateAlt, dateNeu);
                if (lageBeziehung != LageBeziehungZweierBereiche.Disjunkt)
                {
                    break;
                }
                dateAlt = null;
            }

            return dateAlt;
        }

        public static LageBeziehungZweierBereiche GibLageBeziehung(MOTerminbereichFürTerMed dateAlt, MOTerminbereichFürTerMed dateNeu)
        {
            LageBeziehungZweierBereiche dateNeuZuDateAlt = LageBeziehungZweierBereiche.Disjunkt;
            // Bounds are inclusive, so the ±1 also counts adjacent ranges. Old 10..20 and new
            // 21..25 give 20 <= 20, end up as ÜberlapptUnten and merge into 10..25. New 22..25
            // gives 21 <= 20, which is false, so it stays Disjunkt.
            if ((dateNeu.GesamtBis + 1 >= dateAlt.GesamtVon && dateNeu.GesamtVon - 1 <= dateAlt.GesamtBis) == false)
            {
                return dateNeuZuDateAlt;
            }

            // Die beiden Bereiche berühren oder schneiden sich
            bool dateNeuBeginntVorDateAlt = dateNeu.GesamtVon < dateAlt.GesamtVon;
            bool dateNeuEndetNachDateAlt = dateNeu.GesamtBis > dateAlt.GesamtBis;


            // Equal bounds count as inside: new 12..20 against old 10..20 neither starts earlier
            // nor ends later, so it is LiegtInnerhalb.
            if (dateNeuBeginntVorDateAlt || dateNeuEndetNachDateAlt)
            {
                // Der Beginn oder das Ende des neuen Bereichs schneidet den alten Bereich
                if (dateNeuBeginntVorDateAlt && dateNeuEndetNachDateAlt)
                {
                    /// Neu
                    /// ###
                    ///  ###
                    ///   ###
                    ///  ###
                    /// ###
                    dateNeuZuDateAlt = LageBeziehungZweierBereiche.ÜberlapptObenUndUnten;
                }
                else if (dateNeuBeginntVorDateAlt)
                {
                    /// Neu
                    /// ###
                    ///  ###
                    ///   ###
                    dateNeuZuDateAlt = LageBeziehungZweierBereiche.ÜberlapptOben;
                }
                else
                {
                    /// Neu
                    ///   ###
                    ///  ###
                    /// ###
                    dateNeuZuDateAlt = LageBeziehungZweierBereiche.ÜberlapptUnten;
                }
            }
            else
            {
                dateNeuZuDateAlt = LageBeziehungZweierBereiche.LiegtInnerhalb;
            }

            return dateNeuZuDateAlt;
        }

    }
}
