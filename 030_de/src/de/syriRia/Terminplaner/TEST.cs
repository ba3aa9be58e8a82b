/*
 * Test hooks that production code can call to inject faults on purpose. Each hook looks for a
 * marker file with a fixed name in Utility.GetRootFolder and, if it is present, either throws an
 * InvalidOperationException naming the file or blocks the calling thread. Because File.Exists is
 * checked on every call, creating or deleting a marker file changes the behavior while the program
 * is running. Without the marker file, every hook returns at once and does nothing.
 */
using System;
using System.IO;
using System.Threading;

namespace de.syriRia.Terminplaner
{

    internal static class TEST
    {
        internal static void Throw_StarteServer_If()
        {
            ThrowIfExistsFile(@"throwStartservice.yes");
        }

        internal static void Throw_Listener_OnNewConnection_If()
        {
            ThrowIfExistsFile(@"throwNewConnection.yes");
        }

        internal static void Throw_Receiver_DoWork_Outside_If()
        {
            ThrowIfExistsFile(@"throwReceiverOutside.yes");
        }

        internal static void Throw_Receiver_DoWork_Inside_If()
        {
            ThrowIfExistsFile(@"throwReceiverInside.yes");
        }

        internal static void Hang_ByteBelegeTermine_If(OnStoppedWaitHandle WaitHandler)
        {
            HangIfExistsFile(@"hangNewTermin.yes", WaitHandler);
        }

        internal static void TerMedLetFreieZeitenFailIf()
        {
            ThrowIfExistsFile("TerMedFreiZeitenLetItFail.yes");
        }

        /// <summary>
        /// Waits on a local event that no other code can reach, so if the marker file exists the
        /// calling thread blocks for good.
        /// </summary>
        internal static void MedLetFreieZeitenHangIf()
        {
            string fileName = "TerMedFreiZeitenLetItHang.yes";
            if (File.Exists(Path.Combine(Utility.GetRootFolder, fileName)))
            {
                var waithandle = new ManualResetEvent(false);
                waithandle.WaitOne();
            }
        }

        internal static void TerMedTermineAbholenLetItFailIf()
        {
            ThrowIfExistsFile("TerMedTermineAbholenLetItFail.yes");
        }

        internal static void PatientConciergeExportLetIfFailIf()
        {
            ThrowIfExistsFile("PatientConciergeExportLetItFail.yes");
        }

        /// <summary>
        /// Throws only when ct is 0 and the marker file exists; any other count passes through even
        /// with the file present.
        /// </summary>
        internal static void PatientConciergeExportLetIfFailSingleIf(int ct)
        {
            if  (ct == 0)
            {
                ThrowIfExistsFile("PatientConciergeExportLetItFailSingle.yes");
            }
        }

        internal static void PatientConciergeExportLetIfFailSingleKombiIf(int ct)
        {
            if (ct == 0)
            {
                ThrowIfExistsFile("PatientConciergeExportLetItFailSingleKombi.yes");
            }
        }

        internal static void PatientenaufrufFailIf()
        {
            ThrowIfExistsFile("PatientenaufrufLetItFail.yes");
        }

        internal static void CheckInLetItFailIf()
        {
            ThrowIfExistsFile("CheckInLetItFail.yes");
        }

        internal static void CheckInInternalLetItFailIf()
        {
            ThrowIfExistsFile("CheckInInternalLetItFail.yes");
        }

        /// <summary>
        /// The exception message includes the full path of the marker file, which makes the
        /// injected failure recognisable in logs.
        /// </summary>
        private static void ThrowIfExistsFile(String fileName)
        {
            string testFile = Path.Combine(Utility.GetRootFolder, fileName);

            if (File.Exists(testFile))
            {
                throw new InvalidOperationException($"Datei {testFile}");
            }
        }

        /// <summary>
        /// The unsignalled event is handed to WaitHandler, so how long the thread waits depends on
        /// that object's Wait.
        /// </summary>
        private static void HangIfExistsFile(String fileName, OnStoppedWaitHandle WaitHandler)
        {
            if(File.Exists(Path.Combine(Utility.GetRootFolder, fileName)))
            {
                WaitHandler.Wait(new ManualResetEvent(false));
            }
        }
    }

}
