namespace Ac.Mui.General.Math;

/// <summary>Tolerances for comparing doubles.</summary>
public static class Tolerances
{
    public const double Default = 1e-9;
}
