using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.ElementExtentions;

namespace EvdaNex.ElementUtils;

public static class CollectorUtils
{
    /// <summary>
    /// The family of that name and category, or null.
    /// </summary>
    public static Family GetFamilyByName(Document doc, string familyName, BuiltInCategory category)
        => new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>()
            .FirstOrDefault(x => x.Name == familyName && x.FamilyCategory?.Id.IntOrLong() == (long)category);

    /// <summary>
    /// Every element of the document of the given class.
    /// </summary>
    public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        => new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
}
