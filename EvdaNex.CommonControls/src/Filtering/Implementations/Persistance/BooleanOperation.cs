namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

public enum BooleanOperation
{
    And,
    Or
}
