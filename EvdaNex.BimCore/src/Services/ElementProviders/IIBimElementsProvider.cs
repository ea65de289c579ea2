using System.Collections.Generic;
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.ElementProviders
{
    /// <summary>
    /// Provides the elements to work on, each with the document (host or link) it comes from.
    /// </summary>
    public interface IIBimElementsProvider : IProvider<IEnumerable<(Element E, DocumentInfo DocInfo)>>
    {
    }
}
