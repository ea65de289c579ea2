namespace EvdaNex.Wpf.Extensions.Base;

/// <summary>
/// How a dialog's view model was closed. Cancel is the default value.
/// </summary>
public enum ViewModelResult
{
    Cancel,
    Ok
}
