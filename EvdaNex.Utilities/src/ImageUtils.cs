using System.Drawing;

namespace EvdaNex.Utilities;

public static class ImageUtils
{
    /// <summary>
    /// Replaces <paramref name="image"/> with a copy that has <paramref name="overlay"/> (the "update" badge)
    /// drawn in its bottom right corner.
    /// </summary>
    public static void AddUpdateImage(ref Bitmap image, Bitmap overlay)
    {
        var result = new Bitmap(image);
        using (var g = Graphics.FromImage(result))
        {
            g.DrawImage(overlay, result.Width - overlay.Width, result.Height - overlay.Height, overlay.Width, overlay.Height);
        }
        image = result;
    }
}
