namespace Ac.Mui.Geometry.Model;

/// <summary>Marks the namespace that the add-in imports; nothing here is called.</summary>
public struct Point2D;
