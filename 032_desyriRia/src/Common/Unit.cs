/*
 * Maps dose area product and exposure units to localized display text, and converts dose area
 * product values between units by powers of ten.
 */
using System;

namespace de.syriRia.Common
{
    public static class Unit
    {
        /// <summary>
        /// Each unit selects a resource key, and the text comes from
        /// ResourceManager.GetResourceString.
        /// </summary>
        public static String GetDisplayText(ImageAreaDoseProductUnit unit)
        {
            // Stays empty for any unit value that has no case below.
            String result = "";

            switch (unit)
            {
                case ImageAreaDoseProductUnit.cGy_cm2:
                    result = ResourceManager.GetResourceString("strImageAreaDoseProductUnit_cGy_cm2");
                    break;
                case ImageAreaDoseProductUnit.dGy_cm2:
                    result = ResourceManager.GetResourceString("strImageAreaDoseProduct_dGy_cm2");
                    break;
                case ImageAreaDoseProductUnit.Gy_cm2:
                    result = ResourceManager.GetResourceString("strImageAreaDoseProduct_Gy_cm2");
                    break;
                case ImageAreaDoseProductUnit.mGy_cm2:
                    result = ResourceManager.GetResourceString("strImageAreaDoseProduct_mGy_cm2");
                    break;
                case ImageAreaDoseProductUnit.muGy_m2:
                    result = ResourceManager.GetResourceString("strImageAreaDoseProduct_muGy_m2");
                    break;
            }

            return result;
        }

        /// <summary>
        /// Uses the same scheme for exposure units; any value other than muAs and mAs gives an
        /// empty string.
        /// </summary>
        public static String GetDisplayText(ExposureUnit unit)
        {
            String result = "";
            switch (unit)
            {
                case ExposureUnit.muAs:
                    result = ResourceManager.GetResourceString("strExposureUnit_muAs");
                    break;
                case ExposureUnit.mAs:
                    result = ResourceManager.GetResourceString("strExposureUnit_mAs");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the listed pairs are scaled; the one other differing pair, cGy_cm2 and muGy_m2, is the
        /// same amount and returns v unchanged. Since 1 dGy·cm² equals 10 µGy·m², converting 2
        /// dGy_cm2 to muGy_m2 gives 20.
        /// </summary>
        public static Single Convert(ImageAreaDoseProductUnit unitFrom, ImageAreaDoseProductUnit unitTo, Single v)
        {
            // The same unit returns v untouched, so no Single arithmetic is applied.
            if (unitFrom.Equals(unitTo))
                return v;

            // The pairs in these branches do not overlap, so the order of the branches does not
            // change which factor applies.
            if (
                ((unitFrom == ImageAreaDoseProductUnit.dGy_cm2) && (unitTo == ImageAreaDoseProductUnit.muGy_m2)) ||
                ((unitFrom == ImageAreaDoseProductUnit.muGy_m2) && (unitTo == ImageAreaDoseProductUnit.mGy_cm2)) ||
                ((unitFrom == ImageAreaDoseProductUnit.Gy_cm2) && (unitTo == ImageAreaDoseProductUnit.dGy_cm2)) ||
                ((unitFrom == ImageAreaDoseProductUnit.dGy_cm2) && (unitTo == ImageAreaDoseProductUnit.cGy_cm2)) ||
                ((unitFrom == ImageAreaDoseProductUnit.cGy_cm2) && (unitTo == ImageAreaDoseProductUnit.mGy_cm2))
                )
            {
                // One step up by a factor of 10, for example 1.5 Gy_cm2 to dGy_cm2 gives 15.
                v *= 10;
            }
            else
                if (
                    ((unitFrom == ImageAreaDoseProductUnit.mGy_cm2) && (unitTo == ImageAreaDoseProductUnit.muGy_m2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.muGy_m2) && (unitTo == ImageAreaDoseProductUnit.dGy_cm2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.dGy_cm2) && (unitTo == ImageAreaDoseProductUnit.Gy_cm2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.cGy_cm2) && (unitTo == ImageAreaDoseProductUnit.dGy_cm2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.mGy_cm2) && (unitTo == ImageAreaDoseProductUnit.cGy_cm2))
                    )
            {
                // One step down by a factor of 10, for example 7 mGy_cm2 to muGy_m2 gives 0.7.
                v /= 10;
            }
            else
                if (
                    ((unitFrom == ImageAreaDoseProductUnit.dGy_cm2) && (unitTo == ImageAreaDoseProductUnit.mGy_cm2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.Gy_cm2) && (unitTo == ImageAreaDoseProductUnit.muGy_m2)) ||
                    ((unitFrom == ImageAreaDoseProductUnit.Gy_cm2) && (unitTo == ImageAreaDoseProductUnit.cGy_cm2))
                    )
                {
                    // Two steps up, for example 3 Gy_cm2 to muGy_m2 gives 300.
                    v *= 100;
                }
                else
                    if (
                        ((unitFrom == ImageAreaDoseProductUnit.mGy_cm2) && (unitTo == ImageAreaDoseProductUnit.dGy_cm2)) ||
                        ((unitFrom == ImageAreaDoseProductUnit.muGy_m2) && (unitTo == ImageAreaDoseProductUnit.Gy_cm2)) ||
                        ((unitFrom == ImageAreaDoseProductUnit.cGy_cm2) && (unitTo == ImageAreaDoseProductUnit.Gy_cm2))
                        )
                    {
                        // Two steps down, for example 250 cGy_cm2 to Gy_cm2 gives 2.5.
                        v /= 100;
                    }
                    else if ((unitFrom == ImageAreaDoseProductUnit.Gy_cm2) && (unitTo == ImageAreaDoseProductUnit.mGy_cm2))
                    {
                        // For example, 2 Gy_cm2 gives 2000 mGy_cm2.
                        v *= 1000;
                    }
                    else if ((unitFrom == ImageAreaDoseProductUnit.mGy_cm2) && (unitTo == ImageAreaDoseProductUnit.Gy_cm2))
                    {
                        // For example, 1500 mGy_cm2 gives 1.5 Gy_cm2.
                        v /= 1000;
                    }
            // A pair matched by no branch falls through to here and comes back unscaled.
            return v;
        }
    }
}
