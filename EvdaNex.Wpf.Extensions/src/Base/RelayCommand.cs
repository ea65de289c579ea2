using System;
using System.Windows.Input;

namespace EvdaNex.Wpf.Extensions.Base;

/// <summary>
/// A command that is always enabled and runs an action with the command parameter. Plain ICommand
/// (System.dll), so it works without WPF.
/// </summary>
public class RelayCommand : ICommand
{
    private readonly Action<object> _execute;

    public RelayCommand(Action<object> execute)
    {
        _execute = execute;
    }

    // Never raised: the command is always enabled.
    public event EventHandler CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object parameter) => true;

    public void Execute(object parameter) => _execute(parameter);
}
