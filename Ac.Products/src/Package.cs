using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Ac.Products;

/// <summary>
/// The product package definition, read from "PackageContents.xml" beside this assembly:
/// <code>
/// &lt;Package Id="..."&gt;
///   &lt;Parameters&gt;&lt;Parameter Name="RibbonTabName" Value="..."/&gt;&lt;/Parameters&gt;
///   &lt;Components&gt;
///     &lt;Component Id="..." DisplayName="..." LibraryFolder="Library"&gt;&lt;Parameters&gt;...&lt;/Parameters&gt;&lt;/Component&gt;
///   &lt;/Components&gt;
/// &lt;/Package&gt;
/// </code>
/// </summary>
public class Package
{
    public const string FileName = "PackageContents.xml";

    public Package(Definition definition, ParameterCollection parameters, ComponentCollection components)
    {
        Definition = definition;
        Parameters = parameters;
        Components = components;
    }

    public Definition Definition { get; }
    public ParameterCollection Parameters { get; }
    public ComponentCollection Components { get; }

    /// <summary>Reads the package definition; null when the file is missing.</summary>
    public static Package Load()
    {
        var path = Path.Combine(Path.GetDirectoryName(typeof(Package).Assembly.Location), FileName);
        if (!File.Exists(path)) return null;

        var root = XDocument.Load(path).Root;
        var components = root.Element("Components")?.Elements("Component").Select(c => new Component(
            new Definition((string)c.Attribute("Id")),
            (string)c.Attribute("DisplayName"),
            ReadParameters(c),
            (string)c.Attribute("LibraryFolder") ?? "Library")).ToList();
        return new Package(new Definition((string)root.Attribute("Id")), ReadParameters(root),
            new ComponentCollection(components ?? new()));
    }

    private static ParameterCollection ReadParameters(XElement owner) =>
        new((owner.Element("Parameters")?.Elements("Parameter") ?? Enumerable.Empty<XElement>())
            .ToDictionary(p => (string)p.Attribute("Name"), p => (string)p.Attribute("Value")));
}
