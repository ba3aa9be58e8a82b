/*
 * Reads and writes waiting rooms (Wartezimmer) and their room links (RaumWartezimmer) for the
 * waiting-area screens. Waiting rooms and links come from HttpClientCalls using the stored
 * WebServiceSettings, while the room master data comes from the IKernelWartebereich kernel. Links
 * are never cached: each method fetches the full link list again and filters it locally. Writes
 * run as separate web calls one after another, so a failing call can leave earlier calls applied.
 */
using de.syriria.VB.WartezimmerClasses;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace de.syriria.VB.WartebereicheAnlegen.DataLayer {
    public class WartebereicheÜbersichtModel {
        private WebServiceSettings WebSettings { get; set; }
        private IKernelWartebereich mKernelWb;

        public WartebereicheÜbersichtModel(IKernelWartebereich kernelWb, WebServiceSettings webSettings) {
            mKernelWb = kernelWb;
            WebSettings = webSettings;
        }

        public List<Wartezimmer> ReadAllWartezimmer() {
            return HttpClientCalls.ReadAllWartezimmer(WebSettings);
        }

        /// <summary>
        /// Takes the kernel's room dictionary and keeps only its values, dropping rooms flagged as
        /// deleted and rooms whose name BaseUtility classes as virtual room or person.
        /// </summary>
        private List<IclRaumModel> ReadRaeume() {
            List<IclRaumModel> retVal = new List<IclRaumModel>();
            IcolRaeumeStammModel mRaeume = mKernelWb.GibRaeume();
            foreach (KeyValuePair<string, IclRaumModel> keyVal in mRaeume.Raeume) {
                IclRaumModel model = keyVal.Value;
                if (model.geloescht || BaseUtility.IsVirtualRoomOrPerson(model.Name)) {
                    continue;
                }
                retVal.Add(model);
            }
            return retVal;
        }

        /// <summary>
        /// Returns rooms that no waiting room links to. The room ids are gathered from every link
        /// first, so a room linked anywhere is excluded. Example: links to rooms 2 and 4, rooms 1,
        /// 2 and 4, result room 1.
        /// </summary>
        public List<IclRaumModel> ReadAlleNichtZugeordnetenRäume() {
            List<int> raumIds = new List<int>();
            List<RaumWartezimmer> raumwartezimmer = ReadAlleRaumWartezimmer();
            foreach (RaumWartezimmer raumWartezimmer in raumwartezimmer) {
                raumIds.Add(raumWartezimmer.raumId);
            }

            List<IclRaumModel> retVal = new List<IclRaumModel>();
            foreach (IclRaumModel raum in ReadRaeume()) {
                if (!raumIds.Contains(raum.RaumID)) {
                    retVal.Add(raum);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the rooms linked to one waiting room, each carrying the link's own description. A
        /// linked room that ReadRaeume filters out as deleted or virtual is left out of the result.
        /// </summary>
        public List<RaumItemModel> ReadZugeordneteRäume(int wartezimmerId) {
            List<RaumItemModel> retVal = new List<RaumItemModel>();

            List<RaumWartezimmer> raumwartezimmerZimmer = ReadRaumwarteZimmer(wartezimmerId);
            Dictionary<int, string> raumIdsMitBeschreibung = new Dictionary<int, string>();
            foreach (RaumWartezimmer raumwartezimmer in raumwartezimmerZimmer) {
                // Dictionary.Add throws ArgumentException if the same room is linked twice to this
                // waiting room.
                raumIdsMitBeschreibung.Add(raumwartezimmer.raumId, raumwartezimmer.beschreibung);
            }

            foreach (IclRaumModel raum in ReadRaeume()) {
                if (raumIdsMitBeschreibung.ContainsKey(raum.RaumID))
                    retVal.Add(new RaumItemModel(raum.RaumID, raum.Name, raumIdsMitBeschreibung[raum.RaumID]));
            }

            return retVal;
        }

        public List<RaumWartezimmer> ReadAlleRaumWartezimmer() {
            return HttpClientCalls.ReadAllRaumwartezimmer(WebSettings);
        }

        /// <summary>
        /// Loads every link, gathers the ones that belong to other waiting rooms, and then removes
        /// those from the full list. What remains is the set of links whose wartezimmerId equals
        /// the argument. With zero or no matching links, the result is an empty list.
        /// </summary>
        public List<RaumWartezimmer> ReadRaumwarteZimmer(int wartezimmerId) {
            List<RaumWartezimmer> raumwartezimmerAlle = ReadAlleRaumWartezimmer();
            List<RaumWartezimmer> vorhandeneZimmer = new List<RaumWartezimmer>();
            foreach (RaumWartezimmer raumwartezimmer in raumwartezimmerAlle) {
                if (raumwartezimmer.wartezimmerId != wartezimmerId) {
                    vorhandeneZimmer.Add(raumwartezimmer);
                }
            }

            foreach (RaumWartezimmer raum in vorhandeneZimmer) {
                raumwartezimmerAlle.Remove(raum);
            }

            return raumwartezimmerAlle;
        }

        /// <summary>
        /// Creates the waiting room first because its new id is needed for every link. Each
        /// dictionary entry then becomes one link, pairing room id with route description.
        /// </summary>
        public void WartezimmerAnlegen(string name, string beschreibung, Dictionary<int, string> raumIdsMitBeschreibung) {
            Wartezimmer newZimmer = HttpClientCalls.CreateWartezimmer(WebSettings, name, beschreibung);

            foreach (KeyValuePair<int, string> raumIdWithBeschreibung in raumIdsMitBeschreibung) {
                HttpClientCalls.CreateRaumWartezimmer(WebSettings, raumIdWithBeschreibung.Key, newZimmer.id, raumIdWithBeschreibung.Value);
            }
        }

        /// <summary>
        /// Diffs the stored links against the wanted ones. Existing links whose room is still
        /// wanted are updated, and the rest are deleted. Wanted rooms with no link yet are created.
        /// The caller's dictionary is changed, because matched keys are removed from it. Example:
        /// stored rooms 3 and 5, passed {5:"a", 7:"b"}. Room 3's link is deleted, a link for 7 is
        /// created, and 5's link is updated to "a".
        /// </summary>
        public void WartezimmerAktualisieren(int id, string name, string beschreibung, Dictionary<int, string> addRaumIdsMitBeschreibung) {
            // The current links are read before the waiting room is updated, and they drive every
            // later step.
            List<RaumWartezimmer> save = ReadRaumwarteZimmer(id);

            Wartezimmer newZimmer = HttpClientCalls.UpdateWartezimmer(WebSettings, id, name, beschreibung);

            Dictionary<int, RaumWartezimmer> updateRaumIdsMitBeschreibung = new Dictionary<int, RaumWartezimmer>();
            foreach (RaumWartezimmer raumWartezimmer in save) {
                if (addRaumIdsMitBeschreibung.ContainsKey(raumWartezimmer.raumId)) {
                    string val = addRaumIdsMitBeschreibung[raumWartezimmer.raumId];
                    addRaumIdsMitBeschreibung.Remove(raumWartezimmer.raumId);
                    // This keeps the link's own id so that the update targets the existing record.
                    updateRaumIdsMitBeschreibung.Add(raumWartezimmer.raumId, new RaumWartezimmer(raumWartezimmer.id, raumWartezimmer.raumId, newZimmer.id, val));
                }
                else {
                    HttpClientCalls.DeleteRaumWartezimmer(WebSettings, raumWartezimmer.id);
                }
            }

            // After the loop, only keys with no existing link remain here.
            foreach (KeyValuePair<int, string> raumIdWithBeschreibung in addRaumIdsMitBeschreibung) {
                HttpClientCalls.CreateRaumWartezimmer(WebSettings, raumIdWithBeschreibung.Key, newZimmer.id, raumIdWithBeschreibung.Value);
            }

            foreach (KeyValuePair<int, RaumWartezimmer> raumIdWithBeschreibung in updateRaumIdsMitBeschreibung) {
                HttpClientCalls.UpdateRaumWartezimmer(WebSettings, raumIdWithBeschreibung.Value);
            }
        }

        /// <summary>
        /// Deletes each link of the waiting room and counts the calls that returned a value above
        /// zero. The waiting room itself is deleted only when that count equals the number of
        /// links. A waiting room with no links therefore passes, since 0 equals 0. If one of three
        /// link deletions returns 0, the waiting room stays.
        /// </summary>
        public void DeleteWartezimmer(int id) {
            List<RaumWartezimmer> save = ReadRaumwarteZimmer(id);
            List<int> deleted = new List<int>();
            foreach (RaumWartezimmer raumWartezimmer in save) {
                int res = HttpClientCalls.DeleteRaumWartezimmer(WebSettings, raumWartezimmer.id);
                if (res > 0) {
                    deleted.Add(res);
                }
            }
            bool allDeleted = deleted.Count == save.Count;
            if (allDeleted)
                HttpClientCalls.DeleteWartezimmer(WebSettings, id);
        }
    }
}
