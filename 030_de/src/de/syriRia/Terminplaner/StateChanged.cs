/*
 * Declares the connection state values, the delegate for state-change notifications and a private
 * function-call delegate type inside TerminWatcher.
 */
namespace de.syriRia.Terminplaner
{
  public enum StateChangedEnum
  {
    Connected = 0,
    DisConnected = 1,
    EOF = 2,
    OtherCommandRequest = 3,
  }

  public delegate void StateChangeddelagate(object sender, StateChangedArgs e);

    public partial class TerminWatcher
    {
        #region DBUpgrade
        private delegate int DoCallFunctionDelegate(StateChangedArgs e, Connection conn, int connNr, out string[] data);
        #endregion
    }
}
