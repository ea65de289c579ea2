namespace EvdaNex.Wpf.Extensions.Base;

/// <summary>
/// Base of the view models; change notification comes from <see cref="BindableBase"/>.
/// </summary>
public abstract class ViewModelBase : BindableBase
{
}
