namespace EvdaNex.Repository.Configuration;

/// <summary>
/// XML record, kept as <see cref="RecordFileName"/> in a configuration folder, naming the
/// configuration that is current there (by GUID, which a rename keeps, and file name).
/// </summary>
public class CurrentRepository
{
    public const string RecordFileName = "CurrentRepository.xml";

    public string FileName { get; set; }

    public string Guid { get; set; }
}
