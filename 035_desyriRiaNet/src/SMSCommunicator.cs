/*
 * Sends SMS-related commands to the server through the inherited SendAndReceive and reads the
 * reply's items by position. Settings access, reports, template text and single sends are
 * synchronous request-reply calls. The credit query is split in two: QueryRemainingSMS only starts
 * it and sets QueryEsendexCreditsResultPending. The answer arrives later as an SMSRemainingSMS
 * server request, and the handler attached by Init turns it into a RemainingSMSUpdated event and
 * clears the flag. Init must run before a query, or this instance does not react to the answer.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Net
{
    public class SMSCommunicator : CommunicationWrapperBase
    {
        /// <summary>
        /// Raised once per SMSRemainingSMS message. Its args carry the parsed credits, or null when
        /// the server status was not exactly "ok", plus the sixth payload item as text.
        /// </summary>
        public event EventHandler<Settings.SMS.RemainingSMSEventArgs> RemainingSMSUpdated;

        /// <summary>
        /// True from a successful QUERYREMAININGSMS reply until the matching server message has
        /// been handled; a query with a non-OK reply leaves it unchanged.
        /// </summary>
        public bool QueryEsendexCreditsResultPending
        {
            get;
            private set;
        }

        /// <summary>
        /// Each call adds one more handler, so every call beyond the first raises the event again
        /// for the same message.
        /// </summary>
        public void Init()
        {
            this.Connector.OnServerRequest += new ServiceProviderWrapper.OnServerRequestEventHadler(Connector_OnServerRequest);
        }

        #region SMS Settings on Server

        public de.syriRia.Settings.BenutzerSettingsAktion GibBenutzerBlockiertSMSSettings()
        {
            // Asks who currently holds the SMS settings lock. Items 0 and 1 are the user and the
            // computer.
            ServerResponse response = this.SendAndReceive("GIBBENUTZER_BLOCKIERT_SMSSETTINGS");
            Settings.BenutzerUndRechner benutzer = new Settings.BenutzerUndRechner(response.Items[0], response.Items[1]);
            // Item 2 is parsed into SettingsAktion by member name or number; any other text makes
            // Enum.Parse throw ArgumentException.
            Settings.SettingsAktion result = (Settings.SettingsAktion)Enum.Parse(typeof(Settings.SettingsAktion), response.Items[2]);
            return new Settings.BenutzerSettingsAktion(benutzer, result);
        }

        public void SMSSettingsBlockieren(Settings.BenutzerUndRechner benutzerUndRechner)
        {
            // Requests the SMS settings lock for this user and computer, sent as two items in that
            // order.
            List<String> parameter = new List<string>() { benutzerUndRechner.Benutzer, benutzerUndRechner.Rechner };
            ServerResponse response = this.SendAndReceive("SMSSETTINGS_BLOCKIEREN", parameter.ToArray());
        }

        /// <summary>
        /// Releases the SMS settings lock; no parameters are sent.
        /// </summary>
        public void SMSSettingsFreigeben()
        {
            ServerResponse response = this.SendAndReceive("SMSSETTINGS_FREIGEBEN");
        }

        public Settings.SMSSettings LoadSMSSettings()
        {
            ServerResponse response = this.SendAndReceive("GIBSMSSETTINGS");

            // The whole item array goes to SMSSettings.FromStringArray, so the item order is
            // whatever that method and the server agree on.
            return Settings.SMSSettings.FromStringArray(response.Items);
        }

        public void SaveSMSSettings(Settings.SMSSettings settings)
        {
            string[] setingsArray = settings.GetParametersList();
            ServerResponse response = this.SendAndReceive("SAVESMSSETTINGS", setingsArray);
            // A non-OK status throws InvalidOperationException instead of returning, so a return
            // means the save was accepted.
            if (response.Status != ResponseStatus.OK)
                throw new InvalidOperationException("Saving the SMS settings failed.");
        }
        #endregion

        /// <summary>
        /// Holt den SMSReport für den Bereich vom ... bis ...
        /// </summary>
        /// <param name="von">Aggregierung ggf. als "Datentag" oder "Monat" Zahl "Datentag": 20161004 " Monat": 201610</param>
        /// <param name="bis">Aggregierung ggf. als "Datentag" oder "Monat" Zahl "Datentag": 20161004 " Monat": 201610</param>
        /// <returns></returns>
        public string[] GibSMSReport(int von, int bis, Settings.SMSReportType type)
        {
            // Sends von, bis and the report type's name as three items. As in the doc example,
            // 20161004 selects a day and 201610 a month. The raw items are returned unparsed.
            ServerResponse response = this.SendAndReceive("GETSMSREPORT", new string[] { von.ToString(), bis.ToString(), type.ToString() });

            return response.Items;
        }

        /// <summary>
        /// Holt den Text für eine SMS aus der ausgewählten SMS-Vorlage falls für die Methode vorhanden
        /// </summary>
        /// <param name="empfänger">Name und Vorname des Empfängers, geschlecht und Mobiltelefon</param>
        /// <param name="termin">Termindaten</param>
        /// <returns>SMS-Text</returns>
        public string GibVorlageText(Settings.SMSEmpfängerData empfänger, Settings.TerminData termin)
        {
            // The four recipient items always come first.
            List<string> parameter = new List<string>() { empfänger.Person.Name, empfänger.Person.Vorname, empfänger.Person.Geschlecht, empfänger.Mobilnummer };
            // The eight appointment items are appended only when termin is not null, so the server
            // receives either 4 or 12 items.
            if (termin != null)
            {
                parameter.Add(termin.BelTermineMasterID.ToString());
                parameter.Add(termin.Datum.ToString());
                parameter.Add(termin.Uhrzeit.ToString());
                parameter.Add(termin.MethodeID.ToString());
                parameter.Add(termin.MethodeArt);
                parameter.Add(termin.MethodeMaster.ToString());
                parameter.Add(termin.KombiFlag.ToString());
                parameter.Add(termin.Notiz);
            }
            ServerResponse response = this.SendAndReceive("GIBSMSMINIMALANSCHREIBEN", parameter.ToArray());

            // Only the first item is used as the template text.
            return response.Items[0];
        }

        public string SendSingleSMS(Settings.PatientData patient, Settings.SMSEmpfängerData empfänger, Settings.TerminData terminData, string text)
        {
            // Starts as "OK" and is replaced only when the server reports a failure, so "OK" is
            // the success value.
            string ret = "OK";
            string datum = terminData.Datum.ToString(); ;
            string uhrzeit = terminData.Uhrzeit.ToString();
            string methodeId = terminData.MethodeID.ToString();
            string methodeArt = terminData.MethodeArt;
            string methodeMaster = terminData.MethodeMaster.ToString();
            string kombiFlag = terminData.KombiFlag.ToString();
            string notiz = terminData.Notiz;

            // Fifteen items in fixed order: patient ID and external ID, four recipient items,
            // eight appointment items, then the message text.
            ServerResponse response = this.SendAndReceive("VERSENDESMS", new string[]{ patient.ID.ToString(),
                                                                                        patient.ExtID.ToString(),
                                                                                        empfänger.Person.Name,
                                                                                        empfänger.Person.Vorname,
                                                                                        empfänger.Person.Geschlecht,
                                                                                        empfänger.Mobilnummer,
                                                                                        terminData.BelTermineMasterID.ToString(),
                                                                                        datum,
                                                                                        uhrzeit,
                                                                                        methodeId,
                                                                                        methodeArt,
                                                                                        methodeMaster,
                                                                                        kombiFlag,
                                                                                        notiz,
                                                                                        text});
            if (response.Status == ResponseStatus.OK)
            {
                string status = response.Items[0];
                string info = response.Items[1];
                // The status item is compared case-insensitively, so "ok" or "Ok" also leave ret
                // as "OK". Any other status returns item 1, the info text.
                if (String.Compare(status, "OK", true) != 0)
                {
                    ret = info;
                }
            }
            else
            {
                // A non-OK response returns the response's error text instead.
                ret = response.Error;
            }
            return ret;
        }

        /// <summary>
        /// Starte das Query nach den Credits ... danach wird per Event ein entsprechendes Ergebnis geliefert
        /// </summary>
        /// <param name="userEncrypted"></param>
        /// <param name="pwdEncrypted"></param>
        /// <param name="accountRef"></param>
        public void QueryRemainingSMS(string userEncrypted, string pwdEncrypted, string accountRef)
        {
            ServerResponse response = this.SendAndReceive("QUERYREMAININGSMS", new string[] { userEncrypted, pwdEncrypted, accountRef });
            if (response.Status == ResponseStatus.OK)
            {
                // Only a successful reply marks the result as pending; the credit figures arrive
                // later through Connector_OnServerRequest.
                this.QueryEsendexCreditsResultPending = true;
            }
        }

        #region handling of queried remaining credits

        /// <summary>
        /// Es wird vom MEDorg Server der EsendexCredits-Check mit dem Esendex-Service ausgeführt und die Rückgabewerte von hier aus in event verpackt behandelt!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Connector_OnServerRequest(object sender, ServerToClientEventArgs args)
        {
            // Ignores every action except SMSRemainingSMS. Its payload is read as six items:
            // status, reason, remaining, used, available, and a sixth text that is passed on as
            // the event's error.
            if (args.Action == EnmServerToClientAction.SMSRemainingSMS)
            {
                string status = args.Data[0];
                string reason = args.Data[1];
                string remainingText = args.Data[2];
                string usedText = args.Data[3];
                string availableText = args.Data[4];
                string dateText = args.Data[5];
                Settings.Esendex.RemainingEsendexCreditsInfo info = null;
                // This comparison is case-sensitive, unlike the one in SendSingleSMS. Only exactly
                // "ok" yields credit info; otherwise info stays null and the counts are not
                // parsed.
                if (String.Compare(status, "ok") == 0)
                {
                    // A non-numeric count makes Int32.Parse throw, before the event is raised and
                    // before the pending flag is cleared.
                    int remaining = Int32.Parse(remainingText);
                    int available = Int32.Parse(availableText);
                    int used = Int32.Parse(usedText);
                    info = new Settings.Esendex.RemainingEsendexCreditsInfo(reason, remaining, used, available);
                }
                // The event is raised before the flag is cleared, so a handler still sees
                // QueryEsendexCreditsResultPending as true.
                this.OnRemainingSMSUpdated(dateText, info);
                this.QueryEsendexCreditsResultPending = false;
            }
        }

        protected void OnRemainingSMSUpdated(string error, Settings.Esendex.RemainingEsendexCreditsInfo remainingCreditsInfo)
        {
            // Skips raising the event when nobody has subscribed.
            if (this.RemainingSMSUpdated != null)
            {
                // The args take the credit info first and the text second, the reverse of this
                // method's parameter order.
                this.RemainingSMSUpdated.Invoke(this, new Settings.SMS.RemainingSMSEventArgs(remainingCreditsInfo, error));
            }
        }

        #endregion

    }
}
