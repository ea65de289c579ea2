namespace Ac.Mui.Geometry.Model;

/// <summary>A point in a plane.</summary>
public struct Point2D
{
    public Point2D(double x, double y)
    {
        X = x;
        Y = y;
    }

    public double X { get; }
    public double Y { get; }
}
