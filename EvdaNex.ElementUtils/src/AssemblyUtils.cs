using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvdaNex.ElementUtils;

public static class AssemblyUtils
{
    /// <summary>
    /// The member elements of the assembly.
    /// </summary>
    public static List<Element> GetAllAssemblyElements(AssemblyInstance assembly)
        => assembly.GetMemberIds().Select(x => assembly.Document.GetElement(x)).Where(x => x != null).ToList();

    /// <summary>
    /// The member whose category names the assembly (e.g. the wall of a wall assembly), else the first member.
    /// </summary>
    public static Element GetMainElementOfAssembly(AssemblyInstance assembly)
    {
        var members = GetAllAssemblyElements(assembly);
        return members.FirstOrDefault(x => x.Category != null && x.Category.Id.Equals(assembly.NamingCategoryId))
               ?? members.FirstOrDefault();
    }
}
