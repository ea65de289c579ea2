namespace EvdaNex.Common.ChainedRules.Interfaces;

/// <summary>
/// One step of a chain: collects its value into the item, then hands the item to NextStep.
/// </summary>
public interface IChainedCollector<T>
{
    IChainedCollector<T> NextStep { get; set; }

    void Collect(T item);
}
