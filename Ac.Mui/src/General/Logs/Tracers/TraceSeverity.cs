namespace Ac.Mui.General.Logs.Tracers;

/// <summary>Marks the namespace that the add-in imports; nothing here is called.</summary>
public enum TraceSeverity
{
}
