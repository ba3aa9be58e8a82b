/*
 * Turns the master-data collections into models for the web service. Personnel becomes a list in
 * source order. Methods, persons and rooms become dictionaries keyed by their 1-based position as
 * a string. Each element is converted by the matching single-item factory of this partial class.
 */
using System.Collections.Generic;
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Die Stammdaten-Sammlungen als Modelle für den Web-Service; Schlüssel ist die Position in der Sammlung (ab 1).
    /// </summary>
    public static partial class ModelClassesFactory
    {
        public static IcolBelTerminePersonalModel Create_colBelTerminePersonalModel(syvaVikKernelV310S.colBelTerminePersonal belNewPersonal)
        {
            var result = new colBelTerminePersonalModel { BelNewPersonal = new List<IclBelTerminePersonalModel>() };
            // A null personnel collection gives a model with an empty list instead of a null list.
            if (belNewPersonal != null)
                foreach (syvaVikKernelV310S.clBelTerminePersonal personal in belNewPersonal)
                    result.BelNewPersonal.Add(CreateBelTerminePersonalModel(personal));
            return result;
        }

        public static ColMethodenStammModel Create_colMethodenStammModel(dalvoTo.ColMethodenStamm methoden)
        {
            var result = new ColMethodenStammModel { Methoden = new Dictionary<string, IclMethodeModel>() };
            // The counter starts fresh in every call, and the pre-increment makes the first key
            // "1", the second "2" and so on, so keys never collide and always follow enumeration
            // order.
            int i = 0;
            foreach (dalvoTo.clMethode methode in methoden)
                result.Methoden.Add((++i).ToString(), CreateMethodeModel(methode));
            return result;
        }

        public static colPersonenStammModel Create_colPersonenStammModel(dalvoTo.colPersonenStamm personen)
        {
            var result = new colPersonenStammModel { Personen = new Dictionary<string, IclPersonModel>() };
            int i = 0;
            foreach (dalvoTo.clPerson person in personen)
                result.Personen.Add((++i).ToString(), CreatePersonModel(person));
            return result;
        }

        public static ColRaeumeStammModel Create_colRaeumeStammModel(dalvoTo.ColRaeumeStamm raeume)
        {
            var result = new ColRaeumeStammModel { Raeume = new Dictionary<string, IclRaumModel>() };
            int i = 0;
            foreach (dalvoTo.clRaum raum in raeume)
                result.Raeume.Add((++i).ToString(), CreateRaumModel(raum));
            return result;
        }
    }
}
