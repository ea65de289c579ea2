using System.Collections.ObjectModel;

namespace EvdaNex.Wpf.Extensions.ObservableCollections;

/// <summary>
/// The observable collection of the view models (System.dll, so usable without WPF).
/// </summary>
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
}
