// Stand-in for the Revit API (Autodesk.Revit.UI.TaskDialog): does not block; writes the dialog to standard error.
using System;

namespace Autodesk.Revit.UI
{
    public class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.Error.WriteLine($"[TaskDialog] {title}: {mainInstruction}");
            return TaskDialogResult.Close;
        }
    }
}
