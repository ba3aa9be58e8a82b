/*
 * Gives state-change event handlers the previous and new machine state, both fixed when
 * constructed.
 */
using System;

namespace de.syriRia.Net
{
  public class StateChangedEventArgs : EventArgs
  {
    public readonly MachineStateConstants PreviousState;
    public readonly MachineStateConstants NewState;

    public StateChangedEventArgs(MachineStateConstants prevState, MachineStateConstants newState)
    {
      PreviousState = prevState;
      NewState = newState;
    }
  }
}
