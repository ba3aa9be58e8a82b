/*
 * Throws InvalidOperationException naming the file when WartebereicheAnzeigenLetItFail.yes exists
 * in the folder returned by Utility.GetFolderPath, so a failure can be forced by placing that file
 * there; otherwise it does nothing.
 */
using System;
using System.IO;
using de.syriRia.Common;

namespace de.syriRia.Settings
{
    public static class TEST2
    {
        public static void WartebereicheAnzeigenLetItFailIf()
        {
            ThrowIfExistsFile("WartebereicheAnzeigenLetItFail.yes");
        }

        private static void ThrowIfExistsFile(string fileName)
        {
            string fullName = Path.Combine(Utility.GetFolderPath(), fileName);

            if(File.Exists(fullName)) 
            {
                throw new InvalidOperationException(string.Format("Datei {0}", fullName));
            }
        }
    }
}
