namespace EvdaNex.Utilities.Threading;

/// <summary>Marks the namespace that the add-in imports; nothing here is called.</summary>
public static class StaThreadRunner;
