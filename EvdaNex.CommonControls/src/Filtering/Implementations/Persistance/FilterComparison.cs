namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

/// <summary>
/// How an element's value is compared with a filter's value: as numbers when both read as numbers,
/// else as text ignoring case.
/// </summary>
public enum FilterComparison
{
    Equal,
    NotEqual,
    Greater,
    Less,
    Contains,
    NotContains
}
