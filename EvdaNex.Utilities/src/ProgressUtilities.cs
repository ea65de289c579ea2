using System.Linq;
using System.Windows.Forms;

namespace EvdaNex.Utilities;

public static class ProgressUtilities
{
    /// <summary>
    /// Hides the open progress windows (forms whose Name contains "Progress") so that a following
    /// message box is not covered; with <paramref name="close"/> they are closed instead.
    /// </summary>
    public static void Hide(bool close)
    {
        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Name.Contains("Progress")).ToList())
        {
            if (close) form.Close();
            else form.Hide();
        }
    }
}
