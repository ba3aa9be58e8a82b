using System;
using dalvoTo;

namespace de.syriRia.Terminplaner.Utilities
{
    public static partial class FreieZeitenUtility
    {
        /// <summary>
        /// Der Behandler aus den Stammdaten; gibt es ihn dort nicht, wird das gemeldet (ArgumentException).
        /// </summary>
        private static clPerson GetPerson(claaTerminvergabe masterDatabase, int behandlerIdMO)
        {
            foreach (clPerson person in masterDatabase.get_StammPersonen())
                if (person.PersonenId == behandlerIdMO)
                    return person;
            throw new ArgumentException(string.Format("Der Behandler {0} ist nicht in den Stammdaten.", behandlerIdMO));
        }
    }
}
