/*
 * Lists the lifecycle states a plugin can be in, from loading and initialising through success,
 * failure or retry to the stopping variants. Also declares a delegate applied to a FunctionList.
 */
namespace de.syriRia.Common.PlugIn
{
    using de.syriRia.Common.Database;
    using de.syriRia.Common.ValueTypes;

    public enum PluginStateConstant
    {
        Loaded,
        Initialising,
        Success,
        Failure,
        Retry,
        Disabled,
        CannotBeStarted,
        Pending,
        Stopped,
        Stopping,
        StoppedRemotely,
        StoppedUnsafe
    }

    public delegate object DoForeachHandler(FunctionList list);
}
