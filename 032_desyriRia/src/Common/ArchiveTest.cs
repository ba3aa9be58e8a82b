/*
 * Holds process-wide test settings: a SourceOutTestOption read and written through TestOption, and
 * a TestDoKillProcess flag. Both live in static fields, so every caller in the process shares the
 * same values.
 */
namespace de.syriRia.Common
{
	public enum SourceOutTestOption
	{
		noTest, 
		LogToFiles,
		BreakAfterCreatedLocally, 
		BreakAfterWriteOnBackupTarget, 
		BreakAfterCopyToSecondBackupTarget, 
		BreakAfterUpdateDictionaryDatabase, 
		BreakAfterDeleteLocalFile, 
		BreakAfterDeleteFileOnSourceOutTarget, 
		BreakbeforeStartThread, 
		BreakBeforeUpdateMasterDictionary, 
		BreakBeforeFinishJob, 
		KillProcess,
		ChangeFilesize,
		CreateContaineronFS,
		CreateDictionaryOnFS,
		AppendDictionary,
		SealContainer,
	}


	public class ArchiveTest
	{
		#region Member
		/// <summary>
		/// Starts at noTest, so no option is active until TestOption is set.
		/// </summary>
		private static SourceOutTestOption mTestOption = SourceOutTestOption.noTest; 
		private static bool mTestDoKillProcess = false;
		#endregion

		#region Eigenschaften
		public static SourceOutTestOption TestOption 
		{
			get { return mTestOption; }
			set { mTestOption = value; }
		}

		public static bool TestDoKillProcess
		{
			get	{ return mTestDoKillProcess; }
			set	{ mTestDoKillProcess = value; }
		}
		#endregion


		public static void Abort( SourceOutTestOption option )
		{
		}
	}
}
