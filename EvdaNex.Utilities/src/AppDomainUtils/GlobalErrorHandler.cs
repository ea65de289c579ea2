using System;
using System.Collections.Generic;

namespace EvdaNex.Utilities.AppDomainUtils;

/// <summary>Errors met while setting up the application domain; while there are any, commands do not run.</summary>
public static class GlobalErrorHandler
{
    private static readonly List<Exception> Errors = new();

    internal static void Add(Exception error) => Errors.Add(error);

    public static bool HaveGlobalErrors() => Errors.Count > 0;
}
