namespace Ac.Mui.General.Logs.Tracers;

/// <summary>Severity of a trace message.</summary>
public enum TraceSeverity
{
    Info,
    Warning,
    Error
}
