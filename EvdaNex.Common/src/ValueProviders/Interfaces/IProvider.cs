namespace EvdaNex.Common.ValueProviders.Interfaces;

public interface IProvider<T>
{
    T Provide();
}
