using System.Drawing;

namespace EvdaNex.Revit.MenuBuilder;

/// <summary>A push button that runs the external command <see cref="ClassName"/> of the assembly at <see cref="AssemblyPath"/>.</summary>
public class Command : MenuItemBase
{
    public Command(string id, string text, string assemblyPath, string className, Bitmap image)
    {
        Id = id;
        Text = text;
        AssemblyPath = assemblyPath;
        ClassName = className;
        Image = image;
    }

    public string Id { get; }
    public string Text { get; }
    public string AssemblyPath { get; }
    public string ClassName { get; }
    public Bitmap Image { get; }
}
