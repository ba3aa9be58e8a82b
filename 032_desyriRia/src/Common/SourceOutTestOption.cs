/*
 * Test steps for container and dictionary handling in the database and on the file system.
 */
namespace de.syriRia.Common
{
	public enum SourceOutTestOption
	{
		Undefined,
		CreateContainerInDB,
		CreateContaineronFS,
		CreateDictionaryOnFS,
		CompleteContainer,
		FinalizeContainer,
		SealDictionary,
		AppendDictionary,
		SealContainer,
		CopyContainer,
		CheckContainer,
		MoveContainerOnFS,
		MoveContainerInDB
	}
}
