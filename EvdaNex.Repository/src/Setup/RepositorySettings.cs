namespace EvdaNex.Repository.Setup;

/// <summary>
/// XML record of where the configurations are kept; an empty location means the default one.
/// </summary>
public class RepositorySettings
{
    public string ActiveLocation { get; set; }
}
