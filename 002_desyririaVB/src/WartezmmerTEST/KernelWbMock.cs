/*
 * Supplies fixed in-memory kernel data for running the waiting-room window without a backend. Each
 * request for booked appointments returns ten new entries whose start minutes lie around the
 * current time, with a call counter in the patient names so successive reloads can be told apart.
 * Methods, people and rooms each contain one entry with id 1, matching the ids set on every
 * appointment, and the waiting-room list is empty.
 */
using de.syriria.VB.WartezimmerClasses;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace de.syriria.VB.WartezmmerTEST
{
    public class KernelWbMock : IKernelWartebereich
    {
        /// <summary>
        /// Incremented after each GibBelegteTermine call and placed in patient names, so the first
        /// call yields "Müller 0 000" and the next "Müller 1 000".
        /// </summary>
        private int CT = 0;

        /// <summary>
        /// The wartebereichId argument is ignored, and every call builds new objects.
        /// </summary>
        public IcolBelegteTermineModel GibBelegteTermine(int wartebereichId)
        {
            var coll = new colBelegteTermineModel();
            var list = new List<IclBelegteTermineModel>();
            var anz = 10;
            // Minutes since midnight minus one. At 10:30 this is 629, so von is 629 - 5 = 624 and
            // start minutes run from 624 to 633.
            var now = DateTime.Now.Hour * 60 + DateTime.Now.Minute - 1;
            var von = now - (anz / 2);

            for (int i = 0; i < anz; i++)
            {
                var termin = new clBelegteTermineModel();
                termin.Datum = 29549;
                // For i below 10 the modulo leaves i unchanged, so the starts are consecutive
                // minutes.
                termin.GesamtVon = (short)(von + (i % 120));
                // End values are fixed at 1004 + i regardless of the current time.
                termin.GesamtBis = (short)(1004 + i);
                termin.MethodeID = 1;
                termin.PersonID = 1;
                termin.RaumID = 1;
                termin.Patient = new clPatientModel();
                termin.Patient.PatName = $"Müller {CT} {i:000}";
                termin.Patient.Vorname = "Gerd";
                termin.BelNewTerminMaster = new clBelTermineMasterModel();
                termin.BelNewPersonal = new colBelTerminePersonalModel();
                termin.BelNewPersonal.BelNewPersonal = new List<IclBelTerminePersonalModel>();
                var belPers = new clBelTerminePersonalModel();
                belPers.Behandler = 1;
                // One staff entry with practitioner 1 per appointment, matching the single person
                // returned by GibPersonen.
                termin.BelNewPersonal.BelNewPersonal.Add(belPers);
                list.Add(termin);
            } 
            coll.BelegteTermine = list;
            CT++;
            return coll;            
        }

        public IcolMethodenStammModel GibMethoden()
        {
            var coll = new ColMethodenStammModel();
            coll.Methoden = new Dictionary<string, IclMethodeModel>();
            var methode = new clMethodeModel();
            methode.Name = "Sprechstunde Dr. X (5)";
            methode.MethodenId = 1;
            // Dictionary keys combine a type letter with the id, giving "M1" here and "P1" and
            // "R1" below.
            coll.Methoden.Add($"M{methode.MethodenId}", methode);
            return coll;
        }

        public IcolPersonenStammModel GibPersonen()
        {
            var coll = new colPersonenStammModel();
            coll.Personen = new Dictionary<string, IclPersonModel>();
            var person = new clPersonModel();
            person.PersonenName = "Dr. x";
            person.PersonenId = 1;
            coll.Personen.Add($"P{person.PersonenId}", person);
            return coll;
        }

        public IcolRaeumeStammModel GibRaeume()
        {
            var coll = new ColRaeumeStammModel();
            coll.Raeume = new Dictionary<string, IclRaumModel>();
            var raum = new clRaumModel();
            raum.Name = "Sprechzimmer";
            raum.RaumID = 1;
            coll.Raeume.Add($"R{raum.RaumID}", raum);
            return coll;
        }

        /// <summary>
        /// Returns an empty list of waiting rooms.
        /// </summary>
        public IcolWartezimmerModel GibWartezimmerListe()
        {
            var coll = new colWartezimmerModel();
            coll.WartezimmerListe = new List<IWartezimmer>();
            return coll;
        }
    }
}
