/*
 * Builds the waiting-room list view models from the booked-appointment, method, person and room
 * models plus the settings. FromModel visits each booked appointment once, skips those without
 * personnel entries, and fills one WartezimmerItemViewModel per appointment. It calls the private
 * helpers in turn for arrival time, waiting status and waiting-time text, patient category and
 * colour, and room. Method, person and room lookups use dictionary keys made of a prefix letter
 * plus the numeric id, and fall back to "???" when the key is missing. The public GetRaum overload
 * recomputes the room for an existing item, because the room can change after the list is built.
 */
using de.syriria.VB.WartezimmerControl.ViewModel;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace de.syriria.VB.WartezimmerControl.DataLayer
{
    public static class WartezimmerDataPreparer
    {
        public static List<WartezimmerItemViewModel> FromModel(IcolBelegteTermineModel model,
            IcolMethodenStammModel methoden,
            IcolPersonenStammModel personen,
            IcolRaeumeStammModel raeume,
            WartezimmerSettings settings)
        {
            var result = new List<WartezimmerItemViewModel>();

            //patientenstatus für jeden termin anlesen

            foreach (var termin in model.BelegteTermine)
            {
                // Appointments whose BelNewPersonal collection is empty get no entry in the result
                // at all.
                if (termin.BelNewPersonal.BelNewPersonal.Count == 0) continue;  // Termine ohne BelNewPersonal

                var itemModel = new WartezimmerItemModel(termin);

                WartezimmerItemViewModel itemVM = new WartezimmerItemViewModel(itemModel);
                // The item is added before it is filled; the list is returned only after the loop,
                // so callers never see a half-filled item.
                result.Add(itemVM);

                // GesamtVon is an integer time value that MODateConverter converts into the
                // displayed appointment time.
                itemVM.Uhrzeit = MODateConverter.GetUserUhrzeitAsDateTime(termin.GesamtVon);

                SetAnkunft(termin, itemVM);

                // Takes the whole model because the waiting time also checks the same patient's
                // other appointments in this list.
                SetPatientWarteStatusAndWartezeit(termin, itemVM, model, settings);

                itemVM.Patient = termin.Patient;
                // Surname first, then first name, separated by a comma.
                itemVM.PatientDisplayName = string.Format("{0}, {1}", termin.Patient.PatName, termin.Patient.Vorname);
                itemVM.PatientKategorie = GetPatientKategorie(termin);

                itemVM.PatientColor = GetPatientColor(settings, termin);

                // Example: MethodeID 12 looks up key "M12"; if that method is missing, the method
                // shows as "???".
                string methodId = "M" + termin.MethodeID.ToString();
                itemVM.Methode = methoden.Methoden.ContainsKey(methodId) ? methoden.Methoden[methodId].Name.ToString() : "???";

                string persId = "P" + termin.PersonID.ToString();
                // Person keys use the "P" prefix; for an unknown examiner the pair is ("0", "???")
                // rather than the built key.
                itemVM.Untersucher = personen.Personen.ContainsKey(persId)
                    ? new KeyValuePair<string, string>(persId, personen.Personen[persId].PersonenName)
                    : new KeyValuePair<string, string>("0", "???");

                itemVM.Raum = GetRaum(raeume, settings, termin);

                itemVM.NachrichtETerminal = termin.NachrichtETerminal;

                itemVM.Notiz = termin.Notiz;
			}

            return result;
        }

        #region private implementations

        /// <summary>
        /// Chooses the room to show. EndePraxis on the master record overrides the booked RaumID
        /// only when room changes are allowed: 9999 gives the waiting-room label, a positive value
        /// gives that room, and 0 or below keeps the booked room. A shown room that differs from
        /// the booked one gets a "* " prefix on its name.
        /// </summary>
        private static KeyValuePair<string, string> GetRaum(IcolRaeumeStammModel raeume, WartezimmerSettings settings, IclBelegteTermineModel termin)
        {
            string raeumeID = "R" + termin.RaumID.ToString();
            int raumRaum = termin.BelNewTerminMaster.EndePraxis;
            string raumName = "";
            int didStatt = 0; // der tatsächliche Raum (anzuzeigender)
            // With room changes disallowed, EndePraxis is ignored and the else branch always uses
            // the booked room.
            if (!settings.DarfRaumWechseln)
                raumRaum = 0;
            string raumRaumID = "R" + raumRaum.ToString();
            // For 9999, didStatt stays 0, so the returned key is "R0" paired with the waiting-room
            // label.
            if (raumRaum == 9999)
            {
                raumName = "*{Wartezimmer}";   // Wartezimmer
            }
            else if (raumRaum > 0)
            {
                didStatt = raumRaum;
                // Example: RaumID 3 with EndePraxis 5 returns ("R5", "* " plus the name of R5);
                // with EndePraxis 3 it returns ("R3", name of R3) without the marker.
                if (raumRaum == termin.RaumID)
                    raumName = raeume.Raeume.ContainsKey(raeumeID) ? raeume.Raeume[raeumeID].Name : "???";
                else
                    raumName = "* " + (raeume.Raeume.ContainsKey(raumRaumID) ? raeume.Raeume[raumRaumID].Name : "???");
            }
            else
            {
                didStatt = termin.RaumID;
                if (raeume.Raeume.ContainsKey(raeumeID))
                    raumName = raeume.Raeume[raeumeID].Name;
                else
                    raumName = "???";
            }

            // The key is rebuilt from the room actually shown, not from the booked room.
            raeumeID = "R" + didStatt.ToString();
            return new KeyValuePair<string, string>(raeumeID, raumName);
        }

        /// <summary>
        /// Berechnet den aktuellen Raumnamen bzw. Status anhand eines gegebenen WartezimmerItems. (Kann sich bei Raumwechselfreigabe jederzeit ändern!)
        /// </summary>
        /// <param name="item"></param>
        /// <param name="raeume"></param>
        /// <returns></returns>
        public static KeyValuePair<string, string> GetRaum(WartezimmerItemViewModel item, IcolRaeumeStammModel raeume)
        {
            // EndePraxis 0 or 9999 falls back to the booked room, and any other value is taken as
            // the current room. Unlike the private overload, this does not consult
            // DarfRaumWechseln and produces neither the waiting-room label nor the "* " marker.
            int raumId = 0;
            string raumName = "";
            if (item.Model.EndePraxis == 0 || item.Model.EndePraxis == 9999)
                raumId = item.Model.RaumIdOriginal;
            else
                raumId = item.Model.EndePraxis;

            string raumIdKey = string.Format("R{0}", raumId);
            raumName = raeume.Raeume.ContainsKey(raumIdKey)
                ? raeume.Raeume[raumIdKey].Name
                : "???";
            return new KeyValuePair<string, string>(raumIdKey, raumName);
        }

        private static void SetAnkunft(IclBelegteTermineModel termin, WartezimmerItemViewModel itemVM)
        {
            // An Ankunft of 0 or less means the patient has not arrived yet, and Ankunft on the
            // item is left unset.
            if (termin.Ankunft > 0)
                itemVM.Ankunft = MODateConverter.GetUserUhrzeitAsDateTime(termin.Ankunft);
        }

        /// <summary>
        /// Derives the waiting status, the waiting-time text and the check-in mode from the
        /// arrival, treatment start and treatment end values, and writes all three to the item only
        /// at the end.
        /// </summary>
        private static void SetPatientWarteStatusAndWartezeit(IclBelegteTermineModel termin, WartezimmerItemViewModel itemVM, IcolBelegteTermineModel model,
            WartezimmerSettings settings)
        {
            // Defaults that remain when no branch below changes them: e-terminal check-in and
            // status Ausstehend.
            CheckInModus checkInModus = CheckInModus.AllowETerminal;
            PatientWarteStatus warteStatus = PatientWarteStatus.Ausstehend;
            string warteString = "";
            // The current time at minute precision, converted by GetDBUhrzeit so it can be
            // compared with and subtracted from PatVon and Ankunft.
            var now = MODateConverter.GetDBUhrzeit(DateTime.Now.ToString("HH:mm"));

            // An aborted appointment takes precedence over every other state.
            if (termin.Abbruch)
            {
                warteStatus = PatientWarteStatus.BehandlungAbgebrochen;
                warteString = "entlassen";
            }
            else if (termin.EndeBehandlung == 0 || (termin.BelNewTerminMaster.BeginnBehandlung == 0 && termin.EndeBehandlung == 0))
            {
                // nicht beendet
                if (termin.Ankunft <= 0)
                {
                    // noch nicht da
                    if (now > termin.PatVon)
                        warteStatus = PatientWarteStatus.Versäumt;

                    // Patient not yet arrived: the status becomes Versäumt once the current time
                    // is past PatVon, otherwise it stays Ausstehend; the text is "ohne" in both
                    // cases.
                    warteString = "ohne";
                    // Only patients who have not arrived yet can have the default check-in mode
                    // replaced by ForceReception.
                    if (termin.BelNewTerminMaster.CheckInModus == (int)CheckInModus.ForceReception) checkInModus = CheckInModus.ForceReception;
                }
                else
                {
                    // hat sich schon gemeldet
                    if (termin.AnfangBehandlung > 0)
                    {
                        // Behandlung angefangen
                        warteStatus = PatientWarteStatus.InBehandlung;
                        // Difference between treatment start and arrival on the master record;
                        // {0:00} pads it to two digits, so 7 becomes "07 Min".
                        var dauer = termin.BelNewTerminMaster.BeginnBehandlung - termin.BelNewTerminMaster.Ankunft;
                        warteString = string.Format("{0:00} Min", dauer);
                    }
                    else
                    {
                        // kommt gleich :-D

                        if (termin.BelNewTerminMaster.AufrufModus == (int)AufrufModus.SmartTV)
                            warteStatus = PatientWarteStatus.AnkunftBestätigt;
                        else if (termin.BelNewTerminMaster.AufrufModus == (int)AufrufModus.SMS)
                            warteStatus = PatientWarteStatus.AnkunftBestätigtWeiterMitSMSAufruf;

                        // If AufrufModus is neither SmartTV nor SMS, the status stays Ausstehend,
                        // but the waiting time is still computed.
                        warteString = WartezeitBestimmen(termin, itemVM, model, settings, now);
                    }

                }
            }
            else if (
                (termin.EndeBehandlung == -1 && termin.BelNewTerminMaster.BeginnBehandlung > 0) ||
                (termin.BelNewTerminMaster.BeginnBehandlung > 0 && termin.EndeBehandlung < 1))
            {
                // Reached only when EndeBehandlung is negative and treatment has begun on the
                // master record, because every EndeBehandlung of 0 was handled by the branch
                // above.
                warteStatus = PatientWarteStatus.InBehandlung;
                var dauer = termin.BelNewTerminMaster.BeginnBehandlung - termin.BelNewTerminMaster.Ankunft;
                warteString = string.Format("{0:00} Min", dauer);
            }
            else
            {
                // Remaining cases: EndeBehandlung is positive, or it is negative with no recorded
                // treatment start. Abbruch was handled first and is false here, so this branch
                // always ends in BehandlungBeendet.
                warteString = "entlassen";
                if (termin.Abbruch)
                    warteStatus = PatientWarteStatus.BehandlungAbgebrochen;
                else
                    warteStatus = PatientWarteStatus.BehandlungBeendet;
            }

            itemVM.CheckInModus = checkInModus;
            itemVM.PatientWarteStatus = warteStatus;
            itemVM.WartezeitDisplay = warteString;
        }

        private static string WartezeitBestimmen(IclBelegteTermineModel termin, WartezimmerItemViewModel itemVM,
            IcolBelegteTermineModel model, WartezimmerSettings settings, int now)
        {
            string warteString;
            // Raw waiting time from arrival to now, in the same units as the stored time values.
            var wartezeit = now - termin.Ankunft;

            if (wartezeit == 0) wartezeit = 1; //bei Wartezeit 0 Sekunden (Patient kommt zu Beginn des Termins) stand vorher 0 min drin, egal ob sie gleich war oder nicht

            // If any appointment of the same patient in this list is in treatment (begun,
            // EndeBehandlung below 1), the waiting time is forced to 0. This is why a genuine 0
            // was turned into 1 above, so that 0 reliably marks this case.
            foreach (var item in model.BelegteTermine)
            {
                if (termin.PatientenId == item.PatientenId)
                {
                    if (item.BelNewTerminMaster.BeginnBehandlung > 0 && item.EndeBehandlung < 1)
                    {
                        wartezeit = 0;
                        break;
                    }
                }
            }
            if (wartezeit == 0)
            {
                warteString = "* in Beh.";
            }
            else
            {
                // Early arrival: once PatVon has passed, the shown minutes count from PatVon.
                // Example: a patient who arrived 10 minutes early is shown 10 minutes after PatVon
                // as "10 Min", not "20 Min"; before PatVon the time since arrival is shown.
                if (termin.Ankunft < termin.PatVon)
                {
                    /* 
                     *  Patient früh gekommen, dessen Wartezeit aber vom Kommen bis
                     *  jetzt zählen soll!!
                     *  Allerdings nur, wenn seine Wartezeit wirklich größer als 0 sein würde 
                     */
                    if (now > termin.PatVon)
                        warteString = string.Format("{0:00} Min", now - termin.PatVon);
                    else
                        warteString = string.Format("{0:00} Min", wartezeit);
                }
                else
                {
                    warteString = string.Format("{0:00} Min", wartezeit);
                }

                // A negative waiting time, where arrival is later than now, gets its text but no
                // colour or font weight.
                if (wartezeit < 0) return warteString;

                // Farbstufen bestimmen
                Brush colorwartezeit = null;
                FontWeight fontweightwartezeit = FontWeights.Normal;

                // The colour bands use inclusive upper bounds and test the raw wartezeit, not the
                // shown value. Example: with green up to 10 and yellow up to 20, a wait of 10 is
                // green, 15 is amber, and 21 is red and bold.
                if (wartezeit <= settings.AmpelGruenbisMinuten)
                    colorwartezeit = Brushes.Green;
                else if (wartezeit <= settings.AmpelGelbbisMinuten)
                    colorwartezeit = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 200, 50));
                else
                {
                    colorwartezeit = Brushes.Red;
                    fontweightwartezeit = FontWeights.Bold;
                }
                itemVM.ColorWartezeit = colorwartezeit;
                itemVM.FontweightWartezeit = fontweightwartezeit;
            }

            return warteString;
        }

        /// <summary>
        /// Builds a short code with one letter per patient flag, in the fixed order P, V, R, N,
        /// followed by the set SonderZeichen bits as a bracketed list. Example: a private new
        /// patient with bits 1 and 4 gives "PN(Tb,Va)"; a patient with no flags and no bits gives
        /// an empty string.
        /// </summary>
        private static string GetPatientKategorie(IclBelegteTermineModel termin)
        {
            //Kategorie und Sonderzeichen
            var result = "";

            if (termin.Patient.Privat)
            {
                result += "P";
            }
            if (termin.Patient.VIP)
            {
                result += "V";
            }
            if (termin.Patient.Risiko)
            {
                result += "R";
            }
            if (termin.Patient.NeuerPatient)
            {
                result += "N";
            }

            List<string> kats = new List<string>();

            // Only bits 1, 2 and 4 are read; any other bits in SonderZeichen do not appear in the
            // result.
            if ((termin.BelNewTerminMaster.SonderZeichen & 1) == 1)
                kats.Add("Tb");
            if ((termin.BelNewTerminMaster.SonderZeichen & 2) == 2)
                kats.Add("Uv");
            if ((termin.BelNewTerminMaster.SonderZeichen & 4) == 4)
                kats.Add("Va");

            string sonder = string.Join(",", kats);
            if (sonder != "") sonder = "(" + sonder + ")";
            result += sonder;

            return result;
        }

        /// <summary>
        /// Picks one text colour in priority order: new, risk, VIP, private, Frei1, Frei2,
        /// otherwise the standard colour. Only the first matching flag counts.
        /// </summary>
        private static Brush GetPatientColor(WartezimmerSettings settings, IclBelegteTermineModel termin)
        {
            var result = settings.TextColorStandard;

            //Colors
            if (termin.Patient.NeuerPatient)
            {
                result = settings.CalendarTextColorNeu;
            }
            else if (termin.Patient.Risiko)
            {
                result = settings.CalendarTextColorRisiko;
            }
            else if (termin.Patient.VIP)
            {
                result = settings.CalendarTextColorVIP;
            }
            else if (termin.Patient.Privat)
            {
                result = settings.CalendarTextColorPrivat;
            }
            else if (termin.Patient.Frei1)
            {
                result = settings.CalendarTextColorFrei1;
            }
            else if (termin.Patient.Frei2)
            {
                result = settings.CalendarTextColorFrei2;
            }

            // The setting is an integer colour with red in the lowest byte, green in the next and
            // blue in the third, so 0x0000FF gives pure red. Alpha is always set to fully opaque.
            var kCol = (byte)(result);
            var tCol = (byte)(result >> 8);
            var nCol = (byte)(result >> 16);
            return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, kCol, tCol, nCol));
        }

        #endregion
    }
}
