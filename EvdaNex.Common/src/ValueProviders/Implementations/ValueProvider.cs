using System;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.ValueProviders.Implementations;

/// <summary>
/// A value provider made from a function.
/// </summary>
public class ValueProvider<TIn, TOut> : IValueProvider<TIn, TOut>
{
    private readonly Func<TIn, TOut> _provide;

    public ValueProvider(Func<TIn, TOut> provide)
    {
        _provide = provide;
    }

    public TOut Provide(TIn item) => _provide(item);
}
