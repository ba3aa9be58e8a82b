/*
 * Event data for the TerMed server test: both types carry settings filled from the control's
 * current input, and the first one takes the handler's answer back.
 */
using System;
using de.syriRia.Settings.TerMed;

namespace de.syriria.VB.TerMed.Event_Args
{
  public class CanExecuteTerMedSettingsTestEventArgs : EventArgs
  {
    public TerMedAccountSettings Settings { get; private set; }
    /// <summary>
    /// A bool defaults to false, so the test stays disabled unless some handler sets this to true.
    /// </summary>
    public bool CanExecute { get; set; }
    public CanExecuteTerMedSettingsTestEventArgs(TerMedAccountSettings settings)
    {
      this.Settings = settings;
    }
  }

  public class ExecuteTerMedSettingsTestEventArgs : EventArgs
  {
    public TerMedAccountSettings Settings { get; private set; }
    public ExecuteTerMedSettingsTestEventArgs(TerMedAccountSettings settings)
    {
      this.Settings = settings;
    }
  }
}
