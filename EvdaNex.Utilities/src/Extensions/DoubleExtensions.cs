namespace EvdaNex.Utilities.Extensions;

public static class DoubleExtensions
{
    /// <summary>Equal within <see cref="DoubleUtilities.Tolerance"/>.</summary>
    public static bool IsDoubleEqual(this double a, double b) => DoubleUtilities.IsDoublesEqual(a, b);
}
