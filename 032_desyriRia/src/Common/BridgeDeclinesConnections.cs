/*
 * Wraps the named global flag "BridgeDeclinesConnections": constructing one opens it (signalled if
 * newly created), and IsFlagSet tests it without keeping it.
 */
namespace de.syriRia.Common
{
    public class BridgeDeclinesConnections : GlobalFlag
    {
        public BridgeDeclinesConnections() : base("BridgeDeclinesConnections")
        {
        }

        public static bool IsFlagSet()
        {
            return GlobalFlag.IsFlagSet("BridgeDeclinesConnections");
        }
    }
}
