/*
 * Returns a Revit document's elements matching a type fixed at construction, passing that type to
 * CollectorUtils on each Provide call.
 */
using System;
using System.Collections.Generic;
using EvdaNex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using EvdaNex.ElementUtils;

namespace EvdaNex.BimCore.Services.ElementProviders
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        /// <summary>
        /// The type is stored unchecked, so a null reaches the collector unchanged.
        /// </summary>
        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }
        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
