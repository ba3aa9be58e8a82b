/*
 * Guards eTerminal features by licence. Each public check throws InvalidOperationException with a
 * message naming the missing licence, and returns normally when every required licence is present.
 * The Smart-TV and SMS call checks first run the base eTerminal check and then test their own
 * licence directly. CheckWartebereichLicense passes the Wartebereich flag to the shared flag-based
 * check.
 */
using de.syriRia.Settings;
using dalvoTo;
using System;

namespace de.syriRia.Terminplaner.WebService
{
    public static class ETerminalLicenseChecker
    {
        public static void CheckETerminalLicenseAndThrowIf(claaTerminvergabe myMasterDatabase)
        {
            CheckLicenseAndThrowIf(myMasterDatabase, ETerminalLicenceType.ETerminal);
        }
        public static void CheckETerminalPatientenAufrufLicense(claaTerminvergabe myMasterDatabase)
        {
            CheckLicenseAndThrowIf(myMasterDatabase, ETerminalLicenceType.ETerminal);

            // Tested directly rather than through a flag, so it runs only after the base eTerminal
            // check has passed.
            if (!myMasterDatabase.get_HasETerminalSmartTVCallLic())
            {
                ThrowException("Missing License: eTerminal Smart-TV-Aufruf");
            }
        }

        public static void CheckETerminalPatientenAufrufSMSLicense(claaTerminvergabe myMasterDatabase)
        {
            CheckLicenseAndThrowIf(myMasterDatabase, ETerminalLicenceType.ETerminal);

            if (!myMasterDatabase.get_HasETerminalSMSCallLic())
            {
                ThrowException("Missing License:eTerminal SMS-Aufruf");
            }
        }

        public static void CheckWartebereichLicense(claaTerminvergabe myMasterDatabase)
        {
            CheckLicenseAndThrowIf(myMasterDatabase, ETerminalLicenceType.Wartebereich);
        }

        private static void CheckLicenseAndThrowIf(claaTerminvergabe myMasterDatabase, ETerminalLicenceType licencenseType)
        {
            // Flags are tested bitwise, and every further test sits inside this eTerminal branch.
            // Each sub-licence is therefore checked only when the requested type contains all
            // ETerminal bits. The checks run in order, and the first missing licence throws.
            if ((licencenseType & ETerminalLicenceType.ETerminal) == ETerminalLicenceType.ETerminal)
            {
                if (!myMasterDatabase.get_HasETerminalLic())
                {
                    ThrowException("Missing License: eTerminal");
                }
                if ((licencenseType & ETerminalLicenceType.ETerminalSmartTVAufruf) == ETerminalLicenceType.ETerminalSmartTVAufruf)//Aufruf per Smart-TV ist gewünscht
                {
                    if (!myMasterDatabase.get_HasETerminalSmartTVCallLic())
                    {
                        ThrowException("Missing License: eTerminal Smart-TV-Aufruf");
                    }
                }
                if ((licencenseType & ETerminalLicenceType.ETerminalSMSAufruf) ==  ETerminalLicenceType.ETerminalSMSAufruf)
                {
                    if (!myMasterDatabase.get_HasETerminalSMSCallLic())
                    {
                        ThrowException("Missing License: eTerminal SMS-Aufruf");
                    }
                }
                if ((licencenseType & ETerminalLicenceType.Wartebereich) == ETerminalLicenceType.Wartebereich)
                {
                    if (!myMasterDatabase.get_HasWartebereichLic())
                    {
                        ThrowException("Missing License: Modul Wartebereiche");
                    }
                }
            }
        }

        /// <summary>
        /// Single throw point, so every missing licence surfaces as InvalidOperationException.
        /// </summary>
        private static void ThrowException(string description)
        {
            throw new InvalidOperationException(description);
        }
    }
}
