using System.ComponentModel;

namespace EvdaNex.Repository.Common;

/// <summary>
/// An object read from (or to be written to) an XML file. Setting Item always raises
/// PropertyChanged, so bindings through Item (e.g. "Item.ConfigurationName") refresh after a rename.
/// </summary>
public class DeserializedObjectFromFile<T> : INotifyPropertyChanged
{
    private T _item;

    public DeserializedObjectFromFile(T item, string filePath)
    {
        _item = item;
        FilePath = filePath;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public T Item
    {
        get => _item;
        set
        {
            _item = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Item)));
        }
    }

    public string FilePath { get; set; }
}
