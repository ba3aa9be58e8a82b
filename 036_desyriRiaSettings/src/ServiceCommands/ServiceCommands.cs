/*
 * String constants for result tags, an end marker and bridge command names. Because they are
 * const, their values are copied into every referencing assembly at compile time. Changing one
 * therefore needs those assemblies rebuilt.
 */
namespace de.syriRia.Settings.ServiceCommands
{
    public static class ServiceConstants
    {
        public const string EOF = "<EOF>";
        public const string ValidResultTag = "OK";
        public const string InValidResultTag = "ERR";
        public const string SQLUserName = "MOSQLUSER";
        public const string SQLUserPassword = "<SQL_USER_PASSWORD>";
    }

    public static class BridgeServiceCommands
    {
        public const string CMD_InitBridgeConnection = "CMD_InitBridgeConnection";
        public const string CMD_DownloadUpdate = "CMD_DownloadUpdate";
        public const string CMD_CheckUpdateDownload = "CMD_CheckUpdateDownload";
        public const string CMD_InstallUpdate = "CMD_InstallUpdate";
    }
}
