using EvdaNex.Repository.Configuration.Interfaces;

namespace EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore.Models.Configuration;

/// <summary>
/// A configuration stored as an XML file; predefined ones are those shipped with the product.
/// </summary>
public interface IXmlConfiguration : IConfiguration
{
    bool IsPedefinedConfig { get; set; }
}
