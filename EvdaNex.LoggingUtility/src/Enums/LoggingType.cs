/*
 * Log categories, each carrying display text through a Description attribute.
 */
using System.ComponentModel;

namespace EvdaNex.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Default value zero.
    /// </summary>
    [Description("EMPTY")] Empty,
    [Description("DEBUG")] Debug,
    [Description("ERROR")] Error,
    [Description("SOFT ERROR")] SoftError,
    [Description("HARD ERROR")] HardError
}
