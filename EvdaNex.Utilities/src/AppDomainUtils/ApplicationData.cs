using System;
using System.IO;

namespace EvdaNex.Utilities.AppDomainUtils;

public static class ApplicationData
{
    /// <summary>
    /// The per-user folder "&lt;ApplicationData&gt;/&lt;product&gt;/&lt;sub-product&gt;" named in
    /// <see cref="ConfigAppDomain.InitAppDomain"/>, created if missing.
    /// </summary>
    public static string GetApplicationDataAndToolFolder()
    {
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            ConfigAppDomain.ProductH24, ConfigAppDomain.SubProductH24);
        Directory.CreateDirectory(folder);
        return folder;
    }
}
