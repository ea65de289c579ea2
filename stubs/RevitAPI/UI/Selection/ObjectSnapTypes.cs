// Stand-in for the Revit API (Autodesk.Revit.UI.Selection.ObjectSnapTypes).
using System;

namespace Autodesk.Revit.UI.Selection
{
    [Flags]
    public enum ObjectSnapTypes { None = 0 }
}
