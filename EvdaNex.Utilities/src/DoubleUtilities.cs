using System;

namespace EvdaNex.Utilities;

/// <summary>Comparisons of doubles within <see cref="Tolerance"/>.</summary>
public static class DoubleUtilities
{
    public const double Tolerance = 1e-9;

    public static bool IsDoublesEqual(double a, double b) => Math.Abs(a - b) < Tolerance;

    /// <summary>True when <paramref name="a"/> is greater than <paramref name="b"/> by more than the tolerance.</summary>
    public static bool IsMoreAndNotEqual(double a, double b) => a > b && !IsDoublesEqual(a, b);
}
