/*
 * Turns a byte count into a display size: it keeps both the megabyte and the gigabyte value in
 * public fields, then picks one unit whose label comes from the resource manager.
 */
using System;
namespace de.syriRia.Common
{
    public class SpaceUnitFormatter
    {
        private static long mLimitForMB = 1024;
        
        private static int mDigitsForMB = 0;
        private static int mDigitsForGB = 2;

        public double SizeInMB = 0;
        public double SizeInGB = 0;
        public string SizeString = "";
        public string Unit = "";

        public SpaceUnitFormatter(double spaceInBytes)
        {
            SizeInMB = spaceInBytes / 1024.0f / 1024.0f;
            SizeInGB = spaceInBytes / 1024.0f / 1024.0f / 1024.0f;

            // Below 1024 MB the MB value is rounded to a whole number, and otherwise the GB value
            // to two places: 1610612736 bytes is 1536 MB, so the result is GB with 1.5, formatted
            // by the current culture.
            if (SizeInMB < mLimitForMB)
            {
                Unit = ResourceManager.GetResourceString("strUnitMB");
                SizeString = System.Math.Round(SizeInMB, mDigitsForMB).ToString();
            }
            else
            {
                Unit = ResourceManager.GetResourceString("strUnitGB");
                SizeString = System.Math.Round(SizeInGB, mDigitsForGB).ToString();
            }
        }
    }
}
