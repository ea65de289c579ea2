using System;

namespace EvdaNex.Utilities;

public static class StringUtils
{
    /// <summary>The current local time as "yyyyMMdd_HHmm", usable in file and folder names.</summary>
    public static string GetTimeStampWithMinutes() => DateTime.Now.ToString("yyyyMMdd_HHmm");
}
