namespace EvdaNex.Common.Filtering.Interfaces;

public interface IFilter<T>
{
    bool Belongs(T item);
}
