using System;
using System.Diagnostics;

namespace EvdaNex.Utilities.WebUtils;

public static class HttpLinkLauncher
{
    /// <summary>
    /// Opens <paramref name="url"/> with the system's URL handler (xdg-open on Unix, the shell on Windows).
    /// False when no handler could be started.
    /// </summary>
    public static bool OpenLink(string url)
    {
        try
        {
            var unix = Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
            var startInfo = unix
                ? new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false }
                : new ProcessStartInfo(url) { UseShellExecute = true };
            Process.Start(startInfo)?.Dispose();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
