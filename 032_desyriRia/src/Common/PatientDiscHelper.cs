/*
 * Builds the relative folder and file path for an exported image, and creates directories on
 * demand.
 */
using System.IO;

namespace de.syriRia.Common
{
    public class PatientDiscHelper
    {
        public const float MaxSizeMB_CD = 900.0f;
        public const float MaxSizeGB_DVD = 5.0f;

        /// <summary>
        /// Returns a three-level path: patient name, series folder, numbered image file. With
        /// patName A, given B, description Head, seriesDate X, series id 7, instance 5, image id 9
        /// and extension .dcm, the result is A, B\Head X - 7\005 - 9.dcm on Windows.
        /// </summary>
        public static string GetExportedImagePath(string patName, string patGivenName, string seriesDescription, string seriesDate, string interneSerieID, int? instanceNumber, string interneImageID, string extension)
        {
            string patE = patName;

            if (!string.IsNullOrEmpty(patGivenName))
            {
                patE = patE + ", " + patGivenName;
            }

            string desc = "";

            if (!string.IsNullOrEmpty(seriesDescription))
            {
                desc = seriesDescription + " ";
            }

            string serie = desc + seriesDate + " - " + interneSerieID;

            // A null instance number prints as an empty string, which PadLeft turns into 000.
            string instanceNo = instanceNumber.ToString() ?? "";

            string image = instanceNo.PadLeft(3, '0') + " - " + interneImageID + extension;

            return Path.Combine(patE, Path.Combine(serie, image));
        }

        /// <summary>
        /// Returns its argument so calls can be nested; CreateDirectory also makes any missing
        /// parent folders.
        /// </summary>
        public static string CreateDir(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }
    }
}
