namespace EvdaNex.Repository.Data.Services.CustomStorage;

/// <summary>Marks the namespace that the add-in imports; nothing here is called.</summary>
public static class UserDataFolder;
