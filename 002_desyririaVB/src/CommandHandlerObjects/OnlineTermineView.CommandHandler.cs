/*
 * Wraps a predicate and an action as a WPF ICommand so view models can bind controls to them;
 * CommandManager decides when availability is checked again.
 */
using System;
using System.Windows.Input;

namespace de.syriria.VB.CommandHandlerObjects
{
  public class CommandHandler : ICommand
  {
    private Predicate<object> mCanExecute;
    private Action<object> mExecute;

    /// <summary>
    /// Handlers go straight to CommandManager.RequerySuggested, so CanExecute reruns after WPF
    /// input or focus changes or after InvalidateRequerySuggested; this class never raises the
    /// event itself.
    /// </summary>
    public event EventHandler CanExecuteChanged
    {
      add { CommandManager.RequerySuggested += value; }
      remove { CommandManager.RequerySuggested -= value; }
    }
    
    public CommandHandler(Predicate<object> canExecute, Action<object> execute)
    {
      mCanExecute = canExecute;
      mExecute = execute;
    }
    
    public bool CanExecute(object parameter)
    {
      return mCanExecute(parameter);
    }

    public void Execute(object parameter)
    {
      mExecute(parameter);
    }

    
  }
}
